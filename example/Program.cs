// Does the Unity player's part: builds the menu scene, then runs two frames each typed line.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		GameObject menu = new GameObject("Menu");
		AudioSource audio = menu.AddComponent<AudioSource>();
		MenuFunctions functions = menu.AddComponent<MenuFunctions>();
		functions.MenuButtons = new GameObject("MenuButtons");
		functions.QuitDialog = new GameObject("QuitDialog");
		functions.QuitDialog.SetActive(false);
		functions.Loading = new GameObject("Loading");
		functions.Loading.SetActive(false);
		functions.music = new GameObject("music").AddComponent<Image>();
		functions.sound = new GameObject("sound").AddComponent<Image>();
		functions.MusicOff = new Sprite { name = "music off" };
		functions.MusicOn = new Sprite { name = "music on" };
		functions.SoundOff = new Sprite { name = "sound off" };
		functions.SoundOn = new Sprite { name = "sound on" };
		GameObject camera = new GameObject("Main Camera");
		Camera.main = camera.AddComponent<Camera>();
		// Array order is call order for Start and every frame message.
		MonoBehaviour[] scripts = { functions, camera.AddComponent<Hires>(), camera.AddComponent<captureScreenShot>() };
		// Application.Quit clears this, ending the loop after the quitting line's status is
		// printed.
		Application.isPlaying = true;
		foreach (MonoBehaviour script in scripts)
			script.SendMessage("Start");
		string line;
		while (Application.isPlaying && (line = Console.ReadLine()) != null)
		{
			// A key name in any case, such as "escape", is pressed in the first frame.
			if (Enum.TryParse(line, true, out KeyCode key))
				Input.pressed = key;
			// Every line also counts as a click on the button with that label.
			GUI.clicked = line;
			foreach (MonoBehaviour script in scripts)
				script.GetType().GetMethod(line, Type.EmptyTypes)?.Invoke(script, null);
			for (int frame = 0; frame < 2; frame++)
			{
				foreach (string message in new[] { "Update", "LateUpdate", "OnGUI" })
					foreach (MonoBehaviour script in scripts)
						script.SendMessage(message);
				// The press becomes a release, so GetKeyUp holds only in the second frame; the
				// second pass resets released to None.
				Input.released = Input.pressed;
				Input.pressed = KeyCode.None;
				GUI.clicked = null;
			}
			Console.WriteLine($"MenuButtons {functions.MenuButtons.activeSelf}, QuitDialog {functions.QuitDialog.activeSelf}, Loading {functions.Loading.activeSelf}, {functions.music.sprite.name}, {functions.sound.sprite.name}, pause {AudioListener.pause}, muted {audio.mute}");
		}
	}
}
