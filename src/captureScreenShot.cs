using UnityEngine;

public class captureScreenShot : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// True only on the release frame, giving one screenshot per press.
		if (Input.GetKeyUp(KeyCode.Space))
		{
			// Time.time is float seconds, so names look like 12.5.png.
			Application.CaptureScreenshot("Assets/Screenshots/"+Time.time+".png");
		}
	}
}
