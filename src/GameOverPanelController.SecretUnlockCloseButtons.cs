/*
 * Closes the reveal of a newly unlocked secret character and puts the game-over screen back into
 * its character-select layout. There is one public handler per character. Every handler runs the
 * same steps in the same order: hide the reveal panel and its close button, turn off the duplicate
 * camera, hide the selection canvas and stop its raycaster, then show the select view, the main
 * canvas and the character count. It then has the scroll-snap controller destroy the reveal
 * objects, clears that character's static flag on Loader, and calls SecretUnlockedCheck, which
 * therefore always runs with the closed character's flag already false.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class GameOverPanelController : MonoBehaviour

{
    /// <summary>
    /// Public and parameterless, so it can be bound to a UI Button's OnClick in the Inspector. The
    /// handlers below repeat this body and differ only in which Loader flag they clear, so a change
    /// to the closing sequence has to be made in every one of them.
    /// </summary>
    public void SasqSecretUnlockedCloseButtonPress()
    {
	    secretUnlockCharInfoPanel.SetActive(false);
	    secretUNLOCKEDCloseButton.SetActive(false);
		// mainCameraDuplicate is reached through its component, so its GameObject is switched off
		// via .gameObject, which stops every component on that object.
		mainCameraDuplicate.gameObject.SetActive(false);
		charSelectCanvas.SetActive(false);
        charSelectCanvasCloseButton.SetActive(true);
		// GetComponent still finds the raycaster on the canvas just deactivated. Disabling it
		// means the canvas will not take pointer input if it is activated again before something
		// turns the raycaster back on. If the canvas has no GraphicRaycaster, GetComponent returns
		// null and this line throws, so the flag reset and the check below never run.
		charSelectCanvas.GetComponent<GraphicRaycaster>().enabled = false;
		charSelect.SetActive(true);
		canvas.SetActive(true);
        charSelectCharCount.SetActive(true);
        charSelectBackgroundImage.SetActive(false);
        screenshotButton.SetActive(false);
		// Called only after all visibility changes above, so a failure here leaves the select view
		// already showing but skips the flag reset and the check.
		ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
		// The field is read through the Loader type, so clearing it affects every reader of it for
		// the rest of the run, not just this controller.
		Loader.secretSasqUnlockedThisPlay = false;
		// Runs last, after the reset, so it sees this character's flag as false.
		SecretUnlockedCheck();
    }	
    /// <summary>
    /// Same sequence as the Sasq handler, but it resets Loader.secretGrimUnlockedThisPlay and
    /// leaves every other character's flag untouched.
    /// </summary>
    public void GrimSecretUnlockedCloseButtonPress()
    {
	    secretUnlockCharInfoPanel.SetActive(false);
	    secretUNLOCKEDCloseButton.SetActive(false);
		mainCameraDuplicate.gameObject.SetActive(false);
		charSelectCanvas.SetActive(false);
        charSelectCanvasCloseButton.SetActive(true);
		charSelectCanvas.GetComponent<GraphicRaycaster>().enabled = false;
		charSelect.SetActive(true);
		canvas.SetActive(true);
        charSelectCharCount.SetActive(true);
        charSelectBackgroundImage.SetActive(false);
        screenshotButton.SetActive(false);
		ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
		Loader.secretGrimUnlockedThisPlay = false;
		SecretUnlockedCheck();
    }		
    /// <summary>
    /// Same closing sequence, clearing only Loader.secretJackUnlockedThisPlay before the check.
    /// </summary>
    public void JackSecretUnlockedCloseButtonPress()
    {
	    secretUnlockCharInfoPanel.SetActive(false);
	    secretUNLOCKEDCloseButton.SetActive(false);
		mainCameraDuplicate.gameObject.SetActive(false);
		charSelectCanvas.SetActive(false);
        charSelectCanvasCloseButton.SetActive(true);
		charSelectCanvas.GetComponent<GraphicRaycaster>().enabled = false;
		charSelect.SetActive(true);
		canvas.SetActive(true);
        charSelectCharCount.SetActive(true);
        charSelectBackgroundImage.SetActive(false);
        screenshotButton.SetActive(false);
		ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
		Loader.secretJackUnlockedThisPlay = false;
		SecretUnlockedCheck();
    }		
    /// <summary>
    /// Same closing sequence, clearing only Loader.secretQueenUnlockedThisPlay before the check.
    /// </summary>
    public void QueenSecretUnlockedCloseButtonPress()
    {
	    secretUnlockCharInfoPanel.SetActive(false);
	    secretUNLOCKEDCloseButton.SetActive(false);
		mainCameraDuplicate.gameObject.SetActive(false);
		charSelectCanvas.SetActive(false);
        charSelectCanvasCloseButton.SetActive(true);
		charSelectCanvas.GetComponent<GraphicRaycaster>().enabled = false;
		charSelect.SetActive(true);
		canvas.SetActive(true);
        charSelectCharCount.SetActive(true);
        charSelectBackgroundImage.SetActive(false);
        screenshotButton.SetActive(false);
		ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
		Loader.secretQueenUnlockedThisPlay = false;
		SecretUnlockedCheck();
    }		
    /// <summary>
    /// Same closing sequence, clearing only Loader.secretKingUnlockedThisPlay before the check.
    /// </summary>
    public void KingSecretUnlockedCloseButtonPress()
    {
	    secretUnlockCharInfoPanel.SetActive(false);
	    secretUNLOCKEDCloseButton.SetActive(false);
		mainCameraDuplicate.gameObject.SetActive(false);
		charSelectCanvas.SetActive(false);
        charSelectCanvasCloseButton.SetActive(true);
		charSelectCanvas.GetComponent<GraphicRaycaster>().enabled = false;
		charSelect.SetActive(true);
		canvas.SetActive(true);
        charSelectCharCount.SetActive(true);
        charSelectBackgroundImage.SetActive(false);
        screenshotButton.SetActive(false);
		ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
		Loader.secretKingUnlockedThisPlay = false;
		SecretUnlockedCheck();
    }		
    /// <summary>
    /// Same closing sequence, clearing only Loader.secretSharksuitUnlockedThisPlay before the
    /// check.
    /// </summary>
    public void SharksuitSecretUnlockedCloseButtonPress()
    {
	    secretUnlockCharInfoPanel.SetActive(false);
	    secretUNLOCKEDCloseButton.SetActive(false);
		mainCameraDuplicate.gameObject.SetActive(false);
		charSelectCanvas.SetActive(false);
        charSelectCanvasCloseButton.SetActive(true);
		charSelectCanvas.GetComponent<GraphicRaycaster>().enabled = false;
		charSelect.SetActive(true);
		canvas.SetActive(true);
        charSelectCharCount.SetActive(true);
        charSelectBackgroundImage.SetActive(false);
        screenshotButton.SetActive(false);
		ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
		Loader.secretSharksuitUnlockedThisPlay = false;
		SecretUnlockedCheck();
    }
    /// <summary>
    /// Same closing sequence as above with four-space indentation, clearing only
    /// Loader.secretCouchUnlockedThisPlay.
    /// </summary>
    public void CouchSecretUnlockedCloseButtonPress()
    {
        secretUnlockCharInfoPanel.SetActive(false);
        secretUNLOCKEDCloseButton.SetActive(false);
        mainCameraDuplicate.gameObject.SetActive(false);
        charSelectCanvas.SetActive(false);
        charSelectCanvasCloseButton.SetActive(true);
        // As in the other handlers, a missing GraphicRaycaster throws here and stops the method
        // before the Couch flag is reset.
        charSelectCanvas.GetComponent<GraphicRaycaster>().enabled = false;
        charSelect.SetActive(true);
        canvas.SetActive(true);
        charSelectCharCount.SetActive(true);
        charSelectBackgroundImage.SetActive(false);
        screenshotButton.SetActive(false);
        ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
        Loader.secretCouchUnlockedThisPlay = false;
        SecretUnlockedCheck();
    }
    /// <summary>
    /// Same closing sequence, clearing only Loader.secretFlickUnlockedThisPlay before the check.
    /// </summary>
    public void FlickSecretUnlockedCloseButtonPress()
    {
        secretUnlockCharInfoPanel.SetActive(false);
        secretUNLOCKEDCloseButton.SetActive(false);
        mainCameraDuplicate.gameObject.SetActive(false);
        charSelectCanvas.SetActive(false);
        charSelectCanvasCloseButton.SetActive(true);
        charSelectCanvas.GetComponent<GraphicRaycaster>().enabled = false;
        charSelect.SetActive(true);
        canvas.SetActive(true);
        charSelectCharCount.SetActive(true);
        charSelectBackgroundImage.SetActive(false);
        screenshotButton.SetActive(false);
        ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
        Loader.secretFlickUnlockedThisPlay = false;
        SecretUnlockedCheck();
    }
    /// <summary>
    /// Same closing sequence, clearing only Loader.secretArmchairUnlockedThisPlay before the check.
    /// </summary>
    public void ArmchairSecretUnlockedCloseButtonPress()
    {
        secretUnlockCharInfoPanel.SetActive(false);
        secretUNLOCKEDCloseButton.SetActive(false);
        mainCameraDuplicate.gameObject.SetActive(false);
        charSelectCanvas.SetActive(false);
        charSelectCanvasCloseButton.SetActive(true);
        charSelectCanvas.GetComponent<GraphicRaycaster>().enabled = false;
        charSelect.SetActive(true);
        canvas.SetActive(true);
        charSelectCharCount.SetActive(true);
        charSelectBackgroundImage.SetActive(false);
        screenshotButton.SetActive(false);
        ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
        Loader.secretArmchairUnlockedThisPlay = false;
        SecretUnlockedCheck();
    }
    /// <summary>
    /// Same closing sequence, clearing only Loader.secretBingeUnlockedThisPlay before the check.
    /// </summary>
    public void BingeSecretUnlockedCloseButtonPress()
    {
        secretUnlockCharInfoPanel.SetActive(false);
        secretUNLOCKEDCloseButton.SetActive(false);
        mainCameraDuplicate.gameObject.SetActive(false);
        charSelectCanvas.SetActive(false);
        charSelectCanvasCloseButton.SetActive(true);
        charSelectCanvas.GetComponent<GraphicRaycaster>().enabled = false;
        charSelect.SetActive(true);
        canvas.SetActive(true);
        charSelectCharCount.SetActive(true);
        charSelectBackgroundImage.SetActive(false);
        screenshotButton.SetActive(false);
        ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
        Loader.secretBingeUnlockedThisPlay = false;
        SecretUnlockedCheck();
    }
    /// <summary>
    /// Same closing sequence, clearing only Loader.secretCriticUnlockedThisPlay before the check.
    /// </summary>
    public void CriticSecretUnlockedCloseButtonPress()
    {
        secretUnlockCharInfoPanel.SetActive(false);
        secretUNLOCKEDCloseButton.SetActive(false);
        mainCameraDuplicate.gameObject.SetActive(false);
        charSelectCanvas.SetActive(false);
        charSelectCanvasCloseButton.SetActive(true);
        charSelectCanvas.GetComponent<GraphicRaycaster>().enabled = false;
        charSelect.SetActive(true);
        canvas.SetActive(true);
        charSelectCharCount.SetActive(true);
        charSelectBackgroundImage.SetActive(false);
        screenshotButton.SetActive(false);
        ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
        Loader.secretCriticUnlockedThisPlay = false;
        SecretUnlockedCheck();
    }
    /// <summary>
    /// Same closing sequence, clearing only Loader.secretActressUnlockedThisPlay before the check.
    /// </summary>
    public void ActressSecretUnlockedCloseButtonPress()
    {
        secretUnlockCharInfoPanel.SetActive(false);
        secretUNLOCKEDCloseButton.SetActive(false);
        mainCameraDuplicate.gameObject.SetActive(false);
        charSelectCanvas.SetActive(false);
        charSelectCanvasCloseButton.SetActive(true);
        charSelectCanvas.GetComponent<GraphicRaycaster>().enabled = false;
        charSelect.SetActive(true);
        canvas.SetActive(true);
        charSelectCharCount.SetActive(true);
        charSelectBackgroundImage.SetActive(false);
        screenshotButton.SetActive(false);
        // The reveal objects are destroyed through the scroll-snap controller, not only hidden
        // like the panel at the top of this handler.
        ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
        Loader.secretActressUnlockedThisPlay = false;
        // Calling the check only after the Actress flag is cleared keeps the order used by every
        // other handler in this file.
        SecretUnlockedCheck();
    }
}
