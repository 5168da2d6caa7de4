/*
 * Runs a prize-machine unlock screen. It opens a separate camera and UI set, spawns a row of gift
 * boxes and a stack of pre-posed claw frames, and on cash-in spends coins, draws a random
 * character number and plays a scripted claw-and-gift sequence before unlocking that character.
 * Control runs PrizeMachineButtonPress, then (after a 0.2 s Invoke)
 * PrizeMachineButtonPressAndPause and InstantiatePrizeMachine, then CashInButtonPress, the
 * prizeMachineAnimation coroutine and AssignCharacter, and finally ClosePrizeMachineButtonPress or
 * ReloadPrizeMachineButtonPress. The coroutine reads the randomCharacterNumber that
 * CashInButtonPress drew, and AssignCharacter writes to the AudioSource that OnEnable fetched.
 * Update works only while the static prizeMachineOpen is true, keeping a scrolling gift row
 * wrapped and snapped to a centre marker, while saved progress is read and written through static
 * members of ScrollRectSnapController_CharSelect and CoinStuff.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Holds the scene references set in the Inspector and private handles to the objects it spawns.
/// The handles are kept so that later methods can pass them to Object.Destroy:
/// DestroyPrizeMachineObjects for the machine set, ReloadPrizeMachineButtonPress for held objects
/// and characters, and DestroyGiftBoxExplosions for the explosions.
/// </summary>
public class PrizeMachineController : MonoBehaviour
{
    /// <summary>
    /// Content panel of the gift scroll row. PrizeMachineButtonPressAndPause resets its local x
    /// from previousGiftSelection, and LerpToButton eases its anchored x toward the nearest gift on
    /// every frame that no drag is active.
    /// </summary>
    public RectTransform scrollPanel1;

    /// <summary>
    /// Gift buttons in the scroll row. OnEnable reads elements 0 and 1 to measure the spacing, and
    /// Update moves each one to the far end of the row when it drifts too far from the centre
    /// marker.
    /// </summary>
    public Button[] giftsArray;

    /// <summary>
    /// Absolute horizontal distance from each gift button to the centre marker. It is refilled
    /// every Update and scanned for its smallest value to pick the snap target.
    /// </summary>
    private float[] distanceToCenterArray1;
    /// <summary>
    /// Signed form of the same distance: marker x minus button x. A positive value means the button
    /// lies left of the marker, and the sign decides which way the button jumps.
    /// </summary>
    private float[] distanceToReposition;

    /// <summary>
    /// True between StartDrag1 and EndDrag1. While it is set, Update skips the lerp so the snap
    /// does not pull against the user's drag.
    /// </summary>
    private bool dragging1;

    /// <summary>
    /// Static, so it keeps its value across openings. On open the panel is placed at
    /// previousGiftSelection × -90, so the default 11 gives a local x of -990. Nothing in this
    /// class writes it.
    /// </summary>
    public static int previousGiftSelection = 11;

    /// <summary>
    /// Receives the won character's display name in AssignCharacter and is shown only after the
    /// reveal sequence ends.
    /// </summary>
    public Text prizeMachineNameText;
    /// <summary>
    /// Set in CashInButtonPress before the sequence starts: "Try Again" when the drawn character is
    /// already unlocked, "New!" otherwise. It stays hidden until the end of the coroutine.
    /// </summary>
    public Text prizeMachineTryAgainOrNewText;

    /// <summary>
    /// Reference point whose world x each gift button is compared with in Update.
    /// </summary>
    public RectTransform centerObjectToCompare1;

    /// <summary>
    /// Index into giftsArray of the button nearest the centre. On equal distances the highest index
    /// wins, because the search loop overwrites it on every match.
    /// </summary>
    private int minButtonNumber1;

    /// <summary>
    /// Anchored-x gap between giftsArray[0] and giftsArray[1], truncated to an int. Update
    /// multiplies it by the button count to get the jump that sends a button to the other end of
    /// the row.
    /// </summary>
    private int buttonDistance1;
    /// <summary>
    /// Cached from giftsArray.Length in OnEnable. Both distance arrays are sized from it at that
    /// moment, and Update loops up to it.
    /// </summary>
    private int giftsArrayLength;

    /// <summary>
    /// Parent of the clawless machine body that InstantiatePrizeMachine spawns.
    /// </summary>
    public Transform prizeMachineParent;
    /// <summary>
    /// Parent of every animated piece: the button model, claw frames, animated boxes, giant box and
    /// explosions. All positions the coroutine sets on those pieces are local to this transform.
    /// </summary>
    public Transform AnimationParent;
    /// <summary>
    /// Machine body without a claw. One is spawned per opening and destroyed with the rest of the
    /// set.
    /// </summary>
    private GameObject prizeMachineNoClaw;
    /// <summary>
    /// Button-only model. At the start of the cash-in sequence the coroutine hides it by moving it
    /// to y -3000 and deactivating it.
    /// </summary>
    private GameObject prizeMachineButtonOnly;
    /// <summary>
    /// Claw frame 0 is the only frame spawned visible. The coroutine swaps it out for frame 1 and
    /// then steps through frames 1 to 25, keeping one frame in view at a time.
    /// </summary>
    private GameObject prizeMachineAnimation0;
    private GameObject prizeMachineAnimation1;
    private GameObject prizeMachineAnimation2;
    private GameObject prizeMachineAnimation3;
    private GameObject prizeMachineAnimation4;
    private GameObject prizeMachineAnimation5;
    private GameObject prizeMachineAnimation6;
    private GameObject prizeMachineAnimation7;
    private GameObject prizeMachineAnimation8;
    private GameObject prizeMachineAnimation9;
    private GameObject prizeMachineAnimation10;
    private GameObject prizeMachineAnimation11;
    private GameObject prizeMachineAnimation12;
    private GameObject prizeMachineAnimation13;
    private GameObject prizeMachineAnimation14;
    private GameObject prizeMachineAnimation15;
    private GameObject prizeMachineAnimation16;
    private GameObject prizeMachineAnimation17;
    private GameObject prizeMachineAnimation18;
    private GameObject prizeMachineAnimation19;
    private GameObject prizeMachineAnimation20;
    private GameObject prizeMachineAnimation21;
    private GameObject prizeMachineAnimation22;
    private GameObject prizeMachineAnimation23;
    private GameObject prizeMachineAnimation24;
    private GameObject prizeMachineAnimation25;

    /// <summary>
    /// gift0 to gift22 are 23 display boxes placed under giftPH0 to giftPH22 at scale 250 while the
    /// machine waits. The coroutine destroys them at the moment the animated boxes pop out.
    /// </summary>
    private GameObject gift0;
    private GameObject gift1;
    private GameObject gift2;
    private GameObject gift3;
    private GameObject gift4;
    private GameObject gift5;
    private GameObject gift6;
    private GameObject gift7;
    private GameObject gift8;
    private GameObject gift9;
    private GameObject gift10;
    private GameObject gift11;
    private GameObject gift12;
    private GameObject gift13;
    private GameObject gift14;
    private GameObject gift15;
    private GameObject gift16;
    private GameObject gift17;
    private GameObject gift18;
    private GameObject gift19;
    private GameObject gift20;
    private GameObject gift21;
    private GameObject gift22;
    /// <summary>
    /// giftBox1 to giftBox23 are spawned hidden at y -4000. giftBox1 is the box the claw carries,
    /// and the others are laid out left and right of it in 90-unit steps.
    /// </summary>
    private GameObject giftBox1;
    private GameObject giftBox2;
    private GameObject giftBox3;
    private GameObject giftBox4;
    private GameObject giftBox5;
    private GameObject giftBox6;
    private GameObject giftBox7;
    private GameObject giftBox8;
    private GameObject giftBox9;
    private GameObject giftBox10;
    private GameObject giftBox11;
    private GameObject giftBox12;
    private GameObject giftBox13;
    private GameObject giftBox14;
    private GameObject giftBox15;
    private GameObject giftBox16;
    private GameObject giftBox17;
    private GameObject giftBox18;
    private GameObject giftBox19;
    private GameObject giftBox20;
    private GameObject giftBox21;
    private GameObject giftBox22;
    private GameObject giftBox23;
    /// <summary>
    /// Larger box model swapped in at scale 1300 for the last growth step, then removed when the
    /// explosions spawn.
    /// </summary>
    private GameObject giftBoxGiant;
    /// <summary>
    /// Explosion instances spawned near the end of the coroutine and destroyed two seconds later by
    /// DestroyGiftBoxExplosions.
    /// </summary>
    private GameObject giftBoxExplosionBlue;
    private GameObject giftBoxExplosionYellow;

    /// <summary>
    /// Set true as the last step of the coroutine. While it is true and the machine is open, Update
    /// calls StopCoroutine on the routine by name every frame. Reload, Close and OnEnable clear it.
    /// </summary>
    private bool ranPrizeMachineAnimation = false;

    /// <summary>
    /// Static open flag. Update does its scroll work only while it is true. OnDisable clears it, so
    /// a disabled controller does not leave it set.
    /// </summary>
    public static bool prizeMachineOpen = false;
    /// <summary>
    /// The machine camera and the main camera are swapped on open and close; in the paths shown,
    /// only one of the two is active at a time.
    /// </summary>
    public Camera prizeMachineCamera;
    /// <summary>
    /// Turned off on close; the opening path shown does not change it.
    /// </summary>
    public Camera mainCameraDuplicate;
    /// <summary>
    /// Turned off on open and back on in ClosePrizeMachineButtonPress.
    /// </summary>
    public Camera mainCamera;
    /// <summary>
    /// Turned on, with its GraphicRaycaster enabled, when the machine opens, and turned off again
    /// on close.
    /// </summary>
    public GameObject charSelectCanvas;
    public GameObject canvasLoadingCanvas;
    public GameObject canvasOverlayPMButton;
    public GameObject canvasWorldSpace;
    public GameObject charSelect;
    public GameObject prizeMachine;
    /// <summary>
    /// Main-menu button that starts the machine. It is hidden at the start of
    /// PrizeMachineButtonPress and shown again on close.
    /// </summary>
    public GameObject prizeMachineButton;
    public GameObject charSelectBackgroundImage;
    public GameObject charSelectBuyButton;
    public GameObject charSelectPlayButton;
    /// <summary>
    /// Hidden on open and shown again both at the end of the reveal and on close.
    /// </summary>
    public GameObject restartButton;
    public GameObject prizeMachineBackgroundImage;
    /// <summary>
    /// Shown on open and hidden again at cash-in, so the same opening cannot spend coins twice.
    /// </summary>
    public GameObject cashInCoinsButton;
    /// <summary>
    /// Shown on open, hidden at cash-in and not shown again by the coroutine. After a spin the
    /// player leaves through restart or reload instead.
    /// </summary>
    public GameObject closePrizeMachineButton;
    /// <summary>
    /// Waiting-state panel. InstantiatePrizeMachine shows it, and the coroutine hides it 0.5 s
    /// after cash-in.
    /// </summary>
    public GameObject prizeMachinePanel;
    public GameObject scoreText;
    public GameObject scoreText1;
    public GameObject bestScoreText;
    public GameObject bestScoreText1;
    public GameObject gameOverPanel;
    public GameObject screenshotButton;
    /// <summary>
    /// Shown at the end of the reveal only when the remaining coins cover another spin, and hidden
    /// again by its own press handler.
    /// </summary>
    public GameObject reloadPrizeMachineButton;

    /// <summary>
    /// Claw prefabs 0 to 25 are separate poses. The animation is made by showing one instance at
    /// (0, 0.75, -300) and parking the previous one at y -3000.
    /// </summary>
    public GameObject prizeMachineAnimation_Start_Prefab;
    /// <summary>
    /// Button-only machine model, spawned active under AnimationParent at the same in-view spot as
    /// claw frame 0.
    /// </summary>
    public GameObject prizeMachineAnimation_Button_Only;
    public GameObject prizeMachineAnimation_Claw0_Prefab;
    public GameObject prizeMachineAnimation_Claw1_Prefab;
    public GameObject prizeMachineAnimation_Claw2_Prefab;
    public GameObject prizeMachineAnimation_Claw3_Prefab;
    public GameObject prizeMachineAnimation_Claw4_Prefab;
    public GameObject prizeMachineAnimation_Claw5_Prefab;
    public GameObject prizeMachineAnimation_Claw6_Prefab;
    public GameObject prizeMachineAnimation_Claw7_Prefab;
    public GameObject prizeMachineAnimation_Claw8_Prefab;
    public GameObject prizeMachineAnimation_Claw9_Prefab;
    public GameObject prizeMachineAnimation_Claw10_Prefab;
    public GameObject prizeMachineAnimation_Claw11_Prefab;
    public GameObject prizeMachineAnimation_Claw12_Prefab;
    public GameObject prizeMachineAnimation_Claw13_Prefab;
    public GameObject prizeMachineAnimation_Claw14_Prefab;
    public GameObject prizeMachineAnimation_Claw15_Prefab;
    public GameObject prizeMachineAnimation_Claw16_Prefab;
    public GameObject prizeMachineAnimation_Claw17_Prefab;
    public GameObject prizeMachineAnimation_Claw18_Prefab;
    public GameObject prizeMachineAnimation_Claw19_Prefab;
    public GameObject prizeMachineAnimation_Claw20_Prefab;
    public GameObject prizeMachineAnimation_Claw21_Prefab;
    public GameObject prizeMachineAnimation_Claw22_Prefab;
    public GameObject prizeMachineAnimation_Claw23_Prefab;
    public GameObject prizeMachineAnimation_Claw24_Prefab;
    public GameObject prizeMachineAnimation_Claw25_Prefab;

    /// <summary>
    /// Placeholders giftPH0 to giftPH22 are the parents of gift0 to gift22. Each spawned gift keeps
    /// (0, -98, -300) as its local position under its placeholder.
    /// </summary>
    public GameObject giftPH0;
    public GameObject giftPH1;
    public GameObject giftPH2;
    public GameObject giftPH3;
    public GameObject giftPH4;
    public GameObject giftPH5;
    public GameObject giftPH6;
    public GameObject giftPH7;
    public GameObject giftPH8;
    public GameObject giftPH9;
    public GameObject giftPH10;
    public GameObject giftPH11;
    public GameObject giftPH12;
    public GameObject giftPH13;
    public GameObject giftPH14;
    public GameObject giftPH15;
    public GameObject giftPH16;
    public GameObject giftPH17;
    public GameObject giftPH18;
    public GameObject giftPH19;
    public GameObject giftPH20;
    public GameObject giftPH21;
    public GameObject giftPH22;
    /// <summary>
    /// One model shared by the 23 display gifts and the 23 animated boxes. Only the display gifts
    /// are given an explicit scale of 250 when spawned.
    /// </summary>
    public GameObject giftBoxPrefab;
    /// <summary>
    /// Spawned hidden at y -5000 and shown only for the final growth step.
    /// </summary>
    public GameObject giftBoxGiantPrefab;
    public GameObject giftBoxExplosionBluePrefab;
    public GameObject giftBoxExplosionYellowPrefab;

    /// <summary>
    /// Root shown when the prize is revealed. Reload and OnEnable hide it again.
    /// </summary>
    public GameObject prizeCharacter;
    /// <summary>
    /// Root whose whole hierarchy, inactive children included, AssignCharacter moves to layer 9
    /// after spawning the prize.
    /// </summary>
    public GameObject playerPHObject;

    //Audio
    public AudioClip prizeMachineSound1, prizeMachineSound3, prizeMachineGiftLandsSound, bigExplosionSound;
    /// <summary>
    /// Played at the machine camera's position at the start of the cash-in sequence, 0.5 s after
    /// the press.
    /// </summary>
    public AudioClip cashInButtonPressSound;

    //CHARACTERS
    private GameObject pinSelection;
    /// <summary>
    /// These fields hold the prefabs AssignCharacter picks for the drawn number: one held object,
    /// eight character variants and eight unicycles. They keep their values between calls.
    /// </summary>
    private GameObject charSelection1;
    private GameObject charSelection2;
    private GameObject charSelection3;
    private GameObject charSelection4;
    private GameObject charSelection5;
    private GameObject charSelection6;
    private GameObject charSelection7;
    private GameObject charSelection8;
    private GameObject uniSelection1;
    private GameObject uniSelection2;
    private GameObject uniSelection3;
    private GameObject uniSelection4;
    private GameObject uniSelection5;
    private GameObject uniSelection6;
    private GameObject uniSelection7;
    private GameObject uniSelection8;

    /// <summary>
    /// Live instances spawned by AssignCharacter. Reload destroys the three pins and the eight
    /// characters before reopening the machine.
    /// </summary>
    private GameObject pin1;
    private GameObject pin2;
    private GameObject pin3;
    private GameObject char1;
    private GameObject char2;
    private GameObject char3;
    private GameObject char4;
    private GameObject char5;
    private GameObject char6;
    private GameObject char7;
    private GameObject char8;
    private GameObject unicycle1;
    private GameObject unicycle2;
    private GameObject unicycle3;
    private GameObject unicycle4;
    private GameObject unicycle5;
    private GameObject unicycle6;
    private GameObject unicycle7;
    private GameObject unicycle8;

    private bool alreadyUnlocked = false;

    ////////// CHARACTER AUDIO
    public AudioClip cowClip;
    /// <summary>
    /// Voice clips, one per character case. AssignCharacter copies the chosen clip into the
    /// controller's AudioSource, and the coroutine plays it after the reveal.
    /// </summary>
    public AudioClip pigClip;
    public AudioClip trexClip;
    public AudioClip kylethellamaClip;
    public AudioClip squirrelClip;
    public AudioClip robberClip;
    public AudioClip armyDudeClip;
    public AudioClip cavemanClip;
    public AudioClip mimeClip;
    public AudioClip mountainManClip;
    public AudioClip yetiClip;
    public AudioClip ninjaClip;
    public AudioClip golferClip;
    public AudioClip chickenClip;
    public AudioClip cookClip;
    public AudioClip genghisClip;
    public AudioClip babyClip;
    public AudioClip footballerClip;
    public AudioClip unicornClip;
    public AudioClip alienClip;
    public AudioClip dogClip;
    public AudioClip luchadorClip;
    public AudioClip magicianClip;
    public AudioClip clownClip;
    public AudioClip creepyClownClip;
    public AudioClip botClip;
    public AudioClip ratClip;
    public AudioClip constructionClip;
    public AudioClip detectiveClip;
    public AudioClip penguinClip;
    public AudioClip discoClip;
    public AudioClip wolfClip;
    public AudioClip yesManClip;
    public AudioClip wizardClip;
    public AudioClip samuraiClip;
    public AudioClip pingpongClip;
    public AudioClip elvisClip;
    public AudioClip hockeyClip;
    public AudioClip sheepClip;
    public AudioClip robinhoodClip;
    public AudioClip soccerClip;
    public AudioClip coyoteClip;
    public AudioClip judgeClip;
    public AudioClip dentistClip;
    public AudioClip basketballClip;
    public AudioClip eskimoClip;
    public AudioClip hipsterClip;
    public AudioClip tennisClip;
    public AudioClip plumberClip;
    public AudioClip lifeguardClip;
    public AudioClip ukuleleClip;
    public AudioClip fuggetaboutitClip;
    public AudioClip surferClip;
    public AudioClip snorkClip;
    public AudioClip tricerClip;
    public AudioClip sombreroClip;
    public AudioClip monkeyClip;
    public AudioClip saberClip;
    public AudioClip abeClip;
    public AudioClip libClip;
    public AudioClip napClip;
    public AudioClip mammothClip;
    public AudioClip pugWClip;
    public AudioClip horseClip;

    /// <summary>
    /// The two listeners are swapped together: opening enables the machine camera's listener and
    /// disables the player's, and closing does the reverse, so one listener stays enabled.
    /// </summary>
    public AudioListener playerAudioListener;
    public AudioListener prizeMachineCamAudioListener;
    /// <summary>
    /// Position used for every PlayClipAtPoint call in the sequence, so all machine sounds play at
    /// the camera.
    /// </summary>
    public Transform prizeMachineCamTransform;

    /// <summary>
    /// Fetched from this GameObject in OnEnable. AssignCharacter writes its clip, so OnEnable must
    /// have run before any prize is assigned.
    /// </summary>
    private AudioSource unlockedPlayerAudioSource;

    /// <summary>
    /// Notified through PrizeMachineDuplicate when the draw lands on a character that is already
    /// unlocked.
    /// </summary>
    public Loader loaderRef;
    /// <summary>
    /// Refreshed with the clamped coin total right after the cost is taken.
    /// </summary>
    public CoinText coinTextRef;

    /// <summary>
    /// Parents for the three copies of the chosen held object.
    /// </summary>
    public GameObject pin1Placeholder, pin2Placeholder, pin3Placeholder;

    /// <summary>
    /// Parents for the eight unicycle copies, paired by number with the eight character
    /// placeholders.
    /// </summary>
    public GameObject uni1Placeholder, uni2Placeholder, uni3Placeholder, uni4Placeholder,
    uni5Placeholder, uni6Placeholder, uni7Placeholder, uni8Placeholder;

    /// <summary>
    /// Every case in AssignCharacter assigns uniPrefab1 to uniPrefab8 in order, so the unicycles
    /// spawned do not depend on the character drawn.
    /// </summary>
    public GameObject uniPrefab1, uniPrefab2, uniPrefab3, uniPrefab4,
    uniPrefab5, uniPrefab6, uniPrefab7, uniPrefab8;

    /// <summary>
    /// Held-object prefabs. AssignCharacter picks one per character, and that prefab is spawned
    /// three times.
    /// </summary>
    public GameObject bowlingPinPrefab, saiSwordPrefab, sawPrefab, axePrefab, moneybagPrefab, tabletPrefab, acornPrefab,
    scissorsPrefab, armyGunPrefab, cavemanClubPrefab, mimeJugglingObjectPrefab, beaverHatPrefab, snowConePrefab,
    golfClubPrefab, eggPrefab, panPrefab, baseballBatPrefab, bottlePrefab, footballPrefab, rainbowPrefab,
    alienGunPrefab, bonePrefab, tacoPrefab, rabbitPrefab, redBallPrefab, lightSwordPrefab, cheesePrefab,
    hammerPrefab, magnifyingGlassPrefab, fishPrefab, discoBallPrefab, drumstickPrefab, wandPrefab, samuraiSwordPrefab,
    pingpongPaddlePrefab, microphonePrefab, hockeyStickPrefab, scissorsSheepPrefab, arrowPrefab, soccerBallPrefab,
    catPrefab, gavelPrefab, toothbrushPrefab, basketballPrefab, snowBallPrefab, hipsterCoffeePrefab, tennisRacketPrefab,
    plungerPrefab, lifeguardFloatPrefab, ukulelePrefab, dumbbellPrefab, trophyPrefab, speargunPrefab, pickPrefab,
    maracaPrefab, bananaPrefab, spearPrefab, flagPrefab, bookPrefab, daggerPrefab, macePrefab, pugTreatPrefab, paintbrushPrefab;

    /// <summary>
    /// Parents for the eight character copies; charSelection1 to charSelection8 are spawned into
    /// them in order.
    /// </summary>
    public GameObject charPlaceholder1, charPlaceholder2, charPlaceholder3, charPlaceholder4,
    charPlaceholder5, charPlaceholder6, charPlaceholder7, charPlaceholder8;

    /// <summary>
    /// Eight prefab variants per character, matched by index to charPlaceholder1 to
    /// charPlaceholder8 when spawned.
    /// </summary>
    public GameObject Cow1Prefab, Cow2Prefab, Cow3Prefab, Cow4Prefab, Cow5Prefab, Cow6Prefab, Cow7Prefab, Cow8Prefab;
    public GameObject trex1Prefab, trex2Prefab, trex3Prefab, trex4Prefab, trex5Prefab, trex6Prefab, trex7Prefab, trex8Prefab;
    public GameObject kylethellama1Prefab, kylethellama2Prefab, kylethellama3Prefab, kylethellama4Prefab, kylethellama5Prefab, kylethellama6Prefab, kylethellama7Prefab, kylethellama8Prefab;
    public GameObject squirrel1Prefab, squirrel2Prefab, squirrel3Prefab, squirrel4Prefab, squirrel5Prefab, squirrel6Prefab, squirrel7Prefab, squirrel8Prefab;
    public GameObject robber1Prefab, robber2Prefab, robber3Prefab, robber4Prefab, robber5Prefab, robber6Prefab, robber7Prefab, robber8Prefab;
    public GameObject armyDude1Prefab, armyDude2Prefab, armyDude3Prefab, armyDude4Prefab, armyDude5Prefab, armyDude6Prefab, armyDude7Prefab, armyDude8Prefab;
    public GameObject caveman1Prefab, caveman2Prefab, caveman3Prefab, caveman4Prefab, caveman5Prefab, caveman6Prefab, caveman7Prefab, caveman8Prefab;
    public GameObject mimePrefab1, mimePrefab2, mimePrefab3, mimePrefab4, mimePrefab5, mimePrefab6, mimePrefab7, mimePrefab8;
    public GameObject mountainManPrefab1, mountainManPrefab2, mountainManPrefab3, mountainManPrefab4, mountainManPrefab5, mountainManPrefab6, mountainManPrefab7, mountainManPrefab8;
    public GameObject yetiPrefab1, yetiPrefab2, yetiPrefab3, yetiPrefab4, yetiPrefab5, yetiPrefab6, yetiPrefab7, yetiPrefab8;
    public GameObject ninjaPrefab1, ninjaPrefab2, ninjaPrefab3, ninjaPrefab4, ninjaPrefab5, ninjaPrefab6, ninjaPrefab7, ninjaPrefab8;
    public GameObject golferPrefab1, golferPrefab2, golferPrefab3, golferPrefab4, golferPrefab5, golferPrefab6, golferPrefab7, golferPrefab8;
    public GameObject chickenPrefab1, chickenPrefab2, chickenPrefab3, chickenPrefab4, chickenPrefab5, chickenPrefab6, chickenPrefab7, chickenPrefab8;
    public GameObject cookPrefab1, cookPrefab2, cookPrefab3, cookPrefab4, cookPrefab5, cookPrefab6, cookPrefab7, cookPrefab8;
    public GameObject genghisPrefab1, genghisPrefab2, genghisPrefab3, genghisPrefab4, genghisPrefab5, genghisPrefab6, genghisPrefab7, genghisPrefab8;
    public GameObject babyPrefab1, babyPrefab2, babyPrefab3, babyPrefab4, babyPrefab5, babyPrefab6, babyPrefab7, babyPrefab8;
    public GameObject footballerPrefab1, footballerPrefab2, footballerPrefab3, footballerPrefab4, footballerPrefab5, footballerPrefab6, footballerPrefab7, footballerPrefab8;
    public GameObject unicornPrefab1, unicornPrefab2, unicornPrefab3, unicornPrefab4, unicornPrefab5, unicornPrefab6, unicornPrefab7, unicornPrefab8;
    public GameObject alienPrefab1, alienPrefab2, alienPrefab3, alienPrefab4, alienPrefab5, alienPrefab6, alienPrefab7, alienPrefab8;
    public GameObject dogPrefab1, dogPrefab2, dogPrefab3, dogPrefab4, dogPrefab5, dogPrefab6, dogPrefab7, dogPrefab8;
    public GameObject luchadorPrefab1, luchadorPrefab2, luchadorPrefab3, luchadorPrefab4, luchadorPrefab5, luchadorPrefab6, luchadorPrefab7, luchadorPrefab8;
    public GameObject magicianPrefab1, magicianPrefab2, magicianPrefab3, magicianPrefab4, magicianPrefab5, magicianPrefab6, magicianPrefab7, magicianPrefab8;
    public GameObject clownPrefab1, clownPrefab2, clownPrefab3, clownPrefab4, clownPrefab5, clownPrefab6, clownPrefab7, clownPrefab8;
    public GameObject creepyClownPrefab1, creepyClownPrefab2, creepyClownPrefab3, creepyClownPrefab4, creepyClownPrefab5, creepyClownPrefab6, creepyClownPrefab7, creepyClownPrefab8;
    public GameObject botPrefab1, botPrefab2, botPrefab3, botPrefab4, botPrefab5, botPrefab6, botPrefab7, botPrefab8;
    public GameObject ratPrefab1, ratPrefab2, ratPrefab3, ratPrefab4, ratPrefab5, ratPrefab6, ratPrefab7, ratPrefab8;
    public GameObject constructionPrefab1, constructionPrefab2, constructionPrefab3, constructionPrefab4, constructionPrefab5, constructionPrefab6, constructionPrefab7, constructionPrefab8;
    public GameObject detectivePrefab1, detectivePrefab2, detectivePrefab3, detectivePrefab4, detectivePrefab5, detectivePrefab6, detectivePrefab7, detectivePrefab8;
    public GameObject penguinPrefab1, penguinPrefab2, penguinPrefab3, penguinPrefab4, penguinPrefab5, penguinPrefab6, penguinPrefab7, penguinPrefab8;
    public GameObject discoPrefab1, discoPrefab2, discoPrefab3, discoPrefab4, discoPrefab5, discoPrefab6, discoPrefab7, discoPrefab8;
    public GameObject wolfPrefab1, wolfPrefab2, wolfPrefab3, wolfPrefab4, wolfPrefab5, wolfPrefab6, wolfPrefab7, wolfPrefab8;
    public GameObject yesmanPrefab1, yesmanPrefab2, yesmanPrefab3, yesmanPrefab4, yesmanPrefab5, yesmanPrefab6, yesmanPrefab7, yesmanPrefab8;
    public GameObject wizardPrefab1, wizardPrefab2, wizardPrefab3, wizardPrefab4, wizardPrefab5, wizardPrefab6, wizardPrefab7, wizardPrefab8;
    public GameObject samuraiPrefab1, samuraiPrefab2, samuraiPrefab3, samuraiPrefab4, samuraiPrefab5, samuraiPrefab6, samuraiPrefab7, samuraiPrefab8;
    public GameObject pingpongPrefab1, pingpongPrefab2, pingpongPrefab3, pingpongPrefab4, pingpongPrefab5, pingpongPrefab6, pingpongPrefab7, pingpongPrefab8;
    public GameObject elvisPrefab1, elvisPrefab2, elvisPrefab3, elvisPrefab4, elvisPrefab5, elvisPrefab6, elvisPrefab7, elvisPrefab8;
    public GameObject hockeyPrefab1, hockeyPrefab2, hockeyPrefab3, hockeyPrefab4, hockeyPrefab5, hockeyPrefab6, hockeyPrefab7, hockeyPrefab8;
    public GameObject sheepPrefab1, sheepPrefab2, sheepPrefab3, sheepPrefab4, sheepPrefab5, sheepPrefab6, sheepPrefab7, sheepPrefab8;
    public GameObject robinhoodPrefab1, robinhoodPrefab2, robinhoodPrefab3, robinhoodPrefab4, robinhoodPrefab5, robinhoodPrefab6, robinhoodPrefab7, robinhoodPrefab8;
    public GameObject soccerPrefab1, soccerPrefab2, soccerPrefab3, soccerPrefab4, soccerPrefab5, soccerPrefab6, soccerPrefab7, soccerPrefab8;
    public GameObject coyotePrefab1, coyotePrefab2, coyotePrefab3, coyotePrefab4, coyotePrefab5, coyotePrefab6, coyotePrefab7, coyotePrefab8;
    public GameObject judgePrefab1, judgePrefab2, judgePrefab3, judgePrefab4, judgePrefab5, judgePrefab6, judgePrefab7, judgePrefab8;
    public GameObject dentistPrefab1, dentistPrefab2, dentistPrefab3, dentistPrefab4, dentistPrefab5, dentistPrefab6, dentistPrefab7, dentistPrefab8;
    public GameObject basketballPrefab1, basketballPrefab2, basketballPrefab3, basketballPrefab4, basketballPrefab5, basketballPrefab6, basketballPrefab7, basketballPrefab8;
    public GameObject eskimoPrefab1, eskimoPrefab2, eskimoPrefab3, eskimoPrefab4, eskimoPrefab5, eskimoPrefab6, eskimoPrefab7, eskimoPrefab8;
    public GameObject hipsterPrefab1, hipsterPrefab2, hipsterPrefab3, hipsterPrefab4, hipsterPrefab5, hipsterPrefab6, hipsterPrefab7, hipsterPrefab8;
    public GameObject tennisPrefab1, tennisPrefab2, tennisPrefab3, tennisPrefab4, tennisPrefab5, tennisPrefab6, tennisPrefab7, tennisPrefab8;
    public GameObject plumberPrefab1, plumberPrefab2, plumberPrefab3, plumberPrefab4, plumberPrefab5, plumberPrefab6, plumberPrefab7, plumberPrefab8;
    public GameObject lifeguardPrefab1, lifeguardPrefab2, lifeguardPrefab3, lifeguardPrefab4, lifeguardPrefab5, lifeguardPrefab6, lifeguardPrefab7, lifeguardPrefab8;
    public GameObject konaPrefab1, konaPrefab2, konaPrefab3, konaPrefab4, konaPrefab5, konaPrefab6, konaPrefab7, konaPrefab8;
    public GameObject musclesPrefab1, musclesPrefab2, musclesPrefab3, musclesPrefab4, musclesPrefab5, musclesPrefab6, musclesPrefab7, musclesPrefab8;
    public GameObject surferPrefab1, surferPrefab2, surferPrefab3, surferPrefab4, surferPrefab5, surferPrefab6, surferPrefab7, surferPrefab8;
    public GameObject snorkPrefab1, snorkPrefab2, snorkPrefab3, snorkPrefab4, snorkPrefab5, snorkPrefab6, snorkPrefab7, snorkPrefab8;
    public GameObject tricerPrefab1, tricerPrefab2, tricerPrefab3, tricerPrefab4, tricerPrefab5, tricerPrefab6, tricerPrefab7, tricerPrefab8;
    public GameObject sombreroPrefab1, sombreroPrefab2, sombreroPrefab3, sombreroPrefab4, sombreroPrefab5, sombreroPrefab6, sombreroPrefab7, sombreroPrefab8;
    public GameObject monkeyPrefab1, monkeyPrefab2, monkeyPrefab3, monkeyPrefab4, monkeyPrefab5, monkeyPrefab6, monkeyPrefab7, monkeyPrefab8;
    public GameObject saberPrefab1, saberPrefab2, saberPrefab3, saberPrefab4, saberPrefab5, saberPrefab6, saberPrefab7, saberPrefab8;
    public GameObject abePrefab1, abePrefab2, abePrefab3, abePrefab4, abePrefab5, abePrefab6, abePrefab7, abePrefab8;
    public GameObject libPrefab1, libPrefab2, libPrefab3, libPrefab4, libPrefab5, libPrefab6, libPrefab7, libPrefab8;
    public GameObject napPrefab1, napPrefab2, napPrefab3, napPrefab4, napPrefab5, napPrefab6, napPrefab7, napPrefab8;
    public GameObject mammothPrefab1, mammothPrefab2, mammothPrefab3, mammothPrefab4, mammothPrefab5, mammothPrefab6, mammothPrefab7, mammothPrefab8;
    public GameObject pugWPrefab1, pugWPrefab2, pugWPrefab3, pugWPrefab4, pugWPrefab5, pugWPrefab6, pugWPrefab7, pugWPrefab8;
    public GameObject horsePrefab1, horsePrefab2, horsePrefab3, horsePrefab4, horsePrefab5, horsePrefab6, horsePrefab7, horsePrefab8;

    /// <summary>
    /// Exclusive upper bound for the draw, copied from
    /// ScrollRectSnapController_CharSelect.buttonArrayLength on each cash-in.
    /// </summary>
    private int topEndOfRandomRange;
    /// <summary>
    /// Drawn in CashInButtonPress and read again about 8.2 s later, when the coroutine unlocks and
    /// assigns the prize. It must not change between those two points.
    /// </summary>
    private int randomCharacterNumber;

    //////////

    public void PrizeMachineButtonPress()
    {
        // Entry point from the main menu. It hides the menu's machine button, forces the time
        // scale to 1 and schedules the real opening 0.2 s later. Invoke waits in scaled time, so
        // if the game is at timeScale 0 when the button is pressed, setting the scale first is
        // what lets the delayed call run. Reload also reopens the machine through this method.
        prizeMachineButton.SetActive(false); //turn off main menu prize machine button
        Time.timeScale = 1.0f;

        // Invoke finds the method by its name string, so renaming PrizeMachineButtonPressAndPause
        // means updating this string too.
        Invoke("PrizeMachineButtonPressAndPause", 0.2f);


    }

    /// <summary>
    /// Switches from the game view to the machine view. It sets the static open flag, saves coins,
    /// swaps cameras, canvases, buttons and score texts, resets the gift row, spawns a fresh
    /// machine set and moves the active audio listener. The row reset puts the panel at
    /// previousGiftSelection × -90 local x, so the default 11 gives -990 before Update starts
    /// lerping it.
    /// </summary>
    private void PrizeMachineButtonPressAndPause()
    {
        // Set first, so Update starts wrapping and snapping the gift row on the next frame.
        prizeMachineOpen = true;

        // Runs before CashInButtonPress can spend anything, so the stored total at this point is
        // the amount before the spin.
        CoinStuff.CoinStuffSave(); //update saved coins from main menu

        prizeMachine.SetActive(true); //turn on prize machine panel
        // The machine camera is enabled before the main camera is disabled, in the same frame, so
        // no frame renders without a camera.
        prizeMachineCamera.gameObject.SetActive(true); //turn on prize machine camera
        mainCamera.gameObject.SetActive(false); //turn off main camera
        canvasWorldSpace.SetActive(true); //turn on canvas world space
        // The machine background replaces the character-select background, which stays off until
        // some other screen turns it back on.
        prizeMachineBackgroundImage.SetActive(true);
        charSelectBackgroundImage.SetActive(false);
        charSelectCanvas.SetActive(true); //turn on canvas gameobject
        charSelectCanvas.GetComponent<GraphicRaycaster>().enabled = true; //activate raycaster
        // Character selection and its play button are hidden while the machine is up, even though
        // their canvas is turned on just above.
        charSelect.SetActive(false);
        charSelectPlayButton.SetActive(false);
        canvasLoadingCanvas.SetActive(false);
        restartButton.SetActive(false);
        canvasOverlayPMButton.SetActive(true);
        canvasOverlayPMButton.GetComponent<GraphicRaycaster>().enabled = true; //activate raycaster
        // Cash-in and close are the two controls offered while the machine waits.
        // CashInButtonPress hides both again.
        cashInCoinsButton.SetActive(true);
        closePrizeMachineButton.SetActive(true);
        // The score texts, screenshot button and game-over panel are hidden here;
        // ClosePrizeMachineButtonPress shows them again.
        scoreText.SetActive(false);
        scoreText1.SetActive(false);
        bestScoreText.SetActive(false);
        bestScoreText1.SetActive(false);
        screenshotButton.SetActive(false);
        gameOverPanel.SetActive(false);

        //Snap scrollbar back to default position.
        scrollPanel1.localPosition = new Vector2(previousGiftSelection * -90, scrollPanel1.localPosition.y);

        // Each opening spawns a fresh set of machine objects and overwrites the previous handles.
        // The earlier set must already be destroyed, as the end of the coroutine and
        // ClosePrizeMachineButtonPress do.
        InstantiatePrizeMachine();

        // Both listener changes happen in the same frame, so audio is never routed through two
        // enabled listeners.
        prizeMachineCamAudioListener.enabled = true;
        playerAudioListener.enabled = false;

    }
    



    /// <summary>
    /// Spends the cost and starts the reveal. It hides cash-in and close, draws a character number,
    /// sets the result text, subtracts GameOverPanelController.coinsForPrizeMachine and starts the
    /// coroutine. The unlock and the character save are written later by the coroutine, not here.
    /// </summary>
    public void CashInButtonPress()
    {

        // Hiding both buttons blocks a second cash-in or an early close while the coroutine is
        // still running.
        cashInCoinsButton.SetActive(false);
        closePrizeMachineButton.SetActive(false);


        //Find a random character. Re-generate if the number is excluded.
        topEndOfRandomRange = ScrollRectSnapController_CharSelect.buttonArrayLength; //How many possible characters can be unlocked
        // Random.Range with int arguments excludes its max, so draws fall from 2 to
        // topEndOfRandomRange - 1, and the loop redraws while the value is in the listed set.
        // Example with a buttonArrayLength of 88: a draw of 53 is rejected and drawn again, a draw
        // of 66 is kept. The range must contain at least one value outside the list, or the loop
        // never exits.
        do
        {
            // The minimum of 2 is itself in the excluded list, so the smallest number ever kept is
            // 3, the first case in AssignCharacter.
            randomCharacterNumber = Random.Range(2, topEndOfRandomRange);
        } while (randomCharacterNumber == 2 ||
                 randomCharacterNumber == 11 ||
                 randomCharacterNumber == 28 ||
                 randomCharacterNumber == 51 ||
                 randomCharacterNumber == 52 ||
                 randomCharacterNumber == 53 ||
                 randomCharacterNumber == 54 ||
                 randomCharacterNumber == 55 ||
                 randomCharacterNumber == 56 ||
                 randomCharacterNumber == 57 ||
                 randomCharacterNumber == 58 ||
                 randomCharacterNumber == 59 ||
                 randomCharacterNumber == 60 ||
                 randomCharacterNumber == 61 ||
                 randomCharacterNumber == 62 ||
                 randomCharacterNumber == 63 ||
                 randomCharacterNumber == 64 ||
                 randomCharacterNumber == 65 ||
                 randomCharacterNumber == 70 ||
                 randomCharacterNumber == 71 ||
                 randomCharacterNumber == 72 ||
                 randomCharacterNumber == 73 ||
                 randomCharacterNumber == 74 ||
                 randomCharacterNumber == 75 ||
                 randomCharacterNumber == 76 ); //Excludes certain numbers

        // A value of 1 marks a character already unlocked. lockedArray must cover every index
        // below buttonArrayLength. This check runs before the coroutine writes 1 at the same
        // index, so a first win reads "New!".
        if (ScrollRectSnapController_CharSelect.lockedArray[randomCharacterNumber] == 1) //Check if duplicate
        {
            prizeMachineTryAgainOrNewText.text = "Try Again"; //Change text
            // A duplicate still goes through the full sequence, and the coroutine still writes the
            // unlock and makes it the current selection. This call is the extra handling for the
            // duplicate case.
            loaderRef.PrizeMachineDuplicate();
        }
        else
        {
            prizeMachineTryAgainOrNewText.text = "New!"; //Change text
        }
        //Take the coins away.
        CoinStuff.coinCount -= GameOverPanelController.coinsForPrizeMachine;

        // Ensure you have not gone below zero - game shouldn't allow anyway, but just in case.
        if (CoinStuff.coinCount < 0)
        {
            // Clamp example: 30 coins and a cost of 50 give -20, which is stored as 0.
            CoinStuff.coinCount = 0;
        }

        // Refreshes only the display. The coin total is saved later in the coroutine through
        // CoinStuffSave.
        coinTextRef.CoinTextUpdate(CoinStuff.coinCount);

        // Started by name so that Update's StopCoroutine("prizeMachineAnimation") can find it; the
        // string form of StopCoroutine only matches coroutines started with the same string.
        StartCoroutine("prizeMachineAnimation");

    }

    /// <summary>
    /// Runs another spin after a finished one. It clears the result UI and the finished flag,
    /// destroys the held objects and characters AssignCharacter spawned, then calls
    /// PrizeMachineButtonPress to reopen with a fresh machine set. The coroutine offers this button
    /// only when coins still cover the cost.
    /// </summary>
    public void ReloadPrizeMachineButtonPress()
    {

        reloadPrizeMachineButton.SetActive(false); //Take prize machine button away.
        // Cleared so Update stops calling StopCoroutine, which would otherwise cancel the next
        // sequence as soon as it started.
        ranPrizeMachineAnimation = false;
        prizeCharacter.SetActive(false);
        prizeMachineNameText.gameObject.SetActive(false);
        prizeMachineTryAgainOrNewText.gameObject.SetActive(false);

        //Destory the prefab
        Object.Destroy(pin1);
        // Object.Destroy takes effect at the end of the frame. These fields keep pointing at the
        // destroyed objects until AssignCharacter assigns new instances.
        Object.Destroy(pin2);
        Object.Destroy(pin3);
        Object.Destroy(char1);
        Object.Destroy(char2);
        Object.Destroy(char3);
        Object.Destroy(char4);
        Object.Destroy(char5);
        Object.Destroy(char6);
        Object.Destroy(char7);
        Object.Destroy(char8);

        //Start the machine up again.
        PrizeMachineButtonPress();

    }

    /// <summary>
    /// Maps a character number to a held-object prefab, a voice clip, eight character variants, the
    /// shared unicycles, the display name and two static selection values. It records the number
    /// with SerializeCharacterStuffSave and spawns three held objects, eight unicycles and eight
    /// characters into their placeholders. Every handled case sets characterStatic and
    /// jugglingObjectsStatic to i. A number with no case falls to default, which changes nothing,
    /// so the spawn code reuses the previous call's prefabs; on a first call those fields are null,
    /// and Instantiate would throw.
    /// </summary>
    public void AssignCharacter(int i)
    {

        // Handled numbers are 3–27, 29–50, 66–69 and 77–87. The draw in CashInButtonPress never
        // returns 11, 28, 51–65 or 70–76, so of the handled numbers only case 11 cannot come from
        // the draw.
        switch (i)
        {
            // Every case below follows the same layout: held object, clip, eight character
            // variants, the same eight unicycles, the two statics and the name text. Adding a
            // character means a new case here, matching prefab and clip fields, and keeping its
            // number out of the exclusion list in CashInButtonPress.
            case 3:
                pinSelection = axePrefab;
                unlockedPlayerAudioSource.clip = trexClip;
                charSelection1 = trex1Prefab;
                charSelection2 = trex2Prefab;
                charSelection3 = trex3Prefab;
                charSelection4 = trex4Prefab;
                charSelection5 = trex5Prefab;
                charSelection6 = trex6Prefab;
                charSelection7 = trex7Prefab;
                charSelection8 = trex8Prefab;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                // Both statics get the same number; the trailing comments show they are read for
                // scoring elsewhere.
                ScrollRectSnapController_CharSelect.characterStatic = 3; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 3; //Used for scoring #2
                prizeMachineNameText.text = "Rex";
                break;
            case 4:
                pinSelection = scissorsPrefab;
                unlockedPlayerAudioSource.clip = kylethellamaClip;
                charSelection1 = kylethellama1Prefab;
                charSelection2 = kylethellama2Prefab;
                charSelection3 = kylethellama3Prefab;
                charSelection4 = kylethellama4Prefab;
                charSelection5 = kylethellama5Prefab;
                charSelection6 = kylethellama6Prefab;
                charSelection7 = kylethellama7Prefab;
                charSelection8 = kylethellama8Prefab;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 4; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 4; //Used for scoring #2
                prizeMachineNameText.text = "Kyle the Llama";
                break;
            case 5:
                pinSelection = acornPrefab;
                unlockedPlayerAudioSource.clip = squirrelClip;
                charSelection1 = squirrel1Prefab;
                charSelection2 = squirrel2Prefab;
                charSelection3 = squirrel3Prefab;
                charSelection4 = squirrel4Prefab;
                charSelection5 = squirrel5Prefab;
                charSelection6 = squirrel6Prefab;
                charSelection7 = squirrel7Prefab;
                charSelection8 = squirrel8Prefab;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 5; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 5; //Used for scoring #2
                prizeMachineNameText.text = "Nut job";
                break;
            case 6:
                pinSelection = moneybagPrefab;
                unlockedPlayerAudioSource.clip = robberClip;
                charSelection1 = robber1Prefab;
                charSelection2 = robber2Prefab;
                charSelection3 = robber3Prefab;
                charSelection4 = robber4Prefab;
                charSelection5 = robber5Prefab;
                charSelection6 = robber6Prefab;
                charSelection7 = robber7Prefab;
                charSelection8 = robber8Prefab;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 6; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 6; //Used for scoring #2
                prizeMachineNameText.text = "Robbert";
                break;
            case 7:
                pinSelection = armyGunPrefab;
                unlockedPlayerAudioSource.clip = armyDudeClip;
                charSelection1 = armyDude1Prefab;
                charSelection2 = armyDude2Prefab;
                charSelection3 = armyDude3Prefab;
                charSelection4 = armyDude4Prefab;
                charSelection5 = armyDude5Prefab;
                charSelection6 = armyDude6Prefab;
                charSelection7 = armyDude7Prefab;
                charSelection8 = armyDude8Prefab;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 7; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 7; //Used for scoring #2
                prizeMachineNameText.text = "Sergeant";
                break;
            case 8:
                pinSelection = cavemanClubPrefab;
                unlockedPlayerAudioSource.clip = cavemanClip;
                charSelection1 = caveman1Prefab;
                charSelection2 = caveman2Prefab;
                charSelection3 = caveman3Prefab;
                charSelection4 = caveman4Prefab;
                charSelection5 = caveman5Prefab;
                charSelection6 = caveman6Prefab;
                charSelection7 = caveman7Prefab;
                charSelection8 = caveman8Prefab;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 8; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 8; //Used for scoring #2
                prizeMachineNameText.text = "Caveman";
                break;
            case 9:
                pinSelection = mimeJugglingObjectPrefab;
                unlockedPlayerAudioSource.clip = mimeClip;
                charSelection1 = mimePrefab1;
                charSelection2 = mimePrefab2;
                charSelection3 = mimePrefab3;
                charSelection4 = mimePrefab4;
                charSelection5 = mimePrefab5;
                charSelection6 = mimePrefab6;
                charSelection7 = mimePrefab7;
                charSelection8 = mimePrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 9; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 9; //Used for scoring #2
                prizeMachineNameText.text = "Mime";
                break;
            case 10:
                pinSelection = beaverHatPrefab;
                unlockedPlayerAudioSource.clip = mountainManClip;
                charSelection1 = mountainManPrefab1;
                charSelection2 = mountainManPrefab2;
                charSelection3 = mountainManPrefab3;
                charSelection4 = mountainManPrefab4;
                charSelection5 = mountainManPrefab5;
                charSelection6 = mountainManPrefab6;
                charSelection7 = mountainManPrefab7;
                charSelection8 = mountainManPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 10; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 10; //Used for scoring #2
                prizeMachineNameText.text = "Mountain Man";
                break;
            // Case 11 is complete, but CashInButtonPress rejects 11, so only a direct caller
            // passing 11 reaches it.
            case 11:
                pinSelection = snowConePrefab;
                unlockedPlayerAudioSource.clip = yetiClip;
                charSelection1 = yetiPrefab1;
                charSelection2 = yetiPrefab2;
                charSelection3 = yetiPrefab3;
                charSelection4 = yetiPrefab4;
                charSelection5 = yetiPrefab5;
                charSelection6 = yetiPrefab6;
                charSelection7 = yetiPrefab7;
                charSelection8 = yetiPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 11; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 11; //Used for scoring #2
                prizeMachineNameText.text = "Snowcones";
                break;
            case 12:
                pinSelection = saiSwordPrefab;
                unlockedPlayerAudioSource.clip = ninjaClip;
                charSelection1 = ninjaPrefab1;
                charSelection2 = ninjaPrefab2;
                charSelection3 = ninjaPrefab3;
                charSelection4 = ninjaPrefab4;
                charSelection5 = ninjaPrefab5;
                charSelection6 = ninjaPrefab6;
                charSelection7 = ninjaPrefab7;
                charSelection8 = ninjaPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 12; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 12; //Used for scoring #2
                prizeMachineNameText.text = "Ninja";
                break;
            case 13:
                pinSelection = golfClubPrefab;
                unlockedPlayerAudioSource.clip = golferClip;
                charSelection1 = golferPrefab1;
                charSelection2 = golferPrefab2;
                charSelection3 = golferPrefab3;
                charSelection4 = golferPrefab4;
                charSelection5 = golferPrefab5;
                charSelection6 = golferPrefab6;
                charSelection7 = golferPrefab7;
                charSelection8 = golferPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 13; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 13; //Used for scoring #2
                prizeMachineNameText.text = "Golfer";
                break;
            case 14:
                pinSelection = eggPrefab;
                unlockedPlayerAudioSource.clip = chickenClip;
                charSelection1 = chickenPrefab1;
                charSelection2 = chickenPrefab2;
                charSelection3 = chickenPrefab3;
                charSelection4 = chickenPrefab4;
                charSelection5 = chickenPrefab5;
                charSelection6 = chickenPrefab6;
                charSelection7 = chickenPrefab7;
                charSelection8 = chickenPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 14; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 14; //Used for scoring #2
                prizeMachineNameText.text = "Chicken";
                break;
            case 15:
                pinSelection = panPrefab;
                unlockedPlayerAudioSource.clip = cookClip;
                charSelection1 = cookPrefab1;
                charSelection2 = cookPrefab2;
                charSelection3 = cookPrefab3;
                charSelection4 = cookPrefab4;
                charSelection5 = cookPrefab5;
                charSelection6 = cookPrefab6;
                charSelection7 = cookPrefab7;
                charSelection8 = cookPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 15; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 15; //Used for scoring #2
                prizeMachineNameText.text = "Le Chef";
                break;
            case 16:
                pinSelection = baseballBatPrefab;
                unlockedPlayerAudioSource.clip = genghisClip;
                charSelection1 = genghisPrefab1;
                charSelection2 = genghisPrefab2;
                charSelection3 = genghisPrefab3;
                charSelection4 = genghisPrefab4;
                charSelection5 = genghisPrefab5;
                charSelection6 = genghisPrefab6;
                charSelection7 = genghisPrefab7;
                charSelection8 = genghisPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 16; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 16; //Used for scoring #2
                prizeMachineNameText.text = "Genghis Khan";
                break;
            case 17:
                pinSelection = bottlePrefab;
                unlockedPlayerAudioSource.clip = babyClip;
                charSelection1 = babyPrefab1;
                charSelection2 = babyPrefab2;
                charSelection3 = babyPrefab3;
                charSelection4 = babyPrefab4;
                charSelection5 = babyPrefab5;
                charSelection6 = babyPrefab6;
                charSelection7 = babyPrefab7;
                charSelection8 = babyPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 17; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 17; //Used for scoring #2
                prizeMachineNameText.text = "Destructive Baby";
                break;
            case 18:
                pinSelection = footballPrefab;
                unlockedPlayerAudioSource.clip = footballerClip;
                charSelection1 = footballerPrefab1;
                charSelection2 = footballerPrefab2;
                charSelection3 = footballerPrefab3;
                charSelection4 = footballerPrefab4;
                charSelection5 = footballerPrefab5;
                charSelection6 = footballerPrefab6;
                charSelection7 = footballerPrefab7;
                charSelection8 = footballerPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 18; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 18; //Used for scoring #2
                prizeMachineNameText.text = "Footballer";
                break;
            case 19:
                pinSelection = rainbowPrefab;
                unlockedPlayerAudioSource.clip = unicornClip;
                charSelection1 = unicornPrefab1;
                charSelection2 = unicornPrefab2;
                charSelection3 = unicornPrefab3;
                charSelection4 = unicornPrefab4;
                charSelection5 = unicornPrefab5;
                charSelection6 = unicornPrefab6;
                charSelection7 = unicornPrefab7;
                charSelection8 = unicornPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 19; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 19; //Used for scoring #2
                prizeMachineNameText.text = "Mr. Rainbow";
                break;
            case 20:
                pinSelection = alienGunPrefab;
                unlockedPlayerAudioSource.clip = alienClip;
                charSelection1 = alienPrefab1;
                charSelection2 = alienPrefab2;
                charSelection3 = alienPrefab3;
                charSelection4 = alienPrefab4;
                charSelection5 = alienPrefab5;
                charSelection6 = alienPrefab6;
                charSelection7 = alienPrefab7;
                charSelection8 = alienPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 20; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 20; //Used for scoring #2
                prizeMachineNameText.text = "Zax";
                break;
            case 21:
                pinSelection = bonePrefab;
                unlockedPlayerAudioSource.clip = dogClip;
                charSelection1 = dogPrefab1;
                charSelection2 = dogPrefab2;
                charSelection3 = dogPrefab3;
                charSelection4 = dogPrefab4;
                charSelection5 = dogPrefab5;
                charSelection6 = dogPrefab6;
                charSelection7 = dogPrefab7;
                charSelection8 = dogPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 21; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 21; //Used for scoring #2
                prizeMachineNameText.text = "Mutt";
                break;
            case 22:
                pinSelection = tacoPrefab;
                unlockedPlayerAudioSource.clip = luchadorClip;
                charSelection1 = luchadorPrefab1;
                charSelection2 = luchadorPrefab2;
                charSelection3 = luchadorPrefab3;
                charSelection4 = luchadorPrefab4;
                charSelection5 = luchadorPrefab5;
                charSelection6 = luchadorPrefab6;
                charSelection7 = luchadorPrefab7;
                charSelection8 = luchadorPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 22; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 22; //Used for scoring #2
                prizeMachineNameText.text = "Luchador";
                break;
            case 23:
                pinSelection = rabbitPrefab;
                unlockedPlayerAudioSource.clip = magicianClip;
                charSelection1 = magicianPrefab1;
                charSelection2 = magicianPrefab2;
                charSelection3 = magicianPrefab3;
                charSelection4 = magicianPrefab4;
                charSelection5 = magicianPrefab5;
                charSelection6 = magicianPrefab6;
                charSelection7 = magicianPrefab7;
                charSelection8 = magicianPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 23; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 23; //Used for scoring #2
                prizeMachineNameText.text = "Nervous Magician";
                break;
            case 24:
                pinSelection = redBallPrefab;
                unlockedPlayerAudioSource.clip = clownClip;
                charSelection1 = clownPrefab1;
                charSelection2 = clownPrefab2;
                charSelection3 = clownPrefab3;
                charSelection4 = clownPrefab4;
                charSelection5 = clownPrefab5;
                charSelection6 = clownPrefab6;
                charSelection7 = clownPrefab7;
                charSelection8 = clownPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 24; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 24; //Used for scoring #2
                prizeMachineNameText.text = "Clown";
                break;
            case 25:
                pinSelection = sawPrefab;
                unlockedPlayerAudioSource.clip = creepyClownClip;
                charSelection1 = creepyClownPrefab1;
                charSelection2 = creepyClownPrefab2;
                charSelection3 = creepyClownPrefab3;
                charSelection4 = creepyClownPrefab4;
                charSelection5 = creepyClownPrefab5;
                charSelection6 = creepyClownPrefab6;
                charSelection7 = creepyClownPrefab7;
                charSelection8 = creepyClownPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 25; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 25; //Used for scoring #2
                prizeMachineNameText.text = "Creepy clown";
                break;
            case 26:
                pinSelection = lightSwordPrefab;
                unlockedPlayerAudioSource.clip = botClip;
                charSelection1 = botPrefab1;
                charSelection2 = botPrefab2;
                charSelection3 = botPrefab3;
                charSelection4 = botPrefab4;
                charSelection5 = botPrefab5;
                charSelection6 = botPrefab6;
                charSelection7 = botPrefab7;
                charSelection8 = botPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 26; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 26; //Used for scoring #2
                prizeMachineNameText.text = "C3P1 Bot";
                break;
            case 27:
                pinSelection = cheesePrefab;
                unlockedPlayerAudioSource.clip = ratClip;
                charSelection1 = ratPrefab1;
                charSelection2 = ratPrefab2;
                charSelection3 = ratPrefab3;
                charSelection4 = ratPrefab4;
                charSelection5 = ratPrefab5;
                charSelection6 = ratPrefab6;
                charSelection7 = ratPrefab7;
                charSelection8 = ratPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 27; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 27; //Used for scoring #2
                prizeMachineNameText.text = "Rat";
                break;
            // There is no case 28, and the draw excludes 28, so CashInButtonPress never lands in
            // that gap.
            case 29:
                pinSelection = hammerPrefab;
                unlockedPlayerAudioSource.clip = constructionClip;
                charSelection1 = constructionPrefab1;
                charSelection2 = constructionPrefab2;
                charSelection3 = constructionPrefab3;
                charSelection4 = constructionPrefab4;
                charSelection5 = constructionPrefab5;
                charSelection6 = constructionPrefab6;
                charSelection7 = constructionPrefab7;
                charSelection8 = constructionPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 29; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 29; //Used for scoring #2
                prizeMachineNameText.text = "Bill Ding";
                break;
            case 30:
                pinSelection = magnifyingGlassPrefab;
                unlockedPlayerAudioSource.clip = detectiveClip;
                charSelection1 = detectivePrefab1;
                charSelection2 = detectivePrefab2;
                charSelection3 = detectivePrefab3;
                charSelection4 = detectivePrefab4;
                charSelection5 = detectivePrefab5;
                charSelection6 = detectivePrefab6;
                charSelection7 = detectivePrefab7;
                charSelection8 = detectivePrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 30; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 30; //Used for scoring #2
                prizeMachineNameText.text = "Detective";
                break;
            case 31:
                pinSelection = fishPrefab;
                unlockedPlayerAudioSource.clip = penguinClip;
                charSelection1 = penguinPrefab1;
                charSelection2 = penguinPrefab2;
                charSelection3 = penguinPrefab3;
                charSelection4 = penguinPrefab4;
                charSelection5 = penguinPrefab5;
                charSelection6 = penguinPrefab6;
                charSelection7 = penguinPrefab7;
                charSelection8 = penguinPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 31; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 31; //Used for scoring #2
                prizeMachineNameText.text = "Penguin";
                break;
            case 32:
                pinSelection = discoBallPrefab;
                unlockedPlayerAudioSource.clip = discoClip;
                charSelection1 = discoPrefab1;
                charSelection2 = discoPrefab2;
                charSelection3 = discoPrefab3;
                charSelection4 = discoPrefab4;
                charSelection5 = discoPrefab5;
                charSelection6 = discoPrefab6;
                charSelection7 = discoPrefab7;
                charSelection8 = discoPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 32; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 32; //Used for scoring #2
                prizeMachineNameText.text = "Disco Jack";
                break;
            case 33:
                pinSelection = drumstickPrefab;
                unlockedPlayerAudioSource.clip = wolfClip;
                charSelection1 = wolfPrefab1;
                charSelection2 = wolfPrefab2;
                charSelection3 = wolfPrefab3;
                charSelection4 = wolfPrefab4;
                charSelection5 = wolfPrefab5;
                charSelection6 = wolfPrefab6;
                charSelection7 = wolfPrefab7;
                charSelection8 = wolfPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 33; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 33; //Used for scoring #2
                prizeMachineNameText.text = "Big Bad Wolf";
                break;
            case 34:
                pinSelection = tabletPrefab;
                unlockedPlayerAudioSource.clip = yesManClip;
                charSelection1 = yesmanPrefab1;
                charSelection2 = yesmanPrefab2;
                charSelection3 = yesmanPrefab3;
                charSelection4 = yesmanPrefab4;
                charSelection5 = yesmanPrefab5;
                charSelection6 = yesmanPrefab6;
                charSelection7 = yesmanPrefab7;
                charSelection8 = yesmanPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 34; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 34; //Used for scoring #2
                prizeMachineNameText.text = "Yes Man";
                break;
            case 35:
                pinSelection = wandPrefab;
                unlockedPlayerAudioSource.clip = wizardClip;
                charSelection1 = wizardPrefab1;
                charSelection2 = wizardPrefab2;
                charSelection3 = wizardPrefab3;
                charSelection4 = wizardPrefab4;
                charSelection5 = wizardPrefab5;
                charSelection6 = wizardPrefab6;
                charSelection7 = wizardPrefab7;
                charSelection8 = wizardPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 35; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 35; //Used for scoring #2
                prizeMachineNameText.text = "Wizard";
                break;
            case 36:
                pinSelection = samuraiSwordPrefab;
                unlockedPlayerAudioSource.clip = samuraiClip;
                charSelection1 = samuraiPrefab1;
                charSelection2 = samuraiPrefab2;
                charSelection3 = samuraiPrefab3;
                charSelection4 = samuraiPrefab4;
                charSelection5 = samuraiPrefab5;
                charSelection6 = samuraiPrefab6;
                charSelection7 = samuraiPrefab7;
                charSelection8 = samuraiPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 36; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 36; //Used for scoring #2
                prizeMachineNameText.text = "Samurai";
                break;
            case 37:
                pinSelection = pingpongPaddlePrefab;
                unlockedPlayerAudioSource.clip = pingpongClip;
                charSelection1 = pingpongPrefab1;
                charSelection2 = pingpongPrefab2;
                charSelection3 = pingpongPrefab3;
                charSelection4 = pingpongPrefab4;
                charSelection5 = pingpongPrefab5;
                charSelection6 = pingpongPrefab6;
                charSelection7 = pingpongPrefab7;
                charSelection8 = pingpongPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 37; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 37; //Used for scoring #2
                prizeMachineNameText.text = "Ping pong hero";
                break;
            case 38:
                pinSelection = microphonePrefab;
                unlockedPlayerAudioSource.clip = elvisClip;
                charSelection1 = elvisPrefab1;
                charSelection2 = elvisPrefab2;
                charSelection3 = elvisPrefab3;
                charSelection4 = elvisPrefab4;
                charSelection5 = elvisPrefab5;
                charSelection6 = elvisPrefab6;
                charSelection7 = elvisPrefab7;
                charSelection8 = elvisPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 38; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 38; //Used for scoring #2
                prizeMachineNameText.text = "Superstar";
                break;
            case 39:
                pinSelection = hockeyStickPrefab;
                unlockedPlayerAudioSource.clip = hockeyClip;
                charSelection1 = hockeyPrefab1;
                charSelection2 = hockeyPrefab2;
                charSelection3 = hockeyPrefab3;
                charSelection4 = hockeyPrefab4;
                charSelection5 = hockeyPrefab5;
                charSelection6 = hockeyPrefab6;
                charSelection7 = hockeyPrefab7;
                charSelection8 = hockeyPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 39; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 39; //Used for scoring #2
                prizeMachineNameText.text = "Toothless";
                break;
            case 40:
                pinSelection = scissorsSheepPrefab;
                unlockedPlayerAudioSource.clip = sheepClip;
                charSelection1 = sheepPrefab1;
                charSelection2 = sheepPrefab2;
                charSelection3 = sheepPrefab3;
                charSelection4 = sheepPrefab4;
                charSelection5 = sheepPrefab5;
                charSelection6 = sheepPrefab6;
                charSelection7 = sheepPrefab7;
                charSelection8 = sheepPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 40; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 40; //Used for scoring #2
                prizeMachineNameText.text = "Big Mad Sheep";
                break;
            case 41:
                pinSelection = arrowPrefab;
                unlockedPlayerAudioSource.clip = robinhoodClip;
                charSelection1 = robinhoodPrefab1;
                charSelection2 = robinhoodPrefab2;
                charSelection3 = robinhoodPrefab3;
                charSelection4 = robinhoodPrefab4;
                charSelection5 = robinhoodPrefab5;
                charSelection6 = robinhoodPrefab6;
                charSelection7 = robinhoodPrefab7;
                charSelection8 = robinhoodPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 41; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 41; //Used for scoring #2
                prizeMachineNameText.text = "Robin Hood";
                break;
            case 42:
                pinSelection = soccerBallPrefab;
                unlockedPlayerAudioSource.clip = soccerClip;
                charSelection1 = soccerPrefab1;
                charSelection2 = soccerPrefab2;
                charSelection3 = soccerPrefab3;
                charSelection4 = soccerPrefab4;
                charSelection5 = soccerPrefab5;
                charSelection6 = soccerPrefab6;
                charSelection7 = soccerPrefab7;
                charSelection8 = soccerPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 42; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 42; //Used for scoring #2
                prizeMachineNameText.text = "Kicks";
                break;
            case 43:
                pinSelection = catPrefab;
                unlockedPlayerAudioSource.clip = coyoteClip;
                charSelection1 = coyotePrefab1;
                charSelection2 = coyotePrefab2;
                charSelection3 = coyotePrefab3;
                charSelection4 = coyotePrefab4;
                charSelection5 = coyotePrefab5;
                charSelection6 = coyotePrefab6;
                charSelection7 = coyotePrefab7;
                charSelection8 = coyotePrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 43; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 43; //Used for scoring #2
                prizeMachineNameText.text = "Coyote";
                break;
            case 44:
                pinSelection = gavelPrefab;
                unlockedPlayerAudioSource.clip = judgeClip;
                charSelection1 = judgePrefab1;
                charSelection2 = judgePrefab2;
                charSelection3 = judgePrefab3;
                charSelection4 = judgePrefab4;
                charSelection5 = judgePrefab5;
                charSelection6 = judgePrefab6;
                charSelection7 = judgePrefab7;
                charSelection8 = judgePrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 44; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 44; //Used for scoring #2
                prizeMachineNameText.text = "The Law";
                break;
            case 45:
                pinSelection = toothbrushPrefab;
                unlockedPlayerAudioSource.clip = dentistClip;
                charSelection1 = dentistPrefab1;
                charSelection2 = dentistPrefab2;
                charSelection3 = dentistPrefab3;
                charSelection4 = dentistPrefab4;
                charSelection5 = dentistPrefab5;
                charSelection6 = dentistPrefab6;
                charSelection7 = dentistPrefab7;
                charSelection8 = dentistPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 45; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 45; //Used for scoring #2
                prizeMachineNameText.text = "Violent Dentist";
                break;
            // The held object is the single basketballPrefab field, while the eight variants are
            // basketballPrefab1 to basketballPrefab8. The names differ only by the trailing digit.
            case 46:
                pinSelection = basketballPrefab;
                unlockedPlayerAudioSource.clip = basketballClip;
                charSelection1 = basketballPrefab1;
                charSelection2 = basketballPrefab2;
                charSelection3 = basketballPrefab3;
                charSelection4 = basketballPrefab4;
                charSelection5 = basketballPrefab5;
                charSelection6 = basketballPrefab6;
                charSelection7 = basketballPrefab7;
                charSelection8 = basketballPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 46; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 46; //Used for scoring #2
                prizeMachineNameText.text = "Hoops";
                break;
            case 47:
                pinSelection = snowBallPrefab;
                unlockedPlayerAudioSource.clip = eskimoClip;
                charSelection1 = eskimoPrefab1;
                charSelection2 = eskimoPrefab2;
                charSelection3 = eskimoPrefab3;
                charSelection4 = eskimoPrefab4;
                charSelection5 = eskimoPrefab5;
                charSelection6 = eskimoPrefab6;
                charSelection7 = eskimoPrefab7;
                charSelection8 = eskimoPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 47; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 47; //Used for scoring #2
                prizeMachineNameText.text = "Eskimo";
                break;
            case 48:
                pinSelection = hipsterCoffeePrefab;
                unlockedPlayerAudioSource.clip = hipsterClip;
                charSelection1 = hipsterPrefab1;
                charSelection2 = hipsterPrefab2;
                charSelection3 = hipsterPrefab3;
                charSelection4 = hipsterPrefab4;
                charSelection5 = hipsterPrefab5;
                charSelection6 = hipsterPrefab6;
                charSelection7 = hipsterPrefab7;
                charSelection8 = hipsterPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 48; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 48; //Used for scoring #2
                prizeMachineNameText.text = "Hipster";
                break;
            case 49:
                pinSelection = tennisRacketPrefab;
                unlockedPlayerAudioSource.clip = tennisClip;
                charSelection1 = tennisPrefab1;
                charSelection2 = tennisPrefab2;
                charSelection3 = tennisPrefab3;
                charSelection4 = tennisPrefab4;
                charSelection5 = tennisPrefab5;
                charSelection6 = tennisPrefab6;
                charSelection7 = tennisPrefab7;
                charSelection8 = tennisPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 49; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 49; //Used for scoring #2
                prizeMachineNameText.text = "Tennis Dennis";
                break;
            case 50:
                pinSelection = plungerPrefab;
                unlockedPlayerAudioSource.clip = plumberClip;
                charSelection1 = plumberPrefab1;
                charSelection2 = plumberPrefab2;
                charSelection3 = plumberPrefab3;
                charSelection4 = plumberPrefab4;
                charSelection5 = plumberPrefab5;
                charSelection6 = plumberPrefab6;
                charSelection7 = plumberPrefab7;
                charSelection8 = plumberPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 50; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 50; //Used for scoring #2
                prizeMachineNameText.text = "Plumber";
                break;
            // Numbers 51 to 65 have no case and are excluded from the draw; 66 is the next handled
            // number.
            case 66:
                pinSelection = lifeguardFloatPrefab;
                unlockedPlayerAudioSource.clip = lifeguardClip;
                charSelection1 = lifeguardPrefab1;
                charSelection2 = lifeguardPrefab2;
                charSelection3 = lifeguardPrefab3;
                charSelection4 = lifeguardPrefab4;
                charSelection5 = lifeguardPrefab5;
                charSelection6 = lifeguardPrefab6;
                charSelection7 = lifeguardPrefab7;
                charSelection8 = lifeguardPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 66; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 66; //Used for scoring #2
                prizeMachineNameText.text = "Hot Lifeguard";
                break;
            // This case takes its character variants from the kona prefab set and its voice from
            // ukuleleClip; the field names do not match the case's other names.
            case 67:
                pinSelection = ukulelePrefab;
                unlockedPlayerAudioSource.clip = ukuleleClip;
                charSelection1 = konaPrefab1;
                charSelection2 = konaPrefab2;
                charSelection3 = konaPrefab3;
                charSelection4 = konaPrefab4;
                charSelection5 = konaPrefab5;
                charSelection6 = konaPrefab6;
                charSelection7 = konaPrefab7;
                charSelection8 = konaPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 67; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 67; //Used for scoring #2
                prizeMachineNameText.text = "Bruddah";
                break;
            // Variants come from the muscles prefab set and the voice from fuggetaboutitClip.
            case 68:
                pinSelection = dumbbellPrefab;
                unlockedPlayerAudioSource.clip = fuggetaboutitClip;
                charSelection1 = musclesPrefab1;
                charSelection2 = musclesPrefab2;
                charSelection3 = musclesPrefab3;
                charSelection4 = musclesPrefab4;
                charSelection5 = musclesPrefab5;
                charSelection6 = musclesPrefab6;
                charSelection7 = musclesPrefab7;
                charSelection8 = musclesPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 68; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 68; //Used for scoring #2
                prizeMachineNameText.text = "Italian Stallion";
                break;
            case 69:
                pinSelection = trophyPrefab;
                unlockedPlayerAudioSource.clip = surferClip;
                charSelection1 = surferPrefab1;
                charSelection2 = surferPrefab2;
                charSelection3 = surferPrefab3;
                charSelection4 = surferPrefab4;
                charSelection5 = surferPrefab5;
                charSelection6 = surferPrefab6;
                charSelection7 = surferPrefab7;
                charSelection8 = surferPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 69; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 69; //Used for scoring #2
                prizeMachineNameText.text = "G.O.A.T.";
                break;
            // Numbers 70 to 76 are skipped by both the draw and this switch; 77 is the next
            // handled number.
            case 77:
                pinSelection = speargunPrefab;
                unlockedPlayerAudioSource.clip = snorkClip;
                charSelection1 = snorkPrefab1;
                charSelection2 = snorkPrefab2;
                charSelection3 = snorkPrefab3;
                charSelection4 = snorkPrefab4;
                charSelection5 = snorkPrefab5;
                charSelection6 = snorkPrefab6;
                charSelection7 = snorkPrefab7;
                charSelection8 = snorkPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 77; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 77; //Used for scoring #2
                prizeMachineNameText.text = "Snorkie";
                break;
            case 78:
                pinSelection = pickPrefab;
                unlockedPlayerAudioSource.clip = tricerClip;
                charSelection1 = tricerPrefab1;
                charSelection2 = tricerPrefab2;
                charSelection3 = tricerPrefab3;
                charSelection4 = tricerPrefab4;
                charSelection5 = tricerPrefab5;
                charSelection6 = tricerPrefab6;
                charSelection7 = tricerPrefab7;
                charSelection8 = tricerPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 78; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 78; //Used for scoring #2
                prizeMachineNameText.text = "Tops";
                break;
            case 79:
                pinSelection = maracaPrefab;
                unlockedPlayerAudioSource.clip = sombreroClip;
                charSelection1 = sombreroPrefab1;
                charSelection2 = sombreroPrefab2;
                charSelection3 = sombreroPrefab3;
                charSelection4 = sombreroPrefab4;
                charSelection5 = sombreroPrefab5;
                charSelection6 = sombreroPrefab6;
                charSelection7 = sombreroPrefab7;
                charSelection8 = sombreroPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 79; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 79; //Used for scoring #2
                prizeMachineNameText.text = "El Jefe";
                break;
            case 80:
                pinSelection = bananaPrefab;
                unlockedPlayerAudioSource.clip = monkeyClip;
                charSelection1 = monkeyPrefab1;
                charSelection2 = monkeyPrefab2;
                charSelection3 = monkeyPrefab3;
                charSelection4 = monkeyPrefab4;
                charSelection5 = monkeyPrefab5;
                charSelection6 = monkeyPrefab6;
                charSelection7 = monkeyPrefab7;
                charSelection8 = monkeyPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 80; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 80; //Used for scoring #2
                prizeMachineNameText.text = "Monkey";
                break;
            case 81:
                pinSelection = spearPrefab;
                unlockedPlayerAudioSource.clip = saberClip;
                charSelection1 = saberPrefab1;
                charSelection2 = saberPrefab2;
                charSelection3 = saberPrefab3;
                charSelection4 = saberPrefab4;
                charSelection5 = saberPrefab5;
                charSelection6 = saberPrefab6;
                charSelection7 = saberPrefab7;
                charSelection8 = saberPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 81; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 81; //Used for scoring #2
                prizeMachineNameText.text = "Saber Kitty";
                break;
            case 82:
                pinSelection = flagPrefab;
                unlockedPlayerAudioSource.clip = abeClip;
                charSelection1 = abePrefab1;
                charSelection2 = abePrefab2;
                charSelection3 = abePrefab3;
                charSelection4 = abePrefab4;
                charSelection5 = abePrefab5;
                charSelection6 = abePrefab6;
                charSelection7 = abePrefab7;
                charSelection8 = abePrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 82; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 82; //Used for scoring #2
                prizeMachineNameText.text = "Honest Abe";
                break;
            case 83:
                pinSelection = bookPrefab;
                unlockedPlayerAudioSource.clip = libClip;
                charSelection1 = libPrefab1;
                charSelection2 = libPrefab2;
                charSelection3 = libPrefab3;
                charSelection4 = libPrefab4;
                charSelection5 = libPrefab5;
                charSelection6 = libPrefab6;
                charSelection7 = libPrefab7;
                charSelection8 = libPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 83; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 83; //Used for scoring #2
                prizeMachineNameText.text = "Librarian";
                break;
            case 84:
                pinSelection = daggerPrefab;
                unlockedPlayerAudioSource.clip = napClip;
                charSelection1 = napPrefab1;
                charSelection2 = napPrefab2;
                charSelection3 = napPrefab3;
                charSelection4 = napPrefab4;
                charSelection5 = napPrefab5;
                charSelection6 = napPrefab6;
                charSelection7 = napPrefab7;
                charSelection8 = napPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 84; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 84; //Used for scoring #2
                prizeMachineNameText.text = "Napoleon";
                break;
            case 85:
                pinSelection = macePrefab;
                unlockedPlayerAudioSource.clip = mammothClip;
                charSelection1 = mammothPrefab1;
                charSelection2 = mammothPrefab2;
                charSelection3 = mammothPrefab3;
                charSelection4 = mammothPrefab4;
                charSelection5 = mammothPrefab5;
                charSelection6 = mammothPrefab6;
                charSelection7 = mammothPrefab7;
                charSelection8 = mammothPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 85; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 85; //Used for scoring #2
                prizeMachineNameText.text = "Mammoth";
                break;
            case 86:
                pinSelection = pugTreatPrefab;
                unlockedPlayerAudioSource.clip = pugWClip;
                charSelection1 = pugWPrefab1;
                charSelection2 = pugWPrefab2;
                charSelection3 = pugWPrefab3;
                charSelection4 = pugWPrefab4;
                charSelection5 = pugWPrefab5;
                charSelection6 = pugWPrefab6;
                charSelection7 = pugWPrefab7;
                charSelection8 = pugWPrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 86; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 86; //Used for scoring #2
                prizeMachineNameText.text = "Pug Whisperer";
                break;
            // Highest handled number. If buttonArrayLength were above 88, the draw could return 88
            // or more, which falls to default.
            case 87:
                pinSelection = paintbrushPrefab;
                unlockedPlayerAudioSource.clip = horseClip;
                charSelection1 = horsePrefab1;
                charSelection2 = horsePrefab2;
                charSelection3 = horsePrefab3;
                charSelection4 = horsePrefab4;
                charSelection5 = horsePrefab5;
                charSelection6 = horsePrefab6;
                charSelection7 = horsePrefab7;
                charSelection8 = horsePrefab8;
                uniSelection1 = uniPrefab1;
                uniSelection2 = uniPrefab2;
                uniSelection3 = uniPrefab3;
                uniSelection4 = uniPrefab4;
                uniSelection5 = uniPrefab5;
                uniSelection6 = uniPrefab6;
                uniSelection7 = uniPrefab7;
                uniSelection8 = uniPrefab8;
                ScrollRectSnapController_CharSelect.characterStatic = 87; //Used for scoring #1
                ScrollRectSnapController_CharSelect.jugglingObjectsStatic = 87; //Used for scoring #2
                prizeMachineNameText.text = "Condescending Horse";
                break;

            // Unhandled number: no field is changed, so the spawn code below uses whatever prefabs
            // the last handled call chose.
            default:
                break;

        }

        //Save the array of locked and unlocked characters.
        ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(i);

        // The save call just above runs after the switch with the raw i, even when i fell to
        // default. Three copies of the same held object are made; SetParent with
        // worldPositionStays false keeps each copy's own local position, rotation and scale under
        // its placeholder.
        pin1 = Instantiate(pinSelection);
        pin2 = Instantiate(pinSelection);
        pin3 = Instantiate(pinSelection);
        pin1.transform.SetParent(pin1Placeholder.transform, false);
        pin2.transform.SetParent(pin2Placeholder.transform, false);
        pin3.transform.SetParent(pin3Placeholder.transform, false);
        // Eight unicycles, one per placeholder, always from uniPrefab1 to uniPrefab8.
        unicycle1 = Instantiate(uniSelection1);
        unicycle2 = Instantiate(uniSelection2);
        unicycle3 = Instantiate(uniSelection3);
        unicycle4 = Instantiate(uniSelection4);
        unicycle5 = Instantiate(uniSelection5);
        unicycle6 = Instantiate(uniSelection6);
        unicycle7 = Instantiate(uniSelection7);
        unicycle8 = Instantiate(uniSelection8);
        unicycle1.transform.SetParent(uni1Placeholder.transform, false);
        unicycle2.transform.SetParent(uni2Placeholder.transform, false);
        unicycle3.transform.SetParent(uni3Placeholder.transform, false);
        unicycle4.transform.SetParent(uni4Placeholder.transform, false);
        unicycle5.transform.SetParent(uni5Placeholder.transform, false);
        unicycle6.transform.SetParent(uni6Placeholder.transform, false);
        unicycle7.transform.SetParent(uni7Placeholder.transform, false);
        unicycle8.transform.SetParent(uni8Placeholder.transform, false);
        // Character copies go under charPlaceholder1 to charPlaceholder8. These are the char1 to
        // char8 handles that Reload destroys.
        char1 = Instantiate(charSelection1);
        char2 = Instantiate(charSelection2);
        char3 = Instantiate(charSelection3);
        char4 = Instantiate(charSelection4);
        char5 = Instantiate(charSelection5);
        char6 = Instantiate(charSelection6);
        char7 = Instantiate(charSelection7);
        char8 = Instantiate(charSelection8);
        char1.transform.SetParent(charPlaceholder1.transform, false);
        char2.transform.SetParent(charPlaceholder2.transform, false);
        char3.transform.SetParent(charPlaceholder3.transform, false);
        char4.transform.SetParent(charPlaceholder4.transform, false);
        char5.transform.SetParent(charPlaceholder5.transform, false);
        char6.transform.SetParent(charPlaceholder6.transform, false);
        char7.transform.SetParent(charPlaceholder7.transform, false);
        char8.transform.SetParent(charPlaceholder8.transform, false);

        // Runs after every spawn above, so any of those objects that sit under playerPHObject also
        // get layer 9.
        SetLayerPMRecursively(playerPHObject, 9); //This is to set the player objects to not be visible.

    }
            /// <summary>
            /// Sets the layer on gameobj and on every descendant. GetComponentsInChildren with true
            /// also returns inactive objects and the root's own transform.
            /// </summary>
            private void SetLayerPMRecursively(GameObject gameobj, int layerNumber)
        {
            if (gameobj == null)
            {
                // Unity's overloaded == also reports a destroyed object as null, so a destroyed
                // root also ends up here.
                return;
            }

            foreach (Transform trans in gameobj.GetComponentsInChildren<Transform>(true))
            {
                trans.gameObject.layer = layerNumber;
            }
        }

    /// <summary>
    /// Builds one opening's set of objects: 23 display gifts under their placeholders, the clawless
    /// body, the button model, claw frame 0 in view, and hidden copies of the giant box, 23
    /// animated boxes and claw frames 1 to 25 parked far below the view. The coroutine moves the
    /// hidden ones into place and activates them. DestroyPrizeMachineObjects removes the whole set.
    /// </summary>
    public void InstantiatePrizeMachine()
        {

        // Panel shown while the machine waits; the coroutine hides it 0.5 s after cash-in.
        prizeMachinePanel.SetActive(true);

        // Instantiate places the box at world (0, -98, -300); with no parent yet that is also its
        // local position. SetParent with false keeps those local numbers, so the box ends up at
        // (0, -98, -300) relative to giftPH0.
        gift0 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        // The scale is set before parenting, and SetParent with false keeps local values, so 250
        // stays the local scale whatever the placeholder's own scale is.
        gift0.transform.localScale = new Vector3(250, 250, 250);
        gift0.transform.SetParent(giftPH0.transform, false);
        gift1 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift1.transform.localScale = new Vector3(250, 250, 250);
        gift1.transform.SetParent(giftPH1.transform, false);
        gift2 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift2.transform.localScale = new Vector3(250, 250, 250);
        gift2.transform.SetParent(giftPH2.transform, false);
        gift3 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift3.transform.localScale = new Vector3(250, 250, 250);
        gift3.transform.SetParent(giftPH3.transform, false);
        gift4 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift4.transform.localScale = new Vector3(250, 250, 250);
        gift4.transform.SetParent(giftPH4.transform, false);
        gift5 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift5.transform.localScale = new Vector3(250, 250, 250);
        gift5.transform.SetParent(giftPH5.transform, false);
        gift6 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift6.transform.localScale = new Vector3(250, 250, 250);
        gift6.transform.SetParent(giftPH6.transform, false);
        gift7 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift7.transform.localScale = new Vector3(250, 250, 250);
        gift7.transform.SetParent(giftPH7.transform, false);
        gift8 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift8.transform.localScale = new Vector3(250, 250, 250);
        gift8.transform.SetParent(giftPH8.transform, false);
        gift9 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift9.transform.localScale = new Vector3(250, 250, 250);
        gift9.transform.SetParent(giftPH9.transform, false);
        gift10 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift10.transform.localScale = new Vector3(250, 250, 250);
        gift10.transform.SetParent(giftPH10.transform, false);
        gift11 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift11.transform.localScale = new Vector3(250, 250, 250);
        gift11.transform.SetParent(giftPH11.transform, false);
        gift12 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift12.transform.localScale = new Vector3(250, 250, 250);
        gift12.transform.SetParent(giftPH12.transform, false);
        gift13 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift13.transform.localScale = new Vector3(250, 250, 250);
        gift13.transform.SetParent(giftPH13.transform, false);
        gift14 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift14.transform.localScale = new Vector3(250, 250, 250);
        gift14.transform.SetParent(giftPH14.transform, false);
        gift15 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift15.transform.localScale = new Vector3(250, 250, 250);
        gift15.transform.SetParent(giftPH15.transform, false);
        gift16 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift16.transform.localScale = new Vector3(250, 250, 250);
        gift16.transform.SetParent(giftPH16.transform, false);
        gift17 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift17.transform.localScale = new Vector3(250, 250, 250);
        gift17.transform.SetParent(giftPH17.transform, false);
        gift18 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift18.transform.localScale = new Vector3(250, 250, 250);
        gift18.transform.SetParent(giftPH18.transform, false);
        gift19 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift19.transform.localScale = new Vector3(250, 250, 250);
        gift19.transform.SetParent(giftPH19.transform, false);
        gift20 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift20.transform.localScale = new Vector3(250, 250, 250);
        gift20.transform.SetParent(giftPH20.transform, false);
        gift21 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift21.transform.localScale = new Vector3(250, 250, 250);
        gift21.transform.SetParent(giftPH21.transform, false);
        gift22 = Instantiate(giftBoxPrefab, new Vector3(0, -98, -300), Quaternion.Euler(0, 180, 0));
        gift22.transform.localScale = new Vector3(250, 250, 250);
        gift22.transform.SetParent(giftPH22.transform, false);

        // The body goes under prizeMachineParent and every animated piece under AnimationParent.
        // Local (0, 0.75, -300) is the in-view spot that each claw frame later takes in turn.
        prizeMachineNoClaw = Instantiate(prizeMachineAnimation_Start_Prefab, new Vector3(0, 0.75f, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineNoClaw.transform.SetParent(prizeMachineParent, false);

        // The button model starts in view and is parked at y -3000 when the cash-in sequence
        // begins.
        prizeMachineButtonOnly = Instantiate(prizeMachineAnimation_Button_Only, new Vector3(0, 0.75f, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineButtonOnly.transform.SetParent(AnimationParent, false);

        // The only claw frame created active; frames 1 to 25 below start inactive.
        prizeMachineAnimation0 = Instantiate(prizeMachineAnimation_Claw0_Prefab, new Vector3(0, 0.75f, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation0.transform.SetParent(AnimationParent, false);

        // Parked at y -5000 and inactive until the last growth step.
        giftBoxGiant = Instantiate(giftBoxGiantPrefab, new Vector3(0, -5000, -300), Quaternion.Euler(0, 180, 0));
        giftBoxGiant.transform.SetParent(AnimationParent, false);
        giftBoxGiant.SetActive(false);

        // Each animated box is parked at local (0, -4000, 0) and inactive until the coroutine
        // moves it to y -18, z -300. Unlike gift0 to gift22, these keep the prefab's own scale,
        // except for giftBox1 during its growth steps.
        giftBox1 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox1.transform.SetParent(AnimationParent, false);
        giftBox1.SetActive(false);
        giftBox2 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox2.transform.SetParent(AnimationParent, false);
        giftBox2.SetActive(false);
        giftBox3 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox3.transform.SetParent(AnimationParent, false);
        giftBox3.SetActive(false);
        giftBox4 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox4.transform.SetParent(AnimationParent, false);
        giftBox4.SetActive(false);
        giftBox5 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox5.transform.SetParent(AnimationParent, false);
        giftBox5.SetActive(false);
        giftBox6 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox6.transform.SetParent(AnimationParent, false);
        giftBox6.SetActive(false);
        giftBox7 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox7.transform.SetParent(AnimationParent, false);
        giftBox7.SetActive(false);
        giftBox8 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox8.transform.SetParent(AnimationParent, false);
        giftBox8.SetActive(false);
        giftBox9 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox9.transform.SetParent(AnimationParent, false);
        giftBox9.SetActive(false);
        giftBox10 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox10.transform.SetParent(AnimationParent, false);
        giftBox10.SetActive(false);
        giftBox11 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox11.transform.SetParent(AnimationParent, false);
        giftBox11.SetActive(false);
        giftBox12 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox12.transform.SetParent(AnimationParent, false);
        giftBox12.SetActive(false);
        giftBox13 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox13.transform.SetParent(AnimationParent, false);
        giftBox13.SetActive(false);
        giftBox14 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox14.transform.SetParent(AnimationParent, false);
        giftBox14.SetActive(false);
        giftBox15 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox15.transform.SetParent(AnimationParent, false);
        giftBox15.SetActive(false);
        giftBox16 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox16.transform.SetParent(AnimationParent, false);
        giftBox16.SetActive(false);
        giftBox17 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox17.transform.SetParent(AnimationParent, false);
        giftBox17.SetActive(false);
        giftBox18 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox18.transform.SetParent(AnimationParent, false);
        giftBox18.SetActive(false);
        giftBox19 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox19.transform.SetParent(AnimationParent, false);
        giftBox19.SetActive(false);
        giftBox20 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox20.transform.SetParent(AnimationParent, false);
        giftBox20.SetActive(false);
        giftBox21 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox21.transform.SetParent(AnimationParent, false);
        giftBox21.SetActive(false);
        giftBox22 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox22.transform.SetParent(AnimationParent, false);
        giftBox22.SetActive(false);
        giftBox23 = Instantiate(giftBoxPrefab, new Vector3(0, -4000, 0), Quaternion.Euler(0, 180, 0));
        giftBox23.transform.SetParent(AnimationParent, false);
        giftBox23.SetActive(false);

        // Frames 1 to 25 are parked at y -3000, the same spot the coroutine uses to hide each
        // frame after showing it.
        prizeMachineAnimation1 = Instantiate(prizeMachineAnimation_Claw1_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation1.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation1.SetActive(false);
        prizeMachineAnimation2 = Instantiate(prizeMachineAnimation_Claw2_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation2.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation2.SetActive(false);
        prizeMachineAnimation3 = Instantiate(prizeMachineAnimation_Claw3_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation3.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation3.SetActive(false);
        prizeMachineAnimation4 = Instantiate(prizeMachineAnimation_Claw4_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation4.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation4.SetActive(false);
        prizeMachineAnimation5 = Instantiate(prizeMachineAnimation_Claw5_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation5.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation5.SetActive(false);
        prizeMachineAnimation6 = Instantiate(prizeMachineAnimation_Claw6_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation6.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation6.SetActive(false);
        prizeMachineAnimation7 = Instantiate(prizeMachineAnimation_Claw7_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation7.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation7.SetActive(false);
        prizeMachineAnimation8 = Instantiate(prizeMachineAnimation_Claw8_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation8.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation8.SetActive(false);
        prizeMachineAnimation9 = Instantiate(prizeMachineAnimation_Claw9_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation9.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation9.SetActive(false);
        prizeMachineAnimation10 = Instantiate(prizeMachineAnimation_Claw10_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation10.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation10.SetActive(false);
        prizeMachineAnimation11 = Instantiate(prizeMachineAnimation_Claw11_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation11.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation11.SetActive(false);
        prizeMachineAnimation12 = Instantiate(prizeMachineAnimation_Claw12_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation12.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation12.SetActive(false);
        prizeMachineAnimation13 = Instantiate(prizeMachineAnimation_Claw13_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation13.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation13.SetActive(false);
        prizeMachineAnimation14 = Instantiate(prizeMachineAnimation_Claw14_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation14.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation14.SetActive(false);
        prizeMachineAnimation15 = Instantiate(prizeMachineAnimation_Claw15_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation15.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation15.SetActive(false);
        prizeMachineAnimation16 = Instantiate(prizeMachineAnimation_Claw16_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation16.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation16.SetActive(false);
        prizeMachineAnimation17 = Instantiate(prizeMachineAnimation_Claw17_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation17.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation17.SetActive(false);
        prizeMachineAnimation18 = Instantiate(prizeMachineAnimation_Claw18_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation18.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation18.SetActive(false);
        prizeMachineAnimation19 = Instantiate(prizeMachineAnimation_Claw19_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation19.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation19.SetActive(false);
        prizeMachineAnimation20 = Instantiate(prizeMachineAnimation_Claw20_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation20.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation20.SetActive(false);
        prizeMachineAnimation21 = Instantiate(prizeMachineAnimation_Claw21_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation21.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation21.SetActive(false);
        prizeMachineAnimation22 = Instantiate(prizeMachineAnimation_Claw22_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation22.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation22.SetActive(false);
        prizeMachineAnimation23 = Instantiate(prizeMachineAnimation_Claw23_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation23.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation23.SetActive(false);
        prizeMachineAnimation24 = Instantiate(prizeMachineAnimation_Claw24_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation24.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation24.SetActive(false);
        prizeMachineAnimation25 = Instantiate(prizeMachineAnimation_Claw25_Prefab, new Vector3(0, -3000, -300), Quaternion.Euler(0, 180, 0));
        prizeMachineAnimation25.transform.SetParent(AnimationParent, false);
        prizeMachineAnimation25.SetActive(false);


    }

    /// <summary>
    /// Scripted reveal timed with WaitForSeconds, which counts scaled time. At timeScale 1 the
    /// unlock happens 8.22 s after the start (0.5 + 1 + 0.3 + 0.5 + 0.18 + 0.5 + 0.42 + 0.5 + 0.3 +
    /// 0.75 + 0.28 + 0.24 + 0.75 + 0.2 + 1.5 + 0.3). It pops out the boxes, steps the claw frames
    /// while moving giftBox1 up, back, left and down, slides and grows the box, swaps in the giant
    /// box, explodes it, then saves, unlocks, assigns and reveals the prize.
    /// </summary>
    private IEnumerator prizeMachineAnimation()
    {
        
        //  This allows the prize machine to arrive from off screen
        yield return new WaitForSeconds(0.5f);
        // At t = 0.5 s, after the first wait, the waiting panel goes and the cash-in sound plays.
        prizeMachinePanel.SetActive(false);

        //  Seconds (adjust to fit sounds)
        float animPause = 0.06f;
        // machinePause (0.5 s) sits between the lift, pull-back and sideways phases, and a machine
        // sound follows each such pause. animPause (0.06 s) spaces the individual claw frames.
        float machinePause = 0.5f;
        // The drop uses seven fallingPause waits, so the fall lasts 0.28 s.
        float fallingPause = 0.04f;

        //  Make the button disappear
        prizeMachineButtonOnly.transform.localPosition = new Vector3(0, -3000, -300);
        // Hidden the same way as the claw frames: moved to y -3000, then deactivated.
        prizeMachineButtonOnly.SetActive(false);

        //  Make the caLunking noises
        AudioSource.PlayClipAtPoint(cashInButtonPressSound, prizeMachineCamTransform.position);

        //  Make the prize boxes pop out
        giftBox1.SetActive(true); giftBox1.transform.localPosition = new Vector3(0, -18, -300);
        // giftBox1 was just placed at x 0. Boxes 2 to 23 alternate right and left in 90-unit
        // steps, so giftBox22 and giftBox23 end at x 990 and -990, and all share y -18 and z -300.
        giftBox2.SetActive(true); giftBox2.transform.localPosition = new Vector3(90, -18, -300);
        giftBox3.SetActive(true); giftBox3.transform.localPosition = new Vector3(-90, -18, -300);
        giftBox4.SetActive(true); giftBox4.transform.localPosition = new Vector3(180, -18, -300);
        giftBox5.SetActive(true); giftBox5.transform.localPosition = new Vector3(-180, -18, -300);
        giftBox6.SetActive(true); giftBox6.transform.localPosition = new Vector3(270, -18, -300);
        giftBox7.SetActive(true); giftBox7.transform.localPosition = new Vector3(-270, -18, -300);
        giftBox8.SetActive(true); giftBox8.transform.localPosition = new Vector3(360, -18, -300);
        giftBox9.SetActive(true); giftBox9.transform.localPosition = new Vector3(-360, -18, -300);
        giftBox10.SetActive(true); giftBox10.transform.localPosition = new Vector3(450, -18, -300);
        giftBox11.SetActive(true); giftBox11.transform.localPosition = new Vector3(-450, -18, -300);
        giftBox12.SetActive(true); giftBox12.transform.localPosition = new Vector3(540, -18, -300);
        giftBox13.SetActive(true); giftBox13.transform.localPosition = new Vector3(-540, -18, -300);
        giftBox14.SetActive(true); giftBox14.transform.localPosition = new Vector3(630, -18, -300);
        giftBox15.SetActive(true); giftBox15.transform.localPosition = new Vector3(-630, -18, -300);
        giftBox16.SetActive(true); giftBox16.transform.localPosition = new Vector3(720, -18, -300);
        giftBox17.SetActive(true); giftBox17.transform.localPosition = new Vector3(-720, -18, -300);
        giftBox18.SetActive(true); giftBox18.transform.localPosition = new Vector3(810, -18, -300);
        giftBox19.SetActive(true); giftBox19.transform.localPosition = new Vector3(-810, -18, -300);
        giftBox20.SetActive(true); giftBox20.transform.localPosition = new Vector3(900, -18, -300);
        giftBox21.SetActive(true); giftBox21.transform.localPosition = new Vector3(-900, -18, -300);
        giftBox22.SetActive(true); giftBox22.transform.localPosition = new Vector3(990, -18, -300);
        giftBox23.SetActive(true); giftBox23.transform.localPosition = new Vector3(-990, -18, -300);

        // The 23 display gifts are destroyed in the same frame the animated boxes appear.
        // DestroyPrizeMachineObjects later passes these handles to Destroy again.
        Object.Destroy(gift0);
        Object.Destroy(gift1);
        Object.Destroy(gift2);
        Object.Destroy(gift3);
        Object.Destroy(gift4);
        Object.Destroy(gift5);
        Object.Destroy(gift6);
        Object.Destroy(gift7);
        Object.Destroy(gift8);
        Object.Destroy(gift9);
        Object.Destroy(gift10);
        Object.Destroy(gift11);
        Object.Destroy(gift12);
        Object.Destroy(gift13);
        Object.Destroy(gift14);
        Object.Destroy(gift15);
        Object.Destroy(gift16);
        Object.Destroy(gift17);
        Object.Destroy(gift18);
        Object.Destroy(gift19);
        Object.Destroy(gift20);
        Object.Destroy(gift21);
        Object.Destroy(gift22);

        //  Prepare the clawing noises
        yield return new WaitForSeconds(1f);
        // At t = 1.5 s, one second after the pop-out, this sound plays and the claw animation
        // begins.
        AudioSource.PlayClipAtPoint(prizeMachineSound3, prizeMachineCamTransform.position);


        //  Start the claw animation
        prizeMachineAnimation0.SetActive(false);
        // Frame 0 is deactivated and parked at y -3000 just before frame 1 takes the (0, 0.75,
        // -300) spot.
        prizeMachineAnimation0.transform.localPosition = new Vector3(0, -3000, -300);

        //  Swap in claw positions, 1.
        prizeMachineAnimation1.SetActive(true);
        // Frames 1 to 6 follow 0.06 s apart, at t = 1.50, 1.56, 1.62, 1.68, 1.74 and 1.80 s,
        // before giftBox1 starts to move.
        prizeMachineAnimation1.transform.localPosition = new Vector3(0, 0.75f, -300);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  Swap in claw positions, 2.
        prizeMachineAnimation1.SetActive(false);
        // Each swap hides the previous frame before showing the next within one frame, so no
        // rendered frame shows two claws.
        prizeMachineAnimation1.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation2.SetActive(true);
        prizeMachineAnimation2.transform.localPosition = new Vector3(0, 0.75f, -300);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  Swap in claw positions, 3.
        prizeMachineAnimation2.SetActive(false);
        // Frame 3 at t = 1.62 s.
        prizeMachineAnimation2.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation3.SetActive(true);
        prizeMachineAnimation3.transform.localPosition = new Vector3(0, 0.75f, -300);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  Swap in claw positions, 4.
        prizeMachineAnimation3.SetActive(false);
        // Frame 4 at t = 1.68 s.
        prizeMachineAnimation3.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation4.SetActive(true);
        prizeMachineAnimation4.transform.localPosition = new Vector3(0, 0.75f, -300);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  Swap in claw positions, 5.
        prizeMachineAnimation4.SetActive(false);
        // Frame 5 at t = 1.74 s.
        prizeMachineAnimation4.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation5.SetActive(true);
        prizeMachineAnimation5.transform.localPosition = new Vector3(0, 0.75f, -300);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  Swap in claw positions, 6.
        prizeMachineAnimation5.SetActive(false);
        // Frame 6 at t = 1.80 s; it stays up for a full machinePause.
        prizeMachineAnimation5.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation6.SetActive(true);
        prizeMachineAnimation6.transform.localPosition = new Vector3(0, 0.75f, -300);

        //  Seconds
        yield return new WaitForSeconds(machinePause);
        // At t = 2.30 s this sound starts the lift phase.
        AudioSource.PlayClipAtPoint(prizeMachineSound1, prizeMachineCamTransform.position);

        //swap in claw positions, 7.
        prizeMachineAnimation6.SetActive(false);
        prizeMachineAnimation6.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation7.SetActive(true);
        prizeMachineAnimation7.transform.localPosition = new Vector3(0, 0.75f, -300);
        // Lift: giftBox1's y goes -18, -3, 12, 27, 42 over frames 7 to 10, rising 15 units a step.
        giftBox1.transform.localPosition = new Vector3(0, -3, -300);
        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  swap in claw positions, 8.
        prizeMachineAnimation7.SetActive(false);
        // Frame 8 at t = 2.36 s.
        prizeMachineAnimation7.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation8.SetActive(true);
        prizeMachineAnimation8.transform.localPosition = new Vector3(0, 0.75f, -300);
        giftBox1.transform.localPosition = new Vector3(0, 12, -300);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  swap in claw positions, 9.
        prizeMachineAnimation8.SetActive(false);
        // Frame 9 at t = 2.42 s.
        prizeMachineAnimation8.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation9.SetActive(true);
        prizeMachineAnimation9.transform.localPosition = new Vector3(0, 0.75f, -300);
        giftBox1.transform.localPosition = new Vector3(0, 27, -300);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  swap in claw positions, 10.
        prizeMachineAnimation9.SetActive(false);
        prizeMachineAnimation9.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation10.SetActive(true);
        prizeMachineAnimation10.transform.localPosition = new Vector3(0, 0.75f, -300);
        // Frame 10 at t = 2.48 s puts the box at its top height of y 42, which it keeps until the
        // release.
        giftBox1.transform.localPosition = new Vector3(0, 42, -300);

        //  Seconds
        yield return new WaitForSeconds(machinePause);
        // At t = 2.98 s this sound starts the pull-back phase.
        AudioSource.PlayClipAtPoint(prizeMachineSound3, prizeMachineCamTransform.position);

        //  swap in claw positions, 11.
        prizeMachineAnimation10.SetActive(false);
        prizeMachineAnimation10.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation11.SetActive(true);
        prizeMachineAnimation11.transform.localPosition = new Vector3(0, 0.75f, -300);
        // Pull back: z goes -300, -315 and on to -420 over frames 11 to 18, moving 15 units a step
        // in eight steps.
        giftBox1.transform.localPosition = new Vector3(0, 42, -315);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  swap in claw positions, 12.
        prizeMachineAnimation11.SetActive(false);
        // Frame 12 at t = 3.04 s, z -330.
        prizeMachineAnimation11.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation12.SetActive(true);
        prizeMachineAnimation12.transform.localPosition = new Vector3(0, 0.75f, -300);
        giftBox1.transform.localPosition = new Vector3(0, 42, -330);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  swap in claw positions, 13.
        prizeMachineAnimation12.SetActive(false);
        // Frame 13 at t = 3.10 s, z -345.
        prizeMachineAnimation12.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation13.SetActive(true);
        prizeMachineAnimation13.transform.localPosition = new Vector3(0, 0.75f, -300);
        giftBox1.transform.localPosition = new Vector3(0, 42, -345);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  swap in claw positions, 14.
        prizeMachineAnimation13.SetActive(false);
        // Frame 14 at t = 3.16 s, z -360.
        prizeMachineAnimation13.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation14.SetActive(true);
        prizeMachineAnimation14.transform.localPosition = new Vector3(0, 0.75f, -300);
        giftBox1.transform.localPosition = new Vector3(0, 42, -360);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  swap in claw positions, 15.
        prizeMachineAnimation14.SetActive(false);
        // Frame 15 at t = 3.22 s, z -375.
        prizeMachineAnimation14.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation15.SetActive(true);
        prizeMachineAnimation15.transform.localPosition = new Vector3(0, 0.75f, -300);
        giftBox1.transform.localPosition = new Vector3(0, 42, -375);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  swap in claw positions, 16.
        prizeMachineAnimation15.SetActive(false);
        // Frame 16 at t = 3.28 s, z -390.
        prizeMachineAnimation15.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation16.SetActive(true);
        prizeMachineAnimation16.transform.localPosition = new Vector3(0, 0.75f, -300);
        giftBox1.transform.localPosition = new Vector3(0, 42, -390);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  swap in claw positions, 17.
        prizeMachineAnimation16.SetActive(false);
        // Frame 17 at t = 3.34 s, z -405.
        prizeMachineAnimation16.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation17.SetActive(true);
        prizeMachineAnimation17.transform.localPosition = new Vector3(0, 0.75f, -300);
        giftBox1.transform.localPosition = new Vector3(0, 42, -405);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  swap in claw positions, 18.
        prizeMachineAnimation17.SetActive(false);
        prizeMachineAnimation17.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation18.SetActive(true);
        prizeMachineAnimation18.transform.localPosition = new Vector3(0, 0.75f, -300);
        // Frame 18 at t = 3.40 s ends the pull at z -420, which is held until the slide toward the
        // camera.
        giftBox1.transform.localPosition = new Vector3(0, 42, -420);

        //  Seconds
        yield return new WaitForSeconds(machinePause);
        // At t = 3.90 s this sound starts the sideways phase.
        AudioSource.PlayClipAtPoint(prizeMachineSound3, prizeMachineCamTransform.position);

        //  swap in claw positions, 19.
        prizeMachineAnimation18.SetActive(false);
        prizeMachineAnimation18.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation19.SetActive(true);
        prizeMachineAnimation19.transform.localPosition = new Vector3(0, 0.75f, -300);
        // Sideways: x goes 0, -15 and on to -90 over frames 19 to 24, moving 15 units a step in
        // six steps.
        giftBox1.transform.localPosition = new Vector3(-15, 42, -420);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  swap in claw positions, 20.
        prizeMachineAnimation19.SetActive(false);
        // Frame 20 at t = 3.96 s, x -30.
        prizeMachineAnimation19.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation20.SetActive(true);
        prizeMachineAnimation20.transform.localPosition = new Vector3(0, 0.75f, -300);
        giftBox1.transform.localPosition = new Vector3(-30, 42, -420);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  swap in claw positions, 21.
        prizeMachineAnimation20.SetActive(false);
        // Frame 21 at t = 4.02 s, x -45.
        prizeMachineAnimation20.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation21.SetActive(true);
        prizeMachineAnimation21.transform.localPosition = new Vector3(0, 0.75f, -300);
        giftBox1.transform.localPosition = new Vector3(-45, 42, -420);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  swap in claw positions, 22.
        prizeMachineAnimation21.SetActive(false);
        // Frame 22 at t = 4.08 s, x -60.
        prizeMachineAnimation21.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation22.SetActive(true);
        prizeMachineAnimation22.transform.localPosition = new Vector3(0, 0.75f, -300);
        giftBox1.transform.localPosition = new Vector3(-60, 42, -420);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  swap in claw positions, 23.
        prizeMachineAnimation22.SetActive(false);
        // Frame 23 at t = 4.14 s, x -75.
        prizeMachineAnimation22.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation23.SetActive(true);
        prizeMachineAnimation23.transform.localPosition = new Vector3(0, 0.75f, -300);
        giftBox1.transform.localPosition = new Vector3(-75, 42, -420);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        //  swap in claw positions, 24.
        prizeMachineAnimation23.SetActive(false);
        prizeMachineAnimation23.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation24.SetActive(true);
        prizeMachineAnimation24.transform.localPosition = new Vector3(0, 0.75f, -300);
        // Frame 24 at t = 4.20 s. x -90 is kept for the drop, the slide and the start of the
        // growth.
        giftBox1.transform.localPosition = new Vector3(-90, 42, -420);

        //  Seconds
        yield return new WaitForSeconds(0.75f);
        // At t = 4.95 s, after the longest claw pause (0.75 s), the release sound plays.
        AudioSource.PlayClipAtPoint(prizeMachineSound1, prizeMachineCamTransform.position);

        //  swap in claw positions, 25.
        prizeMachineAnimation24.SetActive(false);
        prizeMachineAnimation24.transform.localPosition = new Vector3(0, -3000, -300);
        prizeMachineAnimation25.SetActive(true);
        prizeMachineAnimation25.transform.localPosition = new Vector3(0, 0.75f, -300);
        // Release: in the same frame claw frame 25 appears, y drops straight from 42 to 12.
        giftBox1.transform.localPosition = new Vector3(-90, 12, -420);

        //  Seconds
        yield return new WaitForSeconds(fallingPause);

        // The drop continues in 22.5-unit steps every 0.04 s: 12, -10.5, -33, -55.5, -78, -100.5,
        // -123.
        giftBox1.transform.localPosition = new Vector3(-90, -10.5f, -420);

        //  Seconds
        yield return new WaitForSeconds(fallingPause);

        // y -33 at t = 5.03 s.
        giftBox1.transform.localPosition = new Vector3(-90, -33, -420);

        //  Seconds
        yield return new WaitForSeconds(fallingPause);

        // y -55.5 at t = 5.07 s.
        giftBox1.transform.localPosition = new Vector3(-90, -55.5f, -420);

        //  Seconds
        yield return new WaitForSeconds(fallingPause);

        // y -78 at t = 5.11 s.
        giftBox1.transform.localPosition = new Vector3(-90, -78, -420);

        //  Seconds
        yield return new WaitForSeconds(fallingPause);

        // y -100.5 at t = 5.15 s.
        giftBox1.transform.localPosition = new Vector3(-90, -100.5f, -420);

        //  Seconds
        yield return new WaitForSeconds(fallingPause);

        // y -123 at t = 5.19 s.
        giftBox1.transform.localPosition = new Vector3(-90, -123, -420);

        //  Seconds
        yield return new WaitForSeconds(fallingPause);

        // The last drop step is 32.5 units, from -123 to -155.5, at t = 5.23 s; the landing sound
        // plays in the same frame.
        giftBox1.transform.localPosition = new Vector3(-90, -155.5f, -420);
        AudioSource.PlayClipAtPoint(prizeMachineGiftLandsSound, prizeMachineCamTransform.position);

        //  Slide towards the camera.
        //  Seconds
        yield return new WaitForSeconds(animPause);

        // Slide toward the camera: z goes -420, -435, -450, -465, -480, moving 15 units every 0.06
        // s and ending at t = 5.47 s.
        giftBox1.transform.localPosition = new Vector3(-90, -155.5f, -435);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        giftBox1.transform.localPosition = new Vector3(-90, -155.5f, -450);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        giftBox1.transform.localPosition = new Vector3(-90, -155.5f, -465);

        //  Seconds
        yield return new WaitForSeconds(animPause);

        // Final slide position. The box rests here for 0.75 s before growing.
        giftBox1.transform.localPosition = new Vector3(-90, -155.5f, -480);

        //  Grow in size.
        yield return new WaitForSeconds(0.75f);

        // Growth starts at t = 6.22 s: every 0.05 s the box moves nearer and grows. Scale goes
        // 275, 500, 800, 1100 while z goes -525, -600, -700, -800.
        giftBox1.transform.localPosition = new Vector3(-90, -125, -525);
        giftBox1.transform.localScale = new Vector3(275, 275, 275);

        yield return new WaitForSeconds(0.05f);

        // Scale 500 at t = 6.27 s; x and y also shift toward the upper left.
        giftBox1.transform.localPosition = new Vector3(-60, -20, -600);
        giftBox1.transform.localScale = new Vector3(500, 500, 500);

        yield return new WaitForSeconds(0.05f);

        // Scale 800 at t = 6.32 s.
        giftBox1.transform.localPosition = new Vector3(-80, 40, -700);
        giftBox1.transform.localScale = new Vector3(800, 800, 800);

        yield return new WaitForSeconds(0.05f);

        // Scale 1100 at t = 6.37 s.
        giftBox1.transform.localPosition = new Vector3(-100, 100, -800);
        giftBox1.transform.localScale = new Vector3(1100, 1100, 1100);

        yield return new WaitForSeconds(0.05f);

        // At t = 6.42 s the giant box takes over at scale 1300 and z -1000, in the same frame
        // giftBox1 is hidden, so only one box shows at the handover.
        giftBoxGiant.SetActive(true);
        giftBoxGiant.transform.localPosition = new Vector3(-155, 180, -1000);
        giftBoxGiant.transform.localScale = new Vector3(1300, 1300, 1300);
        giftBox1.SetActive(false);

        // The giant box stays on screen for 1.5 s before the explosion at t = 7.92 s.
        yield return new WaitForSeconds(1.5f);

        //  Remove all the rubbish we've created
        DestroyPrizeMachineObjects();

        //  Spawn explosions
        giftBoxExplosionBlue = Instantiate(giftBoxExplosionBluePrefab, new Vector3(-155, 100, -1000), Quaternion.Euler(0, 0, 0));
        // DestroyPrizeMachineObjects runs just before this and includes giftBoxGiant.
        // Object.Destroy takes effect at the end of the frame, so the SetActive(false) on
        // giftBoxGiant below still reaches a live object. The local position is set again after
        // parenting, which puts the explosion at the intended spot under AnimationParent.
        giftBoxExplosionBlue.transform.SetParent(AnimationParent, false);
        giftBoxExplosionBlue.transform.localPosition = new Vector3(-155, 100, -1000);
        // The yellow explosion is moved to local z -1050, 50 units further along z than the blue
        // one at -1000.
        giftBoxExplosionYellow = Instantiate(giftBoxExplosionYellowPrefab, new Vector3(-155, 100, -1000), Quaternion.Euler(0, 0, 0));
        giftBoxExplosionYellow.transform.SetParent(AnimationParent, false);
        giftBoxExplosionYellow.transform.localPosition = new Vector3(-155, 100, -1050);
        // Both explosion handles are destroyed 2 s later, at about t = 9.92 s, also in scaled
        // time.
        Invoke("DestroyGiftBoxExplosions", 2f);
        AudioSource.PlayClipAtPoint(bigExplosionSound, prizeMachineCamTransform.position);
        // Hidden in the same frame the explosions appear; its destruction, queued above, completes
        // at the end of this frame.
        giftBoxGiant.SetActive(false);

        // Seconds
        yield return new WaitForSeconds(0.3f);

        //Update Saved Coins
        CoinStuff.CoinStuffSave();


                //////CHARACTERS
            ScrollRectSnapController_CharSelect.lockedArray[randomCharacterNumber] = 1; //Change index of the array to unlocked.
            // At t = 8.22 s, after coins are saved, the drawn number is written as unlocked and
            // made the current selection, then both saves follow. A duplicate draw writes 1 over 1
            // and still becomes the selected character.
            ScrollRectSnapController_CharSelect.previousCharacterSelection = randomCharacterNumber; //Set the currently selected character.
            ScrollRectSnapController_CharSelect.SerializeCharacterSave(); //Save the array.
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(randomCharacterNumber); //Save current character selection.

            //Instantiate Prefabs
            prizeCharacter.SetActive(true);
            // AssignCharacter must run before the Play call below, because it sets the
            // AudioSource's clip. It also records the same number with
            // SerializeCharacterStuffSave.
            AssignCharacter(randomCharacterNumber);

        // The name set by AssignCharacter and the "Try Again" or "New!" text set at cash-in both
        // appear now.
        prizeMachineNameText.gameObject.SetActive(true); //Activate text
        prizeMachineTryAgainOrNewText.gameObject.SetActive(true); //Activate text

        // Plays the clip AssignCharacter just set.
        unlockedPlayerAudioSource.Play();


        // Reload is offered only when the remaining coins still cover another spin. Example: 120
        // coins left against a cost of 100 shows it; 80 left does not.
        if (CoinStuff.coinCount >= GameOverPanelController.coinsForPrizeMachine)
        {
            reloadPrizeMachineButton.SetActive(true);
        }

        // Restart and screenshot come back here. The close button, hidden at cash-in, is not
        // turned back on.
        restartButton.SetActive(true);
        screenshotButton.SetActive(true);
        // Once this is set, Update stops the routine by name on the following frames. The routine
        // is at its last yield by then, so no step after it is skipped.
        ranPrizeMachineAnimation = true;

        yield return null;

    }

    /// <summary>
    /// Reached by name through Invoke 2 s after the explosions spawn.
    /// </summary>
    private void DestroyGiftBoxExplosions()
    {
        Object.Destroy(giftBoxExplosionBlue);
        Object.Destroy(giftBoxExplosionYellow);
    }

    /// <summary>
    /// Destroys every handle filled by InstantiatePrizeMachine. It runs both near the end of the
    /// coroutine and from ClosePrizeMachineButtonPress. The held objects, characters and unicycles
    /// from AssignCharacter are not among these handles.
    /// </summary>
    private void DestroyPrizeMachineObjects()
    {
        Object.Destroy(gift0);
        Object.Destroy(gift1);
        Object.Destroy(gift2);
        Object.Destroy(gift3);
        Object.Destroy(gift4);
        Object.Destroy(gift5);
        Object.Destroy(gift6);
        Object.Destroy(gift7);
        Object.Destroy(gift8);
        Object.Destroy(gift9);
        Object.Destroy(gift10);
        Object.Destroy(gift11);
        Object.Destroy(gift12);
        Object.Destroy(gift13);
        Object.Destroy(gift14);
        Object.Destroy(gift15);
        Object.Destroy(gift16);
        Object.Destroy(gift17);
        Object.Destroy(gift18);
        Object.Destroy(gift19);
        Object.Destroy(gift20);
        Object.Destroy(gift21);
        Object.Destroy(gift22);

        // Includes giftBox1 to giftBox23 and the giant box, whether or not the coroutine has
        // already hidden them.
        Object.Destroy(giftBox1);
        Object.Destroy(giftBox2);
        Object.Destroy(giftBox3);
        Object.Destroy(giftBox4);
        Object.Destroy(giftBox5);
        Object.Destroy(giftBox6);
        Object.Destroy(giftBox7);
        Object.Destroy(giftBox8);
        Object.Destroy(giftBox9);
        Object.Destroy(giftBox10);
        Object.Destroy(giftBox11);
        Object.Destroy(giftBox12);
        Object.Destroy(giftBox13);
        Object.Destroy(giftBox14);
        Object.Destroy(giftBox15);
        Object.Destroy(giftBox16);
        Object.Destroy(giftBox17);
        Object.Destroy(giftBox18);
        Object.Destroy(giftBox19);
        Object.Destroy(giftBox20);
        Object.Destroy(giftBox21);
        Object.Destroy(giftBox22);
        Object.Destroy(giftBox23);

        Object.Destroy(giftBoxGiant);

        // The body and button model are destroyed with the rest, so each opening starts from a
        // fresh InstantiatePrizeMachine set.
        Object.Destroy(prizeMachineNoClaw);
        Object.Destroy(prizeMachineButtonOnly);

        // Claw frames 0 to 25, including the frame the sequence left in view.
        Object.Destroy(prizeMachineAnimation0);
        Object.Destroy(prizeMachineAnimation1);
        Object.Destroy(prizeMachineAnimation2);
        Object.Destroy(prizeMachineAnimation3);
        Object.Destroy(prizeMachineAnimation4);
        Object.Destroy(prizeMachineAnimation5);
        Object.Destroy(prizeMachineAnimation6);
        Object.Destroy(prizeMachineAnimation7);
        Object.Destroy(prizeMachineAnimation8);
        Object.Destroy(prizeMachineAnimation9);
        Object.Destroy(prizeMachineAnimation10);
        Object.Destroy(prizeMachineAnimation11);
        Object.Destroy(prizeMachineAnimation12);
        Object.Destroy(prizeMachineAnimation13);
        Object.Destroy(prizeMachineAnimation14);
        Object.Destroy(prizeMachineAnimation15);
        Object.Destroy(prizeMachineAnimation16);
        Object.Destroy(prizeMachineAnimation17);
        Object.Destroy(prizeMachineAnimation18);
        Object.Destroy(prizeMachineAnimation19);
        Object.Destroy(prizeMachineAnimation20);
        Object.Destroy(prizeMachineAnimation21);
        Object.Destroy(prizeMachineAnimation22);
        Object.Destroy(prizeMachineAnimation23);
        Object.Destroy(prizeMachineAnimation24);
        Object.Destroy(prizeMachineAnimation25);
    }

    /// <summary>
    /// Returns to the game view. It reverses the camera, canvas and button changes made on opening,
    /// clears both flags, destroys the machine set and swaps the audio listeners back. The time
    /// scale is set to 0.8 only when previousUnicycleSelection is 1; otherwise it keeps the 1 set
    /// when the machine was opened.
    /// </summary>
    public void ClosePrizeMachineButtonPress()
    {

        // The main camera is enabled before the machine camera and the duplicate are disabled, all
        // in one frame.
        mainCamera.gameObject.SetActive(true); //turn on main camera
        prizeMachineCamera.gameObject.SetActive(false); //turn off prize machine camera
        mainCameraDuplicate.gameObject.SetActive(false); //turn off main camera duplicte
        // Cleared so Update stops its scroll work from the next frame on.
        prizeMachineOpen = false;
        prizeMachine.SetActive(false); //turn off prize machine panel
        // The character-select canvas that opening turned on is turned off again here, along with
        // the overlay and world-space canvases below.
        charSelectCanvas.SetActive(false); //turn off charselect canvas
        prizeMachineButton.SetActive(true); //turn on prize machine button and other buttons
        restartButton.SetActive(true);
        canvasOverlayPMButton.SetActive(false); //turn off special overlay on main camera
        cashInCoinsButton.SetActive(false);
        closePrizeMachineButton.SetActive(false);
        prizeMachineBackgroundImage.SetActive(false);
        canvasWorldSpace.SetActive(false); //turn off world space canvas

        // Cleared so that Update, in a later opening, does not stop the next sequence.
        ranPrizeMachineAnimation = false;
        scoreText.SetActive(true);
        scoreText1.SetActive(true);
        bestScoreText.SetActive(true);
        bestScoreText1.SetActive(true);
        screenshotButton.SetActive(true);
        gameOverPanel.SetActive(true);

        // Removes the set spawned on opening. When no cash-in happened, the coroutine never ran,
        // so this call is what removes those objects.
        DestroyPrizeMachineObjects();

        // Selection value 1 gives 0.8; any other value leaves the time scale at 1.
        if (ScrollRectSnapController_CharSelect.previousUnicycleSelection == 1)
        {
            Time.timeScale = 0.8f;
        }

        // Mirrors the swap on opening, so exactly one of the two listeners is enabled afterward.
        playerAudioListener.enabled = true;
        prizeMachineCamAudioListener.enabled = false;

    }

    /// <summary>
    /// Runs each time the controller is enabled. It sizes the distance arrays, measures the button
    /// spacing, resets the reveal UI, fetches the AudioSource that AssignCharacter writes to, and
    /// calls the character load before any cash-in reads lockedArray. giftsArray needs at least two
    /// buttons, because elements 0 and 1 are read for the spacing.
    /// </summary>
    void OnEnable()
    {
        giftsArrayLength = giftsArray.Length;

        // Sized once here. Update indexes both arrays up to giftsArrayLength, so they match the
        // button count as it was when the controller was enabled.
        distanceToCenterArray1 = new float[giftsArrayLength];
        distanceToReposition = new float[giftsArrayLength];

        // Example: anchored x values of 0 and 90 give 90. A fractional gap such as 89.6 becomes 89
        // after the int cast, which also shortens every wrap jump.
        buttonDistance1 = (int)Mathf.Abs(giftsArray[1].GetComponent<RectTransform>().anchoredPosition.x - giftsArray[0].GetComponent<RectTransform>().anchoredPosition.x);

        // The reveal UI is reset so that re-enabling the controller does not show a prize left
        // over from an earlier spin.
        ranPrizeMachineAnimation = false;
        prizeCharacter.SetActive(false);
        prizeMachineNameText.gameObject.SetActive(false);
        prizeMachineTryAgainOrNewText.gameObject.SetActive(false);

        //AUDIO
        unlockedPlayerAudioSource = GetComponent<AudioSource>();

        //CHARACTERS
        ScrollRectSnapController_CharSelect.SerializeCharacterLoad();

    }

    /// <summary>
    /// Clears the static flag so no other code sees the machine as open while this controller is
    /// disabled.
    /// </summary>
    private void OnDisable()
    {
        prizeMachineOpen = false;
    }


    /// <summary>
    /// Per-frame endless-scroll logic for the gift row, active only while the machine is open. Each
    /// button is measured against the marker, and one that is more than 14 units to either side
    /// jumps by the full row length (count × spacing) to the other end. The nearest button is then
    /// found, and unless a drag is active the panel is eased toward it. Example: 23 buttons 90
    /// apart give a jump of 2070 anchored units.
    /// </summary>
    void Update()
    {

        if (prizeMachineOpen == true) //Only check distance between buttons when menu is open.
        {

            for (int i = 0; i < giftsArrayLength; i++)
            {
                // Distance is measured in world x through position, while the jump below is
                // applied to anchoredPosition. On a scaled canvas the 14 threshold and the jump
                // are in different units.
                distanceToReposition[i] = centerObjectToCompare1.GetComponent<RectTransform>().position.x - giftsArray[i].GetComponent<RectTransform>().position.x;
                distanceToCenterArray1[i] = Mathf.Abs(distanceToReposition[i]);

                // The button lies left of the marker by more than 14, so it jumps right by the
                // full row length.
                if (distanceToReposition[i] > 14)
                {
                    float curX = giftsArray[i].GetComponent<RectTransform>().anchoredPosition.x;
                    float curY = giftsArray[i].GetComponent<RectTransform>().anchoredPosition.y;
                    // Only x changes; y is copied back unchanged.
                    giftsArray[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(curX + (giftsArrayLength * buttonDistance1), curY);
                }

                // Mirror case: the button lies right of the marker by more than 14, so it jumps
                // left by the row length.
                if (distanceToReposition[i] < -14)
                {
                    float curX = giftsArray[i].GetComponent<RectTransform>().anchoredPosition.x;
                    float curY = giftsArray[i].GetComponent<RectTransform>().anchoredPosition.y;
                    giftsArray[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(curX - (giftsArrayLength * buttonDistance1), curY);
                }
            }

            // The minimum uses distances recorded before this frame's jumps, so a button that just
            // wrapped is still judged by its old position until the next frame.
            float minDistance1 = Mathf.Min(distanceToCenterArray1);


            // On equal distances, the last matching index is kept.
            for (int i = 0; i < giftsArrayLength; i++)
            {
                if (minDistance1 == distanceToCenterArray1[i])
                {
                    minButtonNumber1 = i;
                }
            }

            if (!dragging1)
            {
                // The target is the button's negated anchored x. Centring a button at anchored x
                // 990 puts the panel at -990, which matches the -90 per index used when opening.
                LerpToButton(-giftsArray[minButtonNumber1].GetComponent<RectTransform>().anchoredPosition.x);
            }

            if (ranPrizeMachineAnimation)
            {
                // Runs on every frame the flag stays set. Close and Reload clear the flag, so a
                // later sequence is not stopped by this line.
                StopCoroutine("prizeMachineAnimation");
            }
        }

    }

    /// <summary>
    /// Frame-rate-dependent ease: each call covers deltaTime × 10 of the remaining gap, and Lerp
    /// clamps that fraction at 1. Example: panel at -900, target -990, deltaTime 0.0167 gives t ≈
    /// 0.167 and a new x of about -915. At a deltaTime of 0.1 or more it lands exactly on the
    /// target.
    /// </summary>
    void LerpToButton(float position)
    {
        float newX = Mathf.Lerp(scrollPanel1.anchoredPosition.x, position, Time.deltaTime * 10f);
        // Only x is eased; the panel's y is copied back unchanged.
        scrollPanel1.anchoredPosition = new Vector2(newX, scrollPanel1.anchoredPosition.y);
    }

    /// <summary>
    /// Sets the flag that makes Update skip the snap, so the panel stays where the drag puts it.
    /// </summary>
    public void StartDrag1()
    {
        dragging1 = true;

    }

    /// <summary>
    /// Clearing the flag lets the next Update resume easing toward whichever button is then
    /// nearest.
    /// </summary>
    public void EndDrag1()
    {
        dragging1 = false;

    }
}
