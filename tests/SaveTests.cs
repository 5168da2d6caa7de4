/*
 * Checks that the character and unicycle unlock arrays and both selections come back from their
 * saves. It uses only the static save and load methods of ScrollRectSnapController_CharSelect.
 */
using UnityEngine;
using Xunit;

public class SaveTests
{
    [Fact]
    public void UnlocksAndChoiceComeBackFromTheirSaves()
    {
        // The new Play sets statics back to their first values and starts in a new folder. Loading
        // first creates the arrays before entries are set.
        new Play();
        ScrollRectSnapController_CharSelect.SerializeCharacterLoad();
        ScrollRectSnapController_CharSelect.SerializeUnicycleLoad();
        ScrollRectSnapController_CharSelect.lockedArray[86] = 1;
        ScrollRectSnapController_CharSelect.lockedUnicycleArray[2] = 1;
        ScrollRectSnapController_CharSelect.SerializeCharacterSave();
        ScrollRectSnapController_CharSelect.SerializeUnicycleSave();
        ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(86);
        ScrollRectSnapController_CharSelect.SerializeUnicycleSelectionSave(2);

        // With the statics cleared, the asserts can only pass on what the loads read back.
        ScrollRectSnapController_CharSelect.lockedArray = null;
        ScrollRectSnapController_CharSelect.lockedUnicycleArray = null;
        ScrollRectSnapController_CharSelect.previousCharacterSelection = 0;
        ScrollRectSnapController_CharSelect.previousUnicycleSelection = 0;
        ScrollRectSnapController_CharSelect.SerializeCharacterLoad();
        ScrollRectSnapController_CharSelect.SerializeUnicycleLoad();
        ScrollRectSnapController_CharSelect.SerializeCharacterSelectionLoad();

        // The loaded character array has 88 entries, so 86 and 87 are its last two.
        Assert.Equal(88, ScrollRectSnapController_CharSelect.lockedArray.Length);
        Assert.Equal(1, ScrollRectSnapController_CharSelect.lockedArray[86]);
        Assert.Equal(0, ScrollRectSnapController_CharSelect.lockedArray[87]);
        // Besides entry 2, entry 0 is expected to be unlocked after the load.
        Assert.Equal(new[] { 1, 0, 1 }, ScrollRectSnapController_CharSelect.lockedUnicycleArray);
        Assert.Equal(86, ScrollRectSnapController_CharSelect.previousCharacterSelection);
        Assert.Equal(2, ScrollRectSnapController_CharSelect.previousUnicycleSelection);
    }
}
