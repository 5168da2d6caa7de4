/*
 * Follows the player along z with a smoothed orthographic camera and sizes the view for the
 * screen. Start fixes the camera's x at xOffset and its y at its starting height above the player,
 * then schedules ScreenCheck. ScreenCheck picks orthographicSize from the diagonal in inches and
 * the height-to-width ratio, and it sets zOffset. Update rebuilds only the z target each frame as
 * player z plus zOffset and eases toward it with SmoothDamp. screenOrientationCheck sets size,
 * offsets and logo scale per orientation, and its zOffset reaches the camera on the next Update.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour
{
    public Transform player;
    public Transform logo;

    public Camera mainCamera;

    /// <summary>
    /// Offsets from the player; xNew, yNew and zNew hold the target position built from them.
    /// </summary>
    float xOffset;
    float yOffset;
    float zOffset;
    float xNew;
    float yNew;
    float zNew;

    Vector3 newTargetPosition;

    /// <summary>
    /// Roughly how long SmoothDamp takes to reach the target. velocity must persist between frames
    /// because SmoothDamp reads and updates it.
    /// </summary>
    float smoothTime = .15f;
    Vector3 velocity = Vector3.zero;  //http://answers.unity3d.com/questions/933387/solved-smoothdampvelocity-still-a-bit-confusing.html

void Start()
    {
        // Invoke with no delay still runs after Start returns, so zNew below uses zOffset 0 until
        // Update recomputes it.
        Invoke("ScreenCheck", 0f);

        xOffset = .15f;
        // Example: camera at y 10 and player at y 1 give yOffset 9 and yNew 10. yNew is never
        // recomputed, so the camera height stays fixed.
        yOffset = transform.position.y - player.transform.position.y;
        xNew = xOffset; //** http://answers.unity3d.com/questions/1110882/how-do-i-make-a-camera-stay-at-the-exact-same-posi.html
        yNew = player.transform.position.y + yOffset;
        zNew = player.transform.position.z + zOffset;
    }
	
	void Update ()
    {
        // Only z tracks the player; x and y keep the values set in Start.
        zNew = player.transform.position.z + zOffset;

        newTargetPosition = new Vector3(xNew, yNew, zNew); //**

        transform.position = Vector3.SmoothDamp(transform.position, newTargetPosition, ref velocity, smoothTime);
    } //Update

    static float DeviceDiagonalSizeInInches()
    {
        // Pixels divided by dots per inch give inches. Example: 1080 by 1920 at 440 dpi is about
        // 2.45 by 4.36 inches, a diagonal near 5.0, so ScreenCheck picks size 6.5.
        float screenWidth = Screen.width / Screen.dpi;
        float screenHeight = Screen.height / Screen.dpi;

        float diagonalInches = Mathf.Sqrt(Mathf.Pow(screenWidth, 2) + Mathf.Pow(screenHeight, 2));

        return diagonalInches;
    }

    static float DeviceAspectRatioMainCam()
    {
        // Height over width; dpi cancels, so this is the pixel ratio. Example: 1080 by 2340 gives
        // about 2.17, which is above 1.9.
        float screenWidth = Screen.width / Screen.dpi;
        float screenHeight = Screen.height / Screen.dpi;

        float aspectRatio = screenHeight/screenWidth;

        return aspectRatio;
    }

    void ScreenCheck()
    {
        if (DeviceDiagonalSizeInInches() > 6.5f) {
            mainCamera.orthographicSize = 6f;
        }
        else {
            mainCamera.orthographicSize = 6.5f;
        }

        // Checked after the diagonal, so on tall screens size 7.5 overrides the 6 or 6.5 chosen
        // above and zOffset becomes 0.25.
        if (DeviceAspectRatioMainCam() > 1.9) {
            mainCamera.orthographicSize = 7.5f;
            zOffset = .25f;
        }
        else {
            zOffset = 0f;
        }
    } //ScreenCheck

    void screenOrientationCheck()
    {
        // Orientations other than the two portrait and two landscape values leave every setting
        // unchanged.
        if (DeviceDiagonalSizeInInches() > 6.5f) {
            if ((Screen.orientation == ScreenOrientation.Portrait) || (Screen.orientation == ScreenOrientation.PortraitUpsideDown)) {
                mainCamera.orthographicSize = 6f;
                zOffset = .5f;
                logo.localScale = new Vector3(3f, 3f, 3f);
                xOffset = .15f;
            }
            else if ((Screen.orientation == ScreenOrientation.LandscapeLeft) || (Screen.orientation == ScreenOrientation.LandscapeRight)) {
                mainCamera.orthographicSize = 4f;
                zOffset = -1.8f;
                logo.localScale = new Vector3(2f, 2f, 2f);
                xOffset = .65f;
            }
        }
        else if ((Screen.orientation == ScreenOrientation.Portrait) || (Screen.orientation == ScreenOrientation.PortraitUpsideDown)) {
            mainCamera.orthographicSize = 6.5f;
            zOffset = .5f;
            logo.localScale = new Vector3(3f, 3f, 3f);
            xOffset = .15f;
        }
        else if ((Screen.orientation == ScreenOrientation.LandscapeLeft) || (Screen.orientation == ScreenOrientation.LandscapeRight)) {
            mainCamera.orthographicSize = 2.85f;
            zOffset = -1.8f;
            logo.localScale = new Vector3(2f, 2f, 2f);
            xOffset = .65f;
        }
    } //ScreenOrientationCheck
}//class
