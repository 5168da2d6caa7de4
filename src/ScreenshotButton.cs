using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Captures the full screen into a texture and hands it to an Android share intent with a fixed
/// title and message.
/// </summary>
public class ScreenshotButton : MonoBehaviour 
{
	public void ScreenshotButtonPress()
	{
		StartCoroutine ("PostScreenshot");
	}

	IEnumerator PostScreenshot()
	{
		// Waiting for the end of the frame makes ReadPixels copy the fully rendered frame.
		yield return new WaitForEndOfFrame ();
		int width = Screen.width;
		int height = Screen.height;
		// A new RGB24 texture without mipmaps is made on each press, sized to the current screen.
		Texture2D tex = new Texture2D (width, height, TextureFormat.RGB24, false);
		tex.ReadPixels (new Rect (0, 0, width, height), 0, 0);
		// Apply pushes the pixels read into the texture before it is shared.
		tex.Apply ();
		AndroidSocialGate.StartShareIntent ("Super Mad Cow", "I love #SuperMadCow! http://share.example/game", tex, "");
	}
}
