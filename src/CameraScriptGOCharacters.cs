/*
 * Adjusts the game-over character camera and the player's local position to the screen orientation
 * and size. OnEnable records the player's local position once. prizeMachineScreenOrientationCheck
 * restores that position in portrait, raises it in landscape and sets orthographicSize for the
 * device. Both methods share playerStartingPosition, so the check relies on OnEnable having run
 * first.
 */
using UnityEngine;

public class CameraScriptGOCharacters : MonoBehaviour
{
    public Transform player;

    public Camera mainCameraGOCharacters;

    Vector3 startingPositionprizeMachineNameText;
    Vector3 landscapePositionprizeMachineNameText;

    Vector3 startingPositionprizeMachineTryAgainOrNewText;
    Vector3 landscapePositionprizeMachineTryAgainOrNewText;

    Vector3 playerStartingPosition;
    Vector3 playerLandscapePosition;

    /// <summary>
    /// Stays true after the first enable, so later enables don't record a position that the
    /// landscape branch has already raised.
    /// </summary>
    bool playerStartingPositionRecorded;

    /// <summary>
    /// Records the player's portrait position the first time this is enabled so landscape offsets start
    /// from it.
    /// </summary>
    void OnEnable ()
    {
        if (!playerStartingPositionRecorded) {
            playerStartingPosition = player.localPosition;
            playerStartingPositionRecorded = true;
        }
    }

    /// <summary>
    /// Pixels over dpi give each side in inches; the diagonal follows from Pythagoras.
    /// </summary>
    static float DeviceDiagonalSizeInInches()
    {
        float screenWidth = Screen.width / Screen.dpi;
        float screenHeight = Screen.height / Screen.dpi;

        float diagonalInches = Mathf.Sqrt(Mathf.Pow(screenWidth, 2) + Mathf.Pow(screenHeight, 2));

        return diagonalInches;
    }

    void prizeMachineScreenOrientationCheck()
    {
        // Diagonals above 6.5 inches take this branch. Orientations matching none of the branches
        // leave the camera and player unchanged.
        if (DeviceDiagonalSizeInInches() > 6.5f) {
            if ((Screen.orientation == ScreenOrientation.Portrait) || (Screen.orientation == ScreenOrientation.PortraitUpsideDown)) {
                mainCameraGOCharacters.orthographicSize = 6.75f;
                player.localPosition = playerStartingPosition;
                
            }
            else if ((Screen.orientation == ScreenOrientation.LandscapeLeft) || (Screen.orientation == ScreenOrientation.LandscapeRight)) {
                mainCameraGOCharacters.orthographicSize = 6.25f;
                // Always offset from the recorded portrait position, so repeated calls don't
                // accumulate. Example: a starting y of 5 becomes 25 here and 45 on small landscape
                // screens.
                player.localPosition = new Vector3(playerStartingPosition.x, playerStartingPosition.y + 20f, playerStartingPosition.z);
            }
        }
        else if ((Screen.orientation == ScreenOrientation.Portrait) || (Screen.orientation == ScreenOrientation.PortraitUpsideDown)) {
            player.localPosition = playerStartingPosition;
            mainCameraGOCharacters.orthographicSize = 6.2f;
        }
        else if ((Screen.orientation == ScreenOrientation.LandscapeLeft) || (Screen.orientation == ScreenOrientation.LandscapeRight)) {
            player.localPosition = new Vector3(playerStartingPosition.x, playerStartingPosition.y + 40f, playerStartingPosition.z);
            mainCameraGOCharacters.orthographicSize = 6.8f;
        }
    } //ScreenOrientationCheck


}//class
