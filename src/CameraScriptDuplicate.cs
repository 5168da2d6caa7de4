/*
 * Positions a second camera for the character selector using the same screen rules as
 * CameraScript, but it does not follow the player each frame. Start records the camera's height
 * above the player and schedules ScreenCheck, which sets orthographicSize and zOffset from
 * diagonal and aspect ratio. screenOrientationCheck sets size, offsets and logo scale for the
 * current orientation. It then builds a target from the fixed height, xOffset and player z plus
 * zOffset. It snaps the camera there only while
 * ScrollRectSnapController_CharSelect.charSelectorOpen is true.
 */
using UnityEngine;

public class CameraScriptDuplicate : MonoBehaviour
{
    public Transform player;
    public Transform logo;

    public Camera mainCameraDuplicate;

    float xOffset;
    float yOffset;
    float zOffset;
    float xNew;
    float yNew;
    float zNew;

    Vector3 newTargetPosition;
    Vector3 originalPosition;

	void Start ()
    {

        // yNew keeps the camera's starting height and is the only part of the target computed in
        // Start.
        yOffset = transform.position.y - player.transform.position.y;
        yNew = player.transform.position.y + yOffset;

        // ScreenCheck sets size and zOffset only; it does not move the camera.
        Invoke("ScreenCheck", 0f);
    }

    static float DeviceDiagonalSizeInInchesDupCam()
    {
        float screenWidth = Screen.width / Screen.dpi;
        float screenHeight = Screen.height / Screen.dpi;

        float diagonalInches = Mathf.Sqrt(Mathf.Pow(screenWidth, 2) + Mathf.Pow(screenHeight, 2));

        return diagonalInches;
    }

    static float DeviceAspectRatioDupCam()
    {
        float screenWidth = Screen.width / Screen.dpi;
        float screenHeight = Screen.height / Screen.dpi;

        float aspectRatio = screenHeight / screenWidth;

        return aspectRatio;
    }

    void ScreenCheck()
    {
        if (DeviceDiagonalSizeInInchesDupCam() > 6.5f) {
            mainCameraDuplicate.orthographicSize = 6f;
        }
        else {
            mainCameraDuplicate.orthographicSize = 6.5f;
        }

        if (DeviceAspectRatioDupCam() > 1.9) {
            mainCameraDuplicate.orthographicSize = 7.5f;
            zOffset = .25f;
        }
        else {
            zOffset = 0f;
        }
    }

    void screenOrientationCheck()
    {
        if (DeviceDiagonalSizeInInchesDupCam() > 6.5f) {
            if ((Screen.orientation == ScreenOrientation.Portrait) || (Screen.orientation == ScreenOrientation.PortraitUpsideDown)) {
                // Large portrait screens use 6.5 here, the same size as small portrait screens.
                mainCameraDuplicate.orthographicSize = 6.5f;
                zOffset = .5f;
                logo.localScale = new Vector3(3f, 3f, 3f);
                xOffset = .15f;
            }
            else if ((Screen.orientation == ScreenOrientation.LandscapeLeft) || (Screen.orientation == ScreenOrientation.LandscapeRight)) {
                mainCameraDuplicate.orthographicSize = 4f;
                zOffset = -1.8f;
                logo.localScale = new Vector3(2f, 2f, 2f);
                xOffset = .65f;
            }
        }
        else if ((Screen.orientation == ScreenOrientation.Portrait) || (Screen.orientation == ScreenOrientation.PortraitUpsideDown)) {
            mainCameraDuplicate.orthographicSize = 6.5f;
            zOffset = .5f;
            logo.localScale = new Vector3(3f, 3f, 3f);
            xOffset = .15f;
        }
        else if ((Screen.orientation == ScreenOrientation.LandscapeLeft) || (Screen.orientation == ScreenOrientation.LandscapeRight)) {
            mainCameraDuplicate.orthographicSize = 2.85f;
            zOffset = -1.8f;
            logo.localScale = new Vector3(2f, 2f, 2f);
            xOffset = .65f;
        }

        // Built after the orientation branch so it uses the new offsets; if no branch matched, the
        // previous offsets are reused.
        xNew = xOffset;
        zNew = player.transform.position.z + zOffset;

        newTargetPosition = new Vector3(xNew, yNew, zNew);

        // An instant jump, not smoothing. When the selector is closed the target is computed but
        // the camera stays where it is.
        if (ScrollRectSnapController_CharSelect.charSelectorOpen)
        {
            transform.position = newTargetPosition;
        }
    } //ScreenOrientationCheck
}//class
