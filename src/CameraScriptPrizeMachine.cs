/*
 * Pauses the soundtrack while this prize-machine camera is active and resumes it on disable. On
 * each enable it sets orthographicSize to 8 on screens taller than 1.9 times their width and to 7
 * otherwise.
 */
using UnityEngine;

public class CameraScriptPrizeMachine : MonoBehaviour
{
    public Transform player;
    public Transform prizeMachineNameText;
    public Transform prizeMachineTryAgainOrNewText;

    public Camera mainCameraPrizeMachine;

    public AudioSource soundtrackGO;

    void OnEnable()
    {
        soundtrackGO.Pause();

        // Example: 1080 by 2340 pixels gives a ratio near 2.17, so the size is 8.
        if (DeviceAspectRatioPM() > 1.9f) {
            mainCameraPrizeMachine.orthographicSize = 8f;
        }
        else {
            mainCameraPrizeMachine.orthographicSize = 7f;
        }
    }

    void OnDisable()
    {
        soundtrackGO.UnPause();
    }

    static float DeviceDiagonalSizeInInchesPM()
    {
        float screenWidth = Screen.width / Screen.dpi;
        float screenHeight = Screen.height / Screen.dpi;

        float diagonalInches = Mathf.Sqrt(Mathf.Pow(screenWidth, 2) + Mathf.Pow(screenHeight, 2));

        return diagonalInches;
    }

    static  float DeviceAspectRatioPM()
    {
        float screenWidth = Screen.width / Screen.dpi;
        float screenHeight = Screen.height / Screen.dpi;

        float aspectRatio = screenHeight / screenWidth;

        return aspectRatio;
    }
}//class
