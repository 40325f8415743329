/*
 * Renders the main camera at four times the screen size into an offscreen texture and saves the
 * result as a timestamped PNG under the application data path. The GUI button, the public
 * TakeHiResShot method or the K key only set a flag. LateUpdate checks that flag each frame, does
 * the capture and then clears it, so each request yields one file.
 */
using UnityEngine;
using System;
using System.IO;

public class Hires : MonoBehaviour
{
    private bool takeHiResShot = false;
    private int resWidth;
    private int resHeight;

	// Use this for initialization
	void Start ()
    {	
		// The size is fixed once here, so a 1280x720 screen gives 5120x2880 shots, and later
		// window resizes are not picked up.
		resWidth = Screen.width*4;
		resHeight = Screen.height*4;
	}
	
	// Update is called once per frame
	void Update ()
    {
	    
	}

    void OnGUI()
    {
        if (GUI.Button(new Rect(0, 0, 100, 50), "Take screenshot"))
            takeHiResShot = true;
    }

    public static string ScreenShotName(int width, int height)
    {
        return string.Format("{0}/screen_{1}x{2}_{3}.png",
                             Application.dataPath,
                             width, height,
                             DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
    }

    public void TakeHiResShot()
    {
        takeHiResShot = true;

    }

    void LateUpdate()
    {
        // The OR keeps a request already set by the button or TakeHiResShot, so the key can add a
        // request but never cancel one.
        takeHiResShot |= Input.GetKeyDown("k");
        if (takeHiResShot)
        {
            RenderTexture rt = new RenderTexture(resWidth, resHeight, 24);
            // The camera must target the texture before Render, and the texture must be active
            // before ReadPixels, or the pixels come from the screen instead.
            Camera.main.camera.targetTexture = rt;
            Texture2D screenShot = new Texture2D(resWidth, resHeight, TextureFormat.RGB24, false);
            Camera.main.camera.Render();
            RenderTexture.active = rt;
            screenShot.ReadPixels(new Rect(0, 0, resWidth, resHeight), 0, 0);
            // This hands rendering back to the screen; without it the main camera would keep
            // drawing offscreen.
            Camera.main.camera.targetTexture = null;
            RenderTexture.active = null;
            Destroy(rt);
            byte[] bytes = screenShot.EncodeToPNG();
            Destroy(screenShot);
            string filename = ScreenShotName(resWidth, resHeight);
            File.WriteAllBytes(filename, bytes);
            Debug.Log(string.Format("Took screenshot to: {0}", filename));

            Application.OpenURL(filename);

            takeHiResShot = false;
        }
    }

}
