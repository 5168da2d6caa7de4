using UnityEngine;

public class AndroidBackButton : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        // Quits only on Android; the Escape key is ignored on other platforms.
        if (Input.GetKey(KeyCode.Escape))
        {
            if (Application.platform == RuntimePlatform.Android) {
                Application.Quit();
            }
        }
    }
}
