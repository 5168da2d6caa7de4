/*
 * Fills placeholder objects with copies of each group's pin selection object. For each of 87 field
 * groups sharing a prefix, such as cow or pig, the method clones one CurrentPinSelection source
 * three times. It then parents those clones under the group's PHPin1, PHPin2 and PHPin3
 * placeholders, keeping the copied local transform values. The method only reads the source and
 * placeholder fields and only writes the Pin1 to Pin3 fields, so all of those must be assigned
 * before it runs. Within a group, all clones are created before any parenting. A throw stops the
 * sequence, so earlier groups end up placed and later groups are never touched.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class ScrollRectSnapController_CharSelect : MonoBehaviour
{
    /// <summary>
    /// Takes no arguments and returns nothing. Each call creates 261 objects (87 groups times 3)
    /// and overwrites every clone field. Clones from an earlier call stay in the scene, parented as
    /// before, but these fields no longer hold them. A second call therefore leaves two clones
    /// under each placeholder.
    /// </summary>
    private void InstantiateJugglingObjects()
    {
        // Instantiate copies the source with its components and children. With no parent argument,
        // the copy starts at the scene root until the parenting calls below. An unassigned source
        // makes Instantiate throw, and no later group runs.
        cowPin1 = Instantiate(cowCurrentPinSelection);
        cowPin2 = Instantiate(cowCurrentPinSelection);
        cowPin3 = Instantiate(cowCurrentPinSelection);
        
        // Passing false for worldPositionStays keeps the clone's copied local position, rotation
        // and scale, so the clone sits relative to its placeholder. For example, a source at local
        // (0, 0, 0) lands exactly on the placeholder's origin. With true, Unity would rewrite the
        // local values to keep the clone's root-space pose instead.
        cowPin1.transform.SetParent(cowPHPin1.transform, false);
        cowPin2.transform.SetParent(cowPHPin2.transform, false);
        cowPin3.transform.SetParent(cowPHPin3.transform, false);
        
        // The source field is only read. The three calls give three separate objects that start
        // identical, and changing one later changes neither the others nor the source.
        pigPin1 = Instantiate(pigCurrentPinSelection);
        pigPin2 = Instantiate(pigCurrentPinSelection);
        pigPin3 = Instantiate(pigCurrentPinSelection);
        
        pigPin1.transform.SetParent(pigPHPin1.transform, false);
        pigPin2.transform.SetParent(pigPHPin2.transform, false);
        pigPin3.transform.SetParent(pigPHPin3.transform, false);
        
        // Running total: once this group's three calls finish, this method has made 9 clones, 3
        // for each of the first three groups.
        trexPin1 = Instantiate(trexCurrentPinSelection);
        trexPin2 = Instantiate(trexCurrentPinSelection);
        trexPin3 = Instantiate(trexCurrentPinSelection);
        
        // Each clone goes to the placeholder with the same number: Pin1 under PHPin1, and likewise
        // for 2 and 3. Swapping a suffix would put two clones under one placeholder and leave
        // another empty.
        trexPin1.transform.SetParent(trexPHPin1.transform, false);
        trexPin2.transform.SetParent(trexPHPin2.transform, false);
        trexPin3.transform.SetParent(trexPHPin3.transform, false);
        
        // All three clones of a group exist before any of them is parented. An exception from a
        // placeholder below therefore leaves this group's clones unparented at the scene root.
        kylethellamaPin1 = Instantiate(kylethellamaCurrentPinSelection);
        kylethellamaPin2 = Instantiate(kylethellamaCurrentPinSelection);
        kylethellamaPin3 = Instantiate(kylethellamaCurrentPinSelection);
        
        // Reading transform from an unassigned placeholder field throws and ends the method here.
        // The 12 clones made so far stay in the scene, but only 9 of them are parented.
        kylethellamaPin1.transform.SetParent(kylethellamaPHPin1.transform, false);
        kylethellamaPin2.transform.SetParent(kylethellamaPHPin2.transform, false);
        kylethellamaPin3.transform.SetParent(kylethellamaPHPin3.transform, false);
        
        // Clones copy the source's active state. An inactive source gives three inactive clones,
        // and nothing in this method activates them.
        squirrelPin1 = Instantiate(squirrelCurrentPinSelection);
        squirrelPin2 = Instantiate(squirrelCurrentPinSelection);
        squirrelPin3 = Instantiate(squirrelCurrentPinSelection);
        
        // SetParent makes each clone the last child of its placeholder, so anything already under
        // the placeholder keeps its earlier sibling position.
        squirrelPin1.transform.SetParent(squirrelPHPin1.transform, false);
        squirrelPin2.transform.SetParent(squirrelPHPin2.transform, false);
        squirrelPin3.transform.SetParent(squirrelPHPin3.transform, false);
        
        // Unity names each clone after its source with a "(Clone)" suffix. Code that finds these
        // children by name must match that suffix.
        robberPin1 = Instantiate(robberCurrentPinSelection);
        robberPin2 = Instantiate(robberCurrentPinSelection);
        robberPin3 = Instantiate(robberCurrentPinSelection);
        
        // A placeholder that is inactive in the hierarchy still receives its clone, but the clone
        // is not active in the hierarchy until the placeholder is.
        robberPin1.transform.SetParent(robberPHPin1.transform, false);
        robberPin2.transform.SetParent(robberPHPin2.transform, false);
        robberPin3.transform.SetParent(robberPHPin3.transform, false);
        
        // By the end of these three calls, 21 clones exist: seven groups of three.
        armyDudePin1 = Instantiate(armyDudeCurrentPinSelection);
        armyDudePin2 = Instantiate(armyDudeCurrentPinSelection);
        armyDudePin3 = Instantiate(armyDudeCurrentPinSelection);
        
        // Destroying a placeholder later also destroys the clone parented under it, since children
        // are destroyed with their parent.
        armyDudePin1.transform.SetParent(armyDudePHPin1.transform, false);
        armyDudePin2.transform.SetParent(armyDudePHPin2.transform, false);
        armyDudePin3.transform.SetParent(armyDudePHPin3.transform, false);
        
        // When the source is active, Instantiate runs Awake and OnEnable on the copy's scripts at
        // once, three times per group, before any copy is parented.
        cavemanPin1 = Instantiate(cavemanCurrentPinSelection);
        cavemanPin2 = Instantiate(cavemanCurrentPinSelection);
        cavemanPin3 = Instantiate(cavemanCurrentPinSelection);
        
        // Because parenting comes after Awake, clone scripts that look at their parent in Awake
        // find none. By the time Start runs, this method has finished and each clone is under its
        // placeholder.
        cavemanPin1.transform.SetParent(cavemanPHPin1.transform, false);
        cavemanPin2.transform.SetParent(cavemanPHPin2.transform, false);
        cavemanPin3.transform.SetParent(cavemanPHPin3.transform, false);
        
        // This group produces clones 25 to 27 of the method's 261.
        mimePin1 = Instantiate(mimeCurrentPinSelection);
        mimePin2 = Instantiate(mimeCurrentPinSelection);
        mimePin3 = Instantiate(mimeCurrentPinSelection);
        
        // Only local values are kept, so the placeholder's own transform applies on top. For
        // example, a placeholder scaled (2, 2, 2) shows its clone at twice the source's size.
        mimePin1.transform.SetParent(mimePHPin1.transform, false);
        mimePin2.transform.SetParent(mimePHPin2.transform, false);
        mimePin3.transform.SetParent(mimePHPin3.transform, false);
        
        // Between this call and its SetParent, the clone sits at the root, and its copied local
        // values act as world values.
        mountainManPin1 = Instantiate(mountainManCurrentPinSelection);
        mountainManPin2 = Instantiate(mountainManCurrentPinSelection);
        mountainManPin3 = Instantiate(mountainManCurrentPinSelection);
        
        // Each group of this method has its own three placeholder fields. Moving a group changes
        // only the order of creation, not which placeholder fields its clones go under.
        mountainManPin1.transform.SetParent(mountainManPHPin1.transform, false);
        mountainManPin2.transform.SetParent(mountainManPHPin2.transform, false);
        mountainManPin3.transform.SetParent(mountainManPHPin3.transform, false);
        
        // Clones 31 to 33 come from this group, so a throw here leaves exactly 30 clones from the
        // groups above.
        yetiPin1 = Instantiate(yetiCurrentPinSelection);
        yetiPin2 = Instantiate(yetiCurrentPinSelection);
        yetiPin3 = Instantiate(yetiCurrentPinSelection);
        
        // The transform property works whether a placeholder field holds a GameObject or a
        // component, and both give the Transform that SetParent needs.
        yetiPin1.transform.SetParent(yetiPHPin1.transform, false);
        yetiPin2.transform.SetParent(yetiPHPin2.transform, false);
        yetiPin3.transform.SetParent(yetiPHPin3.transform, false);
        
        // Instantiate returns the same type as its argument, so each clone field must accept the
        // type of its source field.
        ninjaPin1 = Instantiate(ninjaCurrentPinSelection);
        ninjaPin2 = Instantiate(ninjaCurrentPinSelection);
        ninjaPin3 = Instantiate(ninjaCurrentPinSelection);
        
        // A failure here leaves this group's Pin1 parented and its Pin2 and Pin3 at the root,
        // because the parenting calls run one by one.
        ninjaPin1.transform.SetParent(ninjaPHPin1.transform, false);
        ninjaPin2.transform.SetParent(ninjaPHPin2.transform, false);
        ninjaPin3.transform.SetParent(ninjaPHPin3.transform, false);
        
        // If a source field holds a component rather than a GameObject, Instantiate still copies
        // its whole GameObject and returns the matching component of the copy.
        golferPin1 = Instantiate(golferCurrentPinSelection);
        golferPin2 = Instantiate(golferCurrentPinSelection);
        golferPin3 = Instantiate(golferCurrentPinSelection);
        
        // UI placeholders work the same way: with false, a RectTransform keeps its anchors and
        // anchored position relative to its new parent.
        golferPin1.transform.SetParent(golferPHPin1.transform, false);
        golferPin2.transform.SetParent(golferPHPin2.transform, false);
        golferPin3.transform.SetParent(golferPHPin3.transform, false);
        
        // Adding a group to this method takes seven fields: one source, three placeholders and
        // three clone fields. The 87 groups here use 609 such fields.
        chickenPin1 = Instantiate(chickenCurrentPinSelection);
        chickenPin2 = Instantiate(chickenCurrentPinSelection);
        chickenPin3 = Instantiate(chickenCurrentPinSelection);
        
        // A clone keeps its place under the placeholder until something reparents or destroys it;
        // nothing here does either.
        chickenPin1.transform.SetParent(chickenPHPin1.transform, false);
        chickenPin2.transform.SetParent(chickenPHPin2.transform, false);
        chickenPin3.transform.SetParent(chickenPHPin3.transform, false);
        
        // Clones 43 to 45 are created here, halfway between the first group and the group about a
        // third of the way down.
        cookPin1 = Instantiate(cookCurrentPinSelection);
        cookPin2 = Instantiate(cookCurrentPinSelection);
        cookPin3 = Instantiate(cookCurrentPinSelection);
        
        // Parenting does not copy or replace anything already under the placeholder, so a
        // placeholder filled in the scene ends up holding both its old children and this clone.
        cookPin1.transform.SetParent(cookPHPin1.transform, false);
        cookPin2.transform.SetParent(cookPHPin2.transform, false);
        cookPin3.transform.SetParent(cookPHPin3.transform, false);
        
        // This group repeats the pattern with its own prefix; each of the three calls still reads
        // the same single source field.
        genghisPin1 = Instantiate(genghisCurrentPinSelection);
        genghisPin2 = Instantiate(genghisCurrentPinSelection);
        genghisPin3 = Instantiate(genghisCurrentPinSelection);
        
        // Parenting runs in suffix order 1, 2, 3, so a throw from PHPin3 leaves the first two
        // clones placed.
        genghisPin1.transform.SetParent(genghisPHPin1.transform, false);
        genghisPin2.transform.SetParent(genghisPHPin2.transform, false);
        genghisPin3.transform.SetParent(genghisPHPin3.transform, false);
        
        // After this group's clones, 51 objects have been made; none of them have been parented
        // yet for this group.
        babyPin1 = Instantiate(babyCurrentPinSelection);
        babyPin2 = Instantiate(babyCurrentPinSelection);
        babyPin3 = Instantiate(babyCurrentPinSelection);
        
        // The clone keeps its copied rotation as local rotation. A placeholder turned 90 degrees
        // turns its clone by 90 degrees as well.
        babyPin1.transform.SetParent(babyPHPin1.transform, false);
        babyPin2.transform.SetParent(babyPHPin2.transform, false);
        babyPin3.transform.SetParent(babyPHPin3.transform, false);
        
        // The three footballer copies count as clones 52 to 54.
        footballerPin1 = Instantiate(footballerCurrentPinSelection);
        footballerPin2 = Instantiate(footballerCurrentPinSelection);
        footballerPin3 = Instantiate(footballerCurrentPinSelection);
        
        // Clones do not follow later edits to the source, because each is a separate object once
        // Instantiate returns.
        footballerPin1.transform.SetParent(footballerPHPin1.transform, false);
        footballerPin2.transform.SetParent(footballerPHPin2.transform, false);
        footballerPin3.transform.SetParent(footballerPHPin3.transform, false);
        
        // If the source has child objects, each copy gets its own copy of those children, so one
        // group can add three whole sub-trees to the scene.
        unicornPin1 = Instantiate(unicornCurrentPinSelection);
        unicornPin2 = Instantiate(unicornCurrentPinSelection);
        unicornPin3 = Instantiate(unicornCurrentPinSelection);
        
        // Because these calls use false, a clone's pose depends on its placeholder, not on where
        // the source sits in the scene.
        unicornPin1.transform.SetParent(unicornPHPin1.transform, false);
        unicornPin2.transform.SetParent(unicornPHPin2.transform, false);
        unicornPin3.transform.SetParent(unicornPHPin3.transform, false);
        
        // This group adds clones 58 to 60.
        alienPin1 = Instantiate(alienCurrentPinSelection);
        alienPin2 = Instantiate(alienCurrentPinSelection);
        alienPin3 = Instantiate(alienCurrentPinSelection);
        
        // This clone and the placeholder's other children share the placeholder's active state and
        // layout parent from here on.
        alienPin1.transform.SetParent(alienPHPin1.transform, false);
        alienPin2.transform.SetParent(alienPHPin2.transform, false);
        alienPin3.transform.SetParent(alienPHPin3.transform, false);
        
        // By this point the method has made 63 clones; a throw here would stop 66 groups short of
        // the end.
        dogPin1 = Instantiate(dogCurrentPinSelection);
        dogPin2 = Instantiate(dogCurrentPinSelection);
        dogPin3 = Instantiate(dogCurrentPinSelection);
        
        // A placeholder scaled to zero hides its clone visually, but the clone is still parented
        // and active if the source was active.
        dogPin1.transform.SetParent(dogPHPin1.transform, false);
        dogPin2.transform.SetParent(dogPHPin2.transform, false);
        dogPin3.transform.SetParent(dogPHPin3.transform, false);
        
        // Each Instantiate call allocates a new object, and it lives until something destroys it,
        // whether or not a field still holds it.
        luchadorPin1 = Instantiate(luchadorCurrentPinSelection);
        luchadorPin2 = Instantiate(luchadorCurrentPinSelection);
        luchadorPin3 = Instantiate(luchadorCurrentPinSelection);
        
        // The flag is false on every SetParent in this method, so all groups place their clones
        // the same way.
        luchadorPin1.transform.SetParent(luchadorPHPin1.transform, false);
        luchadorPin2.transform.SetParent(luchadorPHPin2.transform, false);
        luchadorPin3.transform.SetParent(luchadorPHPin3.transform, false);
        
        // Clones 67 to 69 come from these calls.
        magicianPin1 = Instantiate(magicianCurrentPinSelection);
        magicianPin2 = Instantiate(magicianCurrentPinSelection);
        magicianPin3 = Instantiate(magicianCurrentPinSelection);
        
        // Placeholders of different groups never share a clone: each clone field is written once
        // per call and parented once.
        magicianPin1.transform.SetParent(magicianPHPin1.transform, false);
        magicianPin2.transform.SetParent(magicianPHPin2.transform, false);
        magicianPin3.transform.SetParent(magicianPHPin3.transform, false);
        
        // If two source fields held the same object, both groups would show identical copies; the
        // code does not compare sources.
        clownPin1 = Instantiate(clownCurrentPinSelection);
        clownPin2 = Instantiate(clownCurrentPinSelection);
        clownPin3 = Instantiate(clownCurrentPinSelection);
        
        // Moving this clone under its placeholder does not change the placeholder's own transform.
        clownPin1.transform.SetParent(clownPHPin1.transform, false);
        clownPin2.transform.SetParent(clownPHPin2.transform, false);
        clownPin3.transform.SetParent(clownPHPin3.transform, false);
        
        // This group's copies are clones 73 to 75.
        creepyClownPin1 = Instantiate(creepyClownCurrentPinSelection);
        creepyClownPin2 = Instantiate(creepyClownCurrentPinSelection);
        creepyClownPin3 = Instantiate(creepyClownCurrentPinSelection);
        
        // An exception here would leave clone 75 unparented while clones 1 to 74 are already
        // placed.
        creepyClownPin1.transform.SetParent(creepyClownPHPin1.transform, false);
        creepyClownPin2.transform.SetParent(creepyClownPHPin2.transform, false);
        creepyClownPin3.transform.SetParent(creepyClownPHPin3.transform, false);
        
        // Clones 76 to 78 start here, a third of the way through the 87 groups.
        botPin1 = Instantiate(botCurrentPinSelection);
        botPin2 = Instantiate(botCurrentPinSelection);
        botPin3 = Instantiate(botCurrentPinSelection);
        
        // Scripts on the clone see the placeholder as their parent from this call onward.
        botPin1.transform.SetParent(botPHPin1.transform, false);
        botPin2.transform.SetParent(botPHPin2.transform, false);
        botPin3.transform.SetParent(botPHPin3.transform, false);
        
        // At the end of these three calls, 81 clones exist, 27 groups of three.
        ratPin1 = Instantiate(ratCurrentPinSelection);
        ratPin2 = Instantiate(ratCurrentPinSelection);
        ratPin3 = Instantiate(ratCurrentPinSelection);
        
        // SetParent changes only hierarchy and local values. It does not enable, disable or rename
        // the clone.
        ratPin1.transform.SetParent(ratPHPin1.transform, false);
        ratPin2.transform.SetParent(ratPHPin2.transform, false);
        ratPin3.transform.SetParent(ratPHPin3.transform, false);
        
        // The three clones here are clones 82 to 84.
        sheriffPin1 = Instantiate(sheriffCurrentPinSelection);
        sheriffPin2 = Instantiate(sheriffCurrentPinSelection);
        sheriffPin3 = Instantiate(sheriffCurrentPinSelection);
        
        // Even if a placeholder has been moved at run time, the clone still lands at the
        // placeholder's current position, since local values are applied afresh.
        sheriffPin1.transform.SetParent(sheriffPHPin1.transform, false);
        sheriffPin2.transform.SetParent(sheriffPHPin2.transform, false);
        sheriffPin3.transform.SetParent(sheriffPHPin3.transform, false);
        
        // A failing source field here would leave 28 groups fully placed and 59 groups untouched.
        constructionPin1 = Instantiate(constructionCurrentPinSelection);
        constructionPin2 = Instantiate(constructionCurrentPinSelection);
        constructionPin3 = Instantiate(constructionCurrentPinSelection);
        
        // Every group follows one rule: Pin1 goes to PHPin1, Pin2 to PHPin2, Pin3 to PHPin3.
        constructionPin1.transform.SetParent(constructionPHPin1.transform, false);
        constructionPin2.transform.SetParent(constructionPHPin2.transform, false);
        constructionPin3.transform.SetParent(constructionPHPin3.transform, false);
        
        // Clones 88 to 90 are made here.
        detectivePin1 = Instantiate(detectiveCurrentPinSelection);
        detectivePin2 = Instantiate(detectiveCurrentPinSelection);
        detectivePin3 = Instantiate(detectiveCurrentPinSelection);
        
        // Each clone ends up the newest child of its placeholder, so iterating the placeholder's
        // children reaches it last.
        detectivePin1.transform.SetParent(detectivePHPin1.transform, false);
        detectivePin2.transform.SetParent(detectivePHPin2.transform, false);
        detectivePin3.transform.SetParent(detectivePHPin3.transform, false);
        
        // These calls produce clones 91 to 93.
        penguinPin1 = Instantiate(penguinCurrentPinSelection);
        penguinPin2 = Instantiate(penguinCurrentPinSelection);
        penguinPin3 = Instantiate(penguinCurrentPinSelection);
        
        // Scripts on the placeholder itself get no callback from this parenting, beyond Unity's
        // own transform-children-changed message.
        penguinPin1.transform.SetParent(penguinPHPin1.transform, false);
        penguinPin2.transform.SetParent(penguinPHPin2.transform, false);
        penguinPin3.transform.SetParent(penguinPHPin3.transform, false);
        
        // Clones 94 to 96 come from this group.
        discoPin1 = Instantiate(discoCurrentPinSelection);
        discoPin2 = Instantiate(discoCurrentPinSelection);
        discoPin3 = Instantiate(discoCurrentPinSelection);
        
        // For a source with a local offset of (0, 1, 0), its clone shows one unit above the
        // placeholder, scaled by the placeholder.
        discoPin1.transform.SetParent(discoPHPin1.transform, false);
        discoPin2.transform.SetParent(discoPHPin2.transform, false);
        discoPin3.transform.SetParent(discoPHPin3.transform, false);
        
        // After these three calls the count reaches 99.
        wolfPin1 = Instantiate(wolfCurrentPinSelection);
        wolfPin2 = Instantiate(wolfCurrentPinSelection);
        wolfPin3 = Instantiate(wolfCurrentPinSelection);
        
        wolfPin1.transform.SetParent(wolfPHPin1.transform, false);
        wolfPin2.transform.SetParent(wolfPHPin2.transform, false);
        wolfPin3.transform.SetParent(wolfPHPin3.transform, false);
        
        // This group's copies are clones 100 to 102.
        yesManPin1 = Instantiate(yesManCurrentPinSelection);
        yesManPin2 = Instantiate(yesManCurrentPinSelection);
        yesManPin3 = Instantiate(yesManCurrentPinSelection);
        
        // Only the Pin fields keep references to the clones, so replacing a Pin field elsewhere
        // would lose the only handle on a placed clone.
        yesManPin1.transform.SetParent(yesManPHPin1.transform, false);
        yesManPin2.transform.SetParent(yesManPHPin2.transform, false);
        yesManPin3.transform.SetParent(yesManPHPin3.transform, false);
        
        // Clones 103 to 105 are created here.
        wizardPin1 = Instantiate(wizardCurrentPinSelection);
        wizardPin2 = Instantiate(wizardCurrentPinSelection);
        wizardPin3 = Instantiate(wizardCurrentPinSelection);
        
        wizardPin1.transform.SetParent(wizardPHPin1.transform, false);
        wizardPin2.transform.SetParent(wizardPHPin2.transform, false);
        wizardPin3.transform.SetParent(wizardPHPin3.transform, false);
        
        // After this group's instantiation, 108 clones exist.
        samuraiPin1 = Instantiate(samuraiCurrentPinSelection);
        samuraiPin2 = Instantiate(samuraiCurrentPinSelection);
        samuraiPin3 = Instantiate(samuraiCurrentPinSelection);
        
        samuraiPin1.transform.SetParent(samuraiPHPin1.transform, false);
        samuraiPin2.transform.SetParent(samuraiPHPin2.transform, false);
        samuraiPin3.transform.SetParent(samuraiPHPin3.transform, false);
        
        // The three pingpong copies are clones 109 to 111.
        pingpongPin1 = Instantiate(pingpongCurrentPinSelection);
        pingpongPin2 = Instantiate(pingpongCurrentPinSelection);
        pingpongPin3 = Instantiate(pingpongCurrentPinSelection);
        
        pingpongPin1.transform.SetParent(pingpongPHPin1.transform, false);
        pingpongPin2.transform.SetParent(pingpongPHPin2.transform, false);
        pingpongPin3.transform.SetParent(pingpongPHPin3.transform, false);
        
        // These are clones 112 to 114, and they are made before the matching placeholders are
        // touched.
        elvisPin1 = Instantiate(elvisCurrentPinSelection);
        elvisPin2 = Instantiate(elvisCurrentPinSelection);
        elvisPin3 = Instantiate(elvisCurrentPinSelection);
        
        elvisPin1.transform.SetParent(elvisPHPin1.transform, false);
        elvisPin2.transform.SetParent(elvisPHPin2.transform, false);
        elvisPin3.transform.SetParent(elvisPHPin3.transform, false);
        
        // Clones 115 to 117 are made here.
        hockeyPin1 = Instantiate(hockeyCurrentPinSelection);
        hockeyPin2 = Instantiate(hockeyCurrentPinSelection);
        hockeyPin3 = Instantiate(hockeyCurrentPinSelection);
        
        hockeyPin1.transform.SetParent(hockeyPHPin1.transform, false);
        hockeyPin2.transform.SetParent(hockeyPHPin2.transform, false);
        hockeyPin3.transform.SetParent(hockeyPHPin3.transform, false);
        
        // This group produces clones 118 to 120; 40 groups are finished at this point.
        sheepPin1 = Instantiate(sheepCurrentPinSelection);
        sheepPin2 = Instantiate(sheepCurrentPinSelection);
        sheepPin3 = Instantiate(sheepCurrentPinSelection);
        
        sheepPin1.transform.SetParent(sheepPHPin1.transform, false);
        sheepPin2.transform.SetParent(sheepPHPin2.transform, false);
        sheepPin3.transform.SetParent(sheepPHPin3.transform, false);
        
        // Clones 121 to 123 come from these calls.
        robinhoodPin1 = Instantiate(robinhoodCurrentPinSelection);
        robinhoodPin2 = Instantiate(robinhoodCurrentPinSelection);
        robinhoodPin3 = Instantiate(robinhoodCurrentPinSelection);
        
        robinhoodPin1.transform.SetParent(robinhoodPHPin1.transform, false);
        robinhoodPin2.transform.SetParent(robinhoodPHPin2.transform, false);
        robinhoodPin3.transform.SetParent(robinhoodPHPin3.transform, false);
        
        // By the end of this group, 126 clones exist.
        soccerPin1 = Instantiate(soccerCurrentPinSelection);
        soccerPin2 = Instantiate(soccerCurrentPinSelection);
        soccerPin3 = Instantiate(soccerCurrentPinSelection);
        
        soccerPin1.transform.SetParent(soccerPHPin1.transform, false);
        soccerPin2.transform.SetParent(soccerPHPin2.transform, false);
        soccerPin3.transform.SetParent(soccerPHPin3.transform, false);
        
        // These three are clones 127 to 129.
        coyotePin1 = Instantiate(coyoteCurrentPinSelection);
        coyotePin2 = Instantiate(coyoteCurrentPinSelection);
        coyotePin3 = Instantiate(coyoteCurrentPinSelection);
        
        coyotePin1.transform.SetParent(coyotePHPin1.transform, false);
        coyotePin2.transform.SetParent(coyotePHPin2.transform, false);
        coyotePin3.transform.SetParent(coyotePHPin3.transform, false);
        
        // Clones 130 to 132 are made here, roughly halfway through the method.
        judgePin1 = Instantiate(judgeCurrentPinSelection);
        judgePin2 = Instantiate(judgeCurrentPinSelection);
        judgePin3 = Instantiate(judgeCurrentPinSelection);
        
        judgePin1.transform.SetParent(judgePHPin1.transform, false);
        judgePin2.transform.SetParent(judgePHPin2.transform, false);
        judgePin3.transform.SetParent(judgePHPin3.transform, false);
        
        // After these calls, 135 clones exist.
        dentistPin1 = Instantiate(dentistCurrentPinSelection);
        dentistPin2 = Instantiate(dentistCurrentPinSelection);
        dentistPin3 = Instantiate(dentistCurrentPinSelection);
        
        dentistPin1.transform.SetParent(dentistPHPin1.transform, false);
        dentistPin2.transform.SetParent(dentistPHPin2.transform, false);
        dentistPin3.transform.SetParent(dentistPHPin3.transform, false);
        
        // This group adds clones 136 to 138.
        basketballPin1 = Instantiate(basketballCurrentPinSelection);
        basketballPin2 = Instantiate(basketballCurrentPinSelection);
        basketballPin3 = Instantiate(basketballCurrentPinSelection);
        
        basketballPin1.transform.SetParent(basketballPHPin1.transform, false);
        basketballPin2.transform.SetParent(basketballPHPin2.transform, false);
        basketballPin3.transform.SetParent(basketballPHPin3.transform, false);
        
        // Clones 139 to 141 are made here.
        eskimoPin1 = Instantiate(eskimoCurrentPinSelection);
        eskimoPin2 = Instantiate(eskimoCurrentPinSelection);
        eskimoPin3 = Instantiate(eskimoCurrentPinSelection);
        
        eskimoPin1.transform.SetParent(eskimoPHPin1.transform, false);
        eskimoPin2.transform.SetParent(eskimoPHPin2.transform, false);
        eskimoPin3.transform.SetParent(eskimoPHPin3.transform, false);
        
        // The count reaches 144 once this group's three calls finish.
        hipsterPin1 = Instantiate(hipsterCurrentPinSelection);
        hipsterPin2 = Instantiate(hipsterCurrentPinSelection);
        hipsterPin3 = Instantiate(hipsterCurrentPinSelection);
        
        hipsterPin1.transform.SetParent(hipsterPHPin1.transform, false);
        hipsterPin2.transform.SetParent(hipsterPHPin2.transform, false);
        hipsterPin3.transform.SetParent(hipsterPHPin3.transform, false);
        
        // These are clones 145 to 147.
        tennisPin1 = Instantiate(tennisCurrentPinSelection);
        tennisPin2 = Instantiate(tennisCurrentPinSelection);
        tennisPin3 = Instantiate(tennisCurrentPinSelection);
        
        tennisPin1.transform.SetParent(tennisPHPin1.transform, false);
        tennisPin2.transform.SetParent(tennisPHPin2.transform, false);
        tennisPin3.transform.SetParent(tennisPHPin3.transform, false);
        
        // After this group, 150 clones exist, 50 groups of three.
        plumberPin1 = Instantiate(plumberCurrentPinSelection);
        plumberPin2 = Instantiate(plumberCurrentPinSelection);
        plumberPin3 = Instantiate(plumberCurrentPinSelection);
        
        plumberPin1.transform.SetParent(plumberPHPin1.transform, false);
        plumberPin2.transform.SetParent(plumberPHPin2.transform, false);
        plumberPin3.transform.SetParent(plumberPHPin3.transform, false);
        
        // Clones 151 to 153 come from this group.
        godfatherPin1 = Instantiate(godfatherCurrentPinSelection);
        godfatherPin2 = Instantiate(godfatherCurrentPinSelection);
        godfatherPin3 = Instantiate(godfatherCurrentPinSelection);
        
        godfatherPin1.transform.SetParent(godfatherPHPin1.transform, false);
        godfatherPin2.transform.SetParent(godfatherPHPin2.transform, false);
        godfatherPin3.transform.SetParent(godfatherPHPin3.transform, false);
        
        // This group makes clones 154 to 156.
        lumberjackPin1 = Instantiate(lumberjackCurrentPinSelection);
        lumberjackPin2 = Instantiate(lumberjackCurrentPinSelection);
        lumberjackPin3 = Instantiate(lumberjackCurrentPinSelection);
        
        lumberjackPin1.transform.SetParent(lumberjackPHPin1.transform, false);
        lumberjackPin2.transform.SetParent(lumberjackPHPin2.transform, false);
        lumberjackPin3.transform.SetParent(lumberjackPHPin3.transform, false);
        
        // After these calls, 159 clones exist.
        rockstarPin1 = Instantiate(rockstarCurrentPinSelection);
        rockstarPin2 = Instantiate(rockstarCurrentPinSelection);
        rockstarPin3 = Instantiate(rockstarCurrentPinSelection);
        
        rockstarPin1.transform.SetParent(rockstarPHPin1.transform, false);
        rockstarPin2.transform.SetParent(rockstarPHPin2.transform, false);
        rockstarPin3.transform.SetParent(rockstarPHPin3.transform, false);
        
        // Clones 160 to 162 are made here.
        pilotPin1 = Instantiate(pilotCurrentPinSelection);
        pilotPin2 = Instantiate(pilotCurrentPinSelection);
        pilotPin3 = Instantiate(pilotCurrentPinSelection);
        
        pilotPin1.transform.SetParent(pilotPHPin1.transform, false);
        pilotPin2.transform.SetParent(pilotPHPin2.transform, false);
        pilotPin3.transform.SetParent(pilotPHPin3.transform, false);
        
        // This group's copies are clones 163 to 165.
        stewartPin1 = Instantiate(stewartCurrentPinSelection);
        stewartPin2 = Instantiate(stewartCurrentPinSelection);
        stewartPin3 = Instantiate(stewartCurrentPinSelection);
        
        stewartPin1.transform.SetParent(stewartPHPin1.transform, false);
        stewartPin2.transform.SetParent(stewartPHPin2.transform, false);
        stewartPin3.transform.SetParent(stewartPHPin3.transform, false);
        
        // Clones 166 to 168 come from these calls.
        policePin1 = Instantiate(policeCurrentPinSelection);
        policePin2 = Instantiate(policeCurrentPinSelection);
        policePin3 = Instantiate(policeCurrentPinSelection);
        
        policePin1.transform.SetParent(policePHPin1.transform, false);
        policePin2.transform.SetParent(policePHPin2.transform, false);
        policePin3.transform.SetParent(policePHPin3.transform, false);
        
        // After this group, 171 clones exist.
        firePin1 = Instantiate(fireCurrentPinSelection);
        firePin2 = Instantiate(fireCurrentPinSelection);
        firePin3 = Instantiate(fireCurrentPinSelection);
        
        firePin1.transform.SetParent(firePHPin1.transform, false);
        firePin2.transform.SetParent(firePHPin2.transform, false);
        firePin3.transform.SetParent(firePHPin3.transform, false);
        
        // These are clones 172 to 174.
        vikingPin1 = Instantiate(vikingCurrentPinSelection);
        vikingPin2 = Instantiate(vikingCurrentPinSelection);
        vikingPin3 = Instantiate(vikingCurrentPinSelection);
        
        vikingPin1.transform.SetParent(vikingPHPin1.transform, false);
        vikingPin2.transform.SetParent(vikingPHPin2.transform, false);
        vikingPin3.transform.SetParent(vikingPHPin3.transform, false);
        
        // Clones 175 to 177 are made here.
        mormonPin1 = Instantiate(mormonCurrentPinSelection);
        mormonPin2 = Instantiate(mormonCurrentPinSelection);
        mormonPin3 = Instantiate(mormonCurrentPinSelection);
        
        mormonPin1.transform.SetParent(mormonPHPin1.transform, false);
        mormonPin2.transform.SetParent(mormonPHPin2.transform, false);
        mormonPin3.transform.SetParent(mormonPHPin3.transform, false);
        
        // This group brings the total to 180.
        hunterPin1 = Instantiate(hunterCurrentPinSelection);
        hunterPin2 = Instantiate(hunterCurrentPinSelection);
        hunterPin3 = Instantiate(hunterCurrentPinSelection);
        
        hunterPin1.transform.SetParent(hunterPHPin1.transform, false);
        hunterPin2.transform.SetParent(hunterPHPin2.transform, false);
        hunterPin3.transform.SetParent(hunterPHPin3.transform, false);
        
        // Clones 181 to 183 come from this group.
        sasqPin1 = Instantiate(sasqCurrentPinSelection);
        sasqPin2 = Instantiate(sasqCurrentPinSelection);
        sasqPin3 = Instantiate(sasqCurrentPinSelection);
        
        sasqPin1.transform.SetParent(sasqPHPin1.transform, false);
        sasqPin2.transform.SetParent(sasqPHPin2.transform, false);
        sasqPin3.transform.SetParent(sasqPHPin3.transform, false);
        
        // These are clones 184 to 186.
        grimPin1 = Instantiate(grimCurrentPinSelection);
        grimPin2 = Instantiate(grimCurrentPinSelection);
        grimPin3 = Instantiate(grimCurrentPinSelection);
        
        grimPin1.transform.SetParent(grimPHPin1.transform, false);
        grimPin2.transform.SetParent(grimPHPin2.transform, false);
        grimPin3.transform.SetParent(grimPHPin3.transform, false);
        
        // This group makes clones 187 to 189.
        jackPin1 = Instantiate(jackCurrentPinSelection);
        jackPin2 = Instantiate(jackCurrentPinSelection);
        jackPin3 = Instantiate(jackCurrentPinSelection);
        
        jackPin1.transform.SetParent(jackPHPin1.transform, false);
        jackPin2.transform.SetParent(jackPHPin2.transform, false);
        jackPin3.transform.SetParent(jackPHPin3.transform, false);
        
        // Clones 190 to 192 come from these calls, completing 64 groups.
        queenPin1 = Instantiate(queenCurrentPinSelection);
        queenPin2 = Instantiate(queenCurrentPinSelection);
        queenPin3 = Instantiate(queenCurrentPinSelection);
        
        queenPin1.transform.SetParent(queenPHPin1.transform, false);
        queenPin2.transform.SetParent(queenPHPin2.transform, false);
        queenPin3.transform.SetParent(queenPHPin3.transform, false);
        
        // After this group, 195 clones exist.
        kingPin1 = Instantiate(kingCurrentPinSelection);
        kingPin2 = Instantiate(kingCurrentPinSelection);
        kingPin3 = Instantiate(kingCurrentPinSelection);
        
        kingPin1.transform.SetParent(kingPHPin1.transform, false);
        kingPin2.transform.SetParent(kingPHPin2.transform, false);
        kingPin3.transform.SetParent(kingPHPin3.transform, false);
        
        // Clones 196 to 198 are made here.
        lifeguardPin1 = Instantiate(lifeguardCurrentPinSelection);
        lifeguardPin2 = Instantiate(lifeguardCurrentPinSelection);
        lifeguardPin3 = Instantiate(lifeguardCurrentPinSelection);
        
        lifeguardPin1.transform.SetParent(lifeguardPHPin1.transform, false);
        lifeguardPin2.transform.SetParent(lifeguardPHPin2.transform, false);
        lifeguardPin3.transform.SetParent(lifeguardPHPin3.transform, false);
        
        // These three are clones 199 to 201.
        konaPin1 = Instantiate(konaCurrentPinSelection);
        konaPin2 = Instantiate(konaCurrentPinSelection);
        konaPin3 = Instantiate(konaCurrentPinSelection);
        
        konaPin1.transform.SetParent(konaPHPin1.transform, false);
        konaPin2.transform.SetParent(konaPHPin2.transform, false);
        konaPin3.transform.SetParent(konaPHPin3.transform, false);
        
        // This group adds clones 202 to 204.
        musclesPin1 = Instantiate(musclesCurrentPinSelection);
        musclesPin2 = Instantiate(musclesCurrentPinSelection);
        musclesPin3 = Instantiate(musclesCurrentPinSelection);
        
        musclesPin1.transform.SetParent(musclesPHPin1.transform, false);
        musclesPin2.transform.SetParent(musclesPHPin2.transform, false);
        musclesPin3.transform.SetParent(musclesPHPin3.transform, false);
        
        // After these calls, 207 clones exist.
        surferPin1 = Instantiate(surferCurrentPinSelection);
        surferPin2 = Instantiate(surferCurrentPinSelection);
        surferPin3 = Instantiate(surferCurrentPinSelection);
        
        surferPin1.transform.SetParent(surferPHPin1.transform, false);
        surferPin2.transform.SetParent(surferPHPin2.transform, false);
        surferPin3.transform.SetParent(surferPHPin3.transform, false);
        
        // Clones 208 to 210 come from this group, completing 70 groups.
        sharksuitPin1 = Instantiate(sharksuitCurrentPinSelection);
        sharksuitPin2 = Instantiate(sharksuitCurrentPinSelection);
        sharksuitPin3 = Instantiate(sharksuitCurrentPinSelection);
        
        sharksuitPin1.transform.SetParent(sharksuitPHPin1.transform, false);
        sharksuitPin2.transform.SetParent(sharksuitPHPin2.transform, false);
        sharksuitPin3.transform.SetParent(sharksuitPHPin3.transform, false);
        
        // This group makes clones 211 to 213.
        couchPin1 = Instantiate(couchCurrentPinSelection);
        couchPin2 = Instantiate(couchCurrentPinSelection);
        couchPin3 = Instantiate(couchCurrentPinSelection);
        
        couchPin1.transform.SetParent(couchPHPin1.transform, false);
        couchPin2.transform.SetParent(couchPHPin2.transform, false);
        couchPin3.transform.SetParent(couchPHPin3.transform, false);
        
        // These are clones 214 to 216.
        flickPin1 = Instantiate(flickCurrentPinSelection);
        flickPin2 = Instantiate(flickCurrentPinSelection);
        flickPin3 = Instantiate(flickCurrentPinSelection);
        
        flickPin1.transform.SetParent(flickPHPin1.transform, false);
        flickPin2.transform.SetParent(flickPHPin2.transform, false);
        flickPin3.transform.SetParent(flickPHPin3.transform, false);
        
        // Clones 217 to 219 are made here.
        armchairPin1 = Instantiate(armchairCurrentPinSelection);
        armchairPin2 = Instantiate(armchairCurrentPinSelection);
        armchairPin3 = Instantiate(armchairCurrentPinSelection);
        
        armchairPin1.transform.SetParent(armchairPHPin1.transform, false);
        armchairPin2.transform.SetParent(armchairPHPin2.transform, false);
        armchairPin3.transform.SetParent(armchairPHPin3.transform, false);
        
        // After this group's calls, 222 clones exist.
        bingePin1 = Instantiate(bingeCurrentPinSelection);
        bingePin2 = Instantiate(bingeCurrentPinSelection);
        bingePin3 = Instantiate(bingeCurrentPinSelection);
        
        bingePin1.transform.SetParent(bingePHPin1.transform, false);
        bingePin2.transform.SetParent(bingePHPin2.transform, false);
        bingePin3.transform.SetParent(bingePHPin3.transform, false);
        
        // Clones 223 to 225 come from this group.
        criticPin1 = Instantiate(criticCurrentPinSelection);
        criticPin2 = Instantiate(criticCurrentPinSelection);
        criticPin3 = Instantiate(criticCurrentPinSelection);
        
        criticPin1.transform.SetParent(criticPHPin1.transform, false);
        criticPin2.transform.SetParent(criticPHPin2.transform, false);
        criticPin3.transform.SetParent(criticPHPin3.transform, false);
        
        // This group adds clones 226 to 228.
        actressPin1 = Instantiate(actressCurrentPinSelection);
        actressPin2 = Instantiate(actressCurrentPinSelection);
        actressPin3 = Instantiate(actressCurrentPinSelection);
        
        actressPin1.transform.SetParent(actressPHPin1.transform, false);
        actressPin2.transform.SetParent(actressPHPin2.transform, false);
        actressPin3.transform.SetParent(actressPHPin3.transform, false);
        
        // These are clones 229 to 231.
        snorkPin1 = Instantiate(snorkCurrentPinSelection);
        snorkPin2 = Instantiate(snorkCurrentPinSelection);
        snorkPin3 = Instantiate(snorkCurrentPinSelection);
        
        snorkPin1.transform.SetParent(snorkPHPin1.transform, false);
        snorkPin2.transform.SetParent(snorkPHPin2.transform, false);
        snorkPin3.transform.SetParent(snorkPHPin3.transform, false);
        
        // After these calls, 234 clones exist.
        tricerPin1 = Instantiate(tricerCurrentPinSelection);
        tricerPin2 = Instantiate(tricerCurrentPinSelection);
        tricerPin3 = Instantiate(tricerCurrentPinSelection);
        
        tricerPin1.transform.SetParent(tricerPHPin1.transform, false);
        tricerPin2.transform.SetParent(tricerPHPin2.transform, false);
        tricerPin3.transform.SetParent(tricerPHPin3.transform, false);
        
        // Clones 235 to 237 are made here.
        sombreroPin1 = Instantiate(sombreroCurrentPinSelection);
        sombreroPin2 = Instantiate(sombreroCurrentPinSelection);
        sombreroPin3 = Instantiate(sombreroCurrentPinSelection);
        
        sombreroPin1.transform.SetParent(sombreroPHPin1.transform, false);
        sombreroPin2.transform.SetParent(sombreroPHPin2.transform, false);
        sombreroPin3.transform.SetParent(sombreroPHPin3.transform, false);
        
        // This group makes clones 238 to 240, completing 80 groups.
        monkeyPin1 = Instantiate(monkeyCurrentPinSelection);
        monkeyPin2 = Instantiate(monkeyCurrentPinSelection);
        monkeyPin3 = Instantiate(monkeyCurrentPinSelection);
        
        monkeyPin1.transform.SetParent(monkeyPHPin1.transform, false);
        monkeyPin2.transform.SetParent(monkeyPHPin2.transform, false);
        monkeyPin3.transform.SetParent(monkeyPHPin3.transform, false);
        
        // Clones 241 to 243 come from these calls.
        saberPin1 = Instantiate(saberCurrentPinSelection);
        saberPin2 = Instantiate(saberCurrentPinSelection);
        saberPin3 = Instantiate(saberCurrentPinSelection);
        
        saberPin1.transform.SetParent(saberPHPin1.transform, false);
        saberPin2.transform.SetParent(saberPHPin2.transform, false);
        saberPin3.transform.SetParent(saberPHPin3.transform, false);
        
        // After this group, 246 clones exist.
        abePin1 = Instantiate(abeCurrentPinSelection);
        abePin2 = Instantiate(abeCurrentPinSelection);
        abePin3 = Instantiate(abeCurrentPinSelection);
        
        abePin1.transform.SetParent(abePHPin1.transform, false);
        abePin2.transform.SetParent(abePHPin2.transform, false);
        abePin3.transform.SetParent(abePHPin3.transform, false);
        
        // These are clones 247 to 249.
        libPin1 = Instantiate(libCurrentPinSelection);
        libPin2 = Instantiate(libCurrentPinSelection);
        libPin3 = Instantiate(libCurrentPinSelection);
        
        libPin1.transform.SetParent(libPHPin1.transform, false);
        libPin2.transform.SetParent(libPHPin2.transform, false);
        libPin3.transform.SetParent(libPHPin3.transform, false);
        
        // Clones 250 to 252 are made here.
        napPin1 = Instantiate(napCurrentPinSelection);
        napPin2 = Instantiate(napCurrentPinSelection);
        napPin3 = Instantiate(napCurrentPinSelection);
        
        napPin1.transform.SetParent(napPHPin1.transform, false);
        napPin2.transform.SetParent(napPHPin2.transform, false);
        napPin3.transform.SetParent(napPHPin3.transform, false);
        
        // After these three calls, 255 clones exist.
        mammothPin1 = Instantiate(mammothCurrentPinSelection);
        mammothPin2 = Instantiate(mammothCurrentPinSelection);
        mammothPin3 = Instantiate(mammothCurrentPinSelection);
        
        mammothPin1.transform.SetParent(mammothPHPin1.transform, false);
        mammothPin2.transform.SetParent(mammothPHPin2.transform, false);
        mammothPin3.transform.SetParent(mammothPHPin3.transform, false);
        
        // This group makes clones 256 to 258.
        pugWPin1 = Instantiate(pugWCurrentPinSelection);
        pugWPin2 = Instantiate(pugWCurrentPinSelection);
        pugWPin3 = Instantiate(pugWCurrentPinSelection);
        
        pugWPin1.transform.SetParent(pugWPHPin1.transform, false);
        pugWPin2.transform.SetParent(pugWPHPin2.transform, false);
        pugWPin3.transform.SetParent(pugWPHPin3.transform, false);
        
        // The last group makes clones 259 to 261, reaching the full 261.
        horsePin1 = Instantiate(horseCurrentPinSelection);
        horsePin2 = Instantiate(horseCurrentPinSelection);
        horsePin3 = Instantiate(horseCurrentPinSelection);
        
        // After this call, all 261 clones are parented, and nothing else in this method touches
        // them.
        horsePin1.transform.SetParent(horsePHPin1.transform, false);
        horsePin2.transform.SetParent(horsePHPin2.transform, false);
        horsePin3.transform.SetParent(horsePHPin3.transform, false);
    }
}
