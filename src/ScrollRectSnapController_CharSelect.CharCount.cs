/*
 * Counts lockedArray entries equal to 1, skipping index 0, and writes them over the array length
 * minus one as text.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class ScrollRectSnapController_CharSelect : MonoBehaviour {
    private void CharCountTextUpdate() {
        charCountCurrentlyUnlocked = 0;
        for (int i = 0; i < lockedArrayLength; i++) {
            // Index 0 is left out of both counts, so {1,1,0,1} shows "2/3".
            if (lockedArray[i] == 1 && i > 0) {
                charCountCurrentlyUnlocked++;
            }
        }

        charCountTotalChars = lockedArrayLength - 1;
        charCountText.text = "" + charCountCurrentlyUnlocked + "/" + charCountTotalChars;
    }
}
