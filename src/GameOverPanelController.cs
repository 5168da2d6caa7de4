/*
 * Declares the state of a Unity MonoBehaviour for a game-over screen. It holds private counters,
 * flags, clock values and arrays, then a long run of public references that Unity fills from the
 * Inspector: UI objects, Text labels, audio clips, scene placeholders and prefab assets. Every
 * field starts at its C# default (0, false, null, DateTime.MinValue), except the one field with an
 * initializer. Public references stay null until they are wired up in the editor. The four static
 * fields keep one shared value for as long as the program runs, while instance fields reset
 * whenever a new component is created.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameOverPanelController : MonoBehaviour {

    /// <summary>
    /// This is the only field in the class with an initializer, so each new instance starts it at
    /// 7, while every other private value starts at its type's default. Because it is private and
    /// not marked SerializeField, it does not show in the Inspector, so changing the number means
    /// editing this line.
    /// </summary>
    int howFrequentlyToShowPig = 7;
    /// <summary>
    /// Starts at 0 on each new instance and is not saved by anything declared here, so any count
    /// meant to outlive the component has to be stored elsewhere.
    /// </summary>
    int ratedUsCounter;
    /// <summary>
    /// An int defaults to 0, and 0 is also an ordinary value, so a zero here cannot by itself be
    /// told apart from "not yet set".
    /// </summary>
    int tryItOutUnicycleSelection;
    /// <summary>
    /// These bool flags all begin false on each new instance, so code that reads one before
    /// anything sets it sees false; false is therefore both the initial state and the "not
    /// happened" state.
    /// </summary>
    bool prizeMachineCharStillAvailable;
    bool pigIsLocked;
    bool secretUnlockCharStillAvailable;
    /// <summary>
    /// These two flags belong to the instance, so they return to false if the component is
    /// recreated, unlike the static fields further down.
    /// </summary>
    bool pressedWatchAdButton;
    bool pressedGiftButton;
    /// <summary>
    /// Nothing in these declarations clears this flag between plays, so any per-play reset depends
    /// on the code that sets it.
    /// </summary>
    bool secretCharWasUnlockedThisPlay;
    bool ranGOCoinsTotalSinceDownloadCheck;
    bool needToCheckPrizeMachine;

    /// <summary>
    /// DateTime fields default to DateTime.MinValue, not to the current time. Subtracting MinValue
    /// from a real time gives a span of hundreds of thousands of days rather than a small interval,
    /// so a real time must be stored before any difference is taken.
    /// </summary>
    System.DateTime lastGiftTime;
    /// <summary>
    /// DateTime.Now returns local time and DateTime.UtcNow returns universal time. Mixing the two
    /// in one subtraction shifts the result by the device's UTC offset, for example by 5 hours.
    /// </summary>
    System.DateTime currentTime;
    System.DateTime fakeLastGiftTime;
    /// <summary>
    /// TimeSpan defaults to zero. Its Hours property only covers 0 to 23, while TotalHours counts
    /// the whole span. For a span of 26 hours 30 minutes, Hours is 2 and TotalHours is 26.5, so the
    /// choice matters whenever a span can exceed a day.
    /// </summary>
    System.TimeSpan difference;
    /// <summary>
    /// These are plain ints starting at 0. Casting a double such as 26.5 to int truncates toward
    /// zero and gives 26.
    /// </summary>
    int countdownHours;
    int countdownMinutes;
    /// <summary>
    /// This starts false, and as a plain field it only stays accurate if whatever starts and ends
    /// the text animation also sets and clears it.
    /// </summary>
    bool textAnimationRunning;
    /// <summary>
    /// Both counts start at 0. Dividing one int by another truncates, so 3 / 8 gives 0; a ratio or
    /// percentage needs a cast to float first.
    /// </summary>
    int charCountCurrentlyUnlocked;
    int charCountTotal;
    /// <summary>
    /// Array fields are null until an array is assigned, so indexing one or reading its Length
    /// before then throws a NullReferenceException.
    /// </summary>
    int[] lockedCharArrayLocal;
    /// <summary>
    /// Assigning one array field to the other copies only the reference, so both names then share
    /// the same elements; a separate copy needs Clone or Array.Copy.
    /// </summary>
    int[] lockedCharArrayLocalPrevious;
    /// <summary>
    /// These counters start at 0. When used as indices into the arrays above, they must stay below
    /// that array's Length or an IndexOutOfRangeException follows.
    /// </summary>
    int lockedCharArrayCounter;
    int lockedCharArrayCounterPrevious;

    /// <summary>
    /// Unity serializes public fields like these and they are assigned in the Inspector. An
    /// unassigned one compares equal to null, and using it throws UnassignedReferenceException.
    /// Unity matches saved values by field name, so renaming a field drops its assignment unless
    /// FormerlySerializedAs is added; reordering fields does not matter.
    /// </summary>
    public GameObject freeGiftOption;
    public GameObject earnByWatchingAnAdOption;
    public GameObject prizeMachineOption;
    public GameObject coinsToGoOption;
    public GameObject countdownToGiftOption;
    /// <summary>
    /// This field is declared as a GameObject rather than a Text, so SetActive works on it directly
    /// but changing its words needs GetComponent&lt;Text&gt;() first. The same applies to the other
    /// GameObject fields whose names end in Text.
    /// </summary>
    public GameObject freeGiftButton;
    public GameObject freeGiftText;
    public GameObject numberOfActionFiguresOption1;
    public GameObject numberOfActionFiguresOption2;
    public GameObject getThemAllOption;
    public GameObject rateUsOption;
    public GameObject shop1Option;
    public GameObject shop3Option;
    public GameObject shop3OptionButton;
    public GameObject shop1OptionStickers;
    public GameObject unlockedAllChar1Option;
    public GameObject bannerUnicycleDisplayOption;
    public GameObject bannerCharactersDisplayOption;
    public GameObject mainCamGOCharacters;
    public GameObject GameOverCharacterOptionBackgroundImage;
    public GameObject tryItOutUnicycleButton;
    public GameObject IAPButton;
    public GameObject coinMultiplierAndBonusCoinsText;
    public GameObject notAvailableFromPrizeMachineText;
    public GameObject newActionFiguresMonthlyOption;
    public GameObject restartButton;
    public GameObject settingsButton;
    public GameObject leaderboardButton;
    public GameObject prizeMachineButton;
    public GameObject prizeMachineText;
    public GameObject coinsToGoText;
    public GameObject freeCoinsText;
    public GameObject watchAdButton;
    public GameObject charSelectCanvasCloseButton;
    public GameObject secretUnlockCharInfoPanel;
    public GameObject secretUnlockCharInfoPanelCloseButton;
    public GameObject secretUNLOCKEDCloseButton;
    /// <summary>
    /// Text fields point straight at the UI component, so their .text can be set without a lookup.
    /// The GameObject fields above give access to SetActive and need GetComponent to reach any
    /// component.
    /// </summary>
    public Text newActionFiguresMonthlyText;
    public Text IAPButtonPriceText;
    public Text characterNameText;
    public Text questionMarkText;
    public Text countdownToGiftText;
    public Text youGotCoinsText;
    public Text watchedAdRewardText;
    public Text numberOfActionFiguresText1;
    public Text numberOfActionFiguresText2;
    public Text shop1Text;
    public Text unlockedAllChars1Text;
    public Text secretUnlockCharInfoPanelNotAvailableText;
    public Text secretUnlockCharInfoPanelQuestionMarksText;
    public Text nameTextCharInfoPanel;
    /// <summary>
    /// This is a prefab asset reference. Instantiate makes copies of it in the scene, and per-copy
    /// changes belong on the object Instantiate returns, not on this field.
    /// </summary>
    public GameObject coinForGiftPrefab;
    public Loader loaderRef;
    /// <summary>
    /// Despite the GO suffix, this holds an AudioSource component, so Play, Pause, Stop and volume
    /// can be reached directly without GetComponent.
    /// </summary>
    public AudioSource soundtrackGO;
    /// <summary>
    /// An AudioClip holds sound data only and needs an AudioSource to play it. PlayOneShot lets
    /// several clips overlap on one source without replacing its assigned clip.
    /// </summary>
    public AudioClip coinClip;
    public AudioClip unlockedPlayerClip;
    public AudioClip youAreABossClip;
    /// <summary>
    /// Strings start null rather than empty, so calling a string method or reading Length on one
    /// throws until a value is assigned, whereas concatenating with + treats null as empty. The
    /// same holds for the other private strings below.
    /// </summary>
    string localPrice;
    /// <summary>
    /// This field is private and not serialized, so the Inspector cannot fill it. It stays null
    /// until code assigns it, for example from GetComponent or AddComponent.
    /// </summary>
    AudioSource unlockedPlayerAudioSource;
    int previousOptionLocal;
    int previousOptionLocalMinus1;
    string notificationMessageChosen;
    /// <summary>
    /// Because it is static, one value is shared by every instance of this component and it
    /// survives scene reloads while the program runs. Unity does not serialize statics and nothing
    /// here saves it, so it restarts at 0 on each launch.
    /// </summary>
    static int shopRotationCounter;
    string rateText;
    string rateURL;

    //Character Select Audio
    public AudioClip yetiClip;
    /// <summary>
    /// Each clip is its own serialized field, so adding one means declaring a field and assigning
    /// it in the Inspector. Their order does not follow the prefab groups below (the clips start
    /// with yeti, the prefab groups with Cow), so position in this list cannot pair a clip with a
    /// prefab group.
    /// </summary>
    public AudioClip sheriffClip;
    public AudioClip godfatherClip;
    public AudioClip lumberjackClip;
    public AudioClip rockstarClip;
    public AudioClip pilotClip;
    public AudioClip stewartClip;
    public AudioClip policeClip;
    public AudioClip fireClip;
    public AudioClip vikingClip;
    public AudioClip mormonClip;
    public AudioClip hunterClip;
    public AudioClip sasqClip;
    public AudioClip grimClip;
    public AudioClip jackClip;
    public AudioClip queenClip;
    public AudioClip kingClip;
    public AudioClip jawsClip;
    public AudioClip couchClip;
    public AudioClip oldWomanClip;
    public AudioClip armchairClip;
    public AudioClip bingeClip;
    public AudioClip criticClip;
    public AudioClip actressClip;
    public AudioClip pigClip;
    public AudioClip trexClip;
    public AudioClip kylethellamaClip;
    public AudioClip squirrelClip;
    public AudioClip robberClip;
    public AudioClip armyDudeClip;
    public AudioClip cavemanClip;
    public AudioClip mimeClip;
    public AudioClip mountainManClip;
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


    public ScrollRectSnapController_CharSelect ScrollRectSnapController_CharSelectRef;
    /// <summary>
    /// This holds the Camera component itself, so enabling or disabling it controls whether that
    /// camera renders without deactivating its whole GameObject.
    /// </summary>
    public Camera mainCameraDuplicate;
    /// <summary>
    /// Calling SetActive(false) on a canvas object hides every UI element beneath it and stops
    /// their update callbacks until it is reactivated.
    /// </summary>
    public GameObject charSelectCanvas;
    public GameObject canvas;
    public GameObject charSelect;
    public GameObject charSelectBuyButton;
    public GameObject charSelectPlayButton;
    public GameObject charSelectBackgroundImage;
    public GameObject canvasOverlayPMButton;
    public GameObject cashInCoinsButton;
    public GameObject closePrizeMachineButton;
    public GameObject canvasWorldSpace;
    public GameObject prizeMachineBackgroundImage;
    public GameObject screenshotButton;
    public GameObject screenshotButtonGOPanel;
    public GameObject charSelectCharCount;
    public GameObject canvasWorldSpaceGOCharacters;
    /// <summary>
    /// This is held as a Transform, so position, parenting and child lookup are direct, and
    /// .gameObject reaches the object itself.
    /// </summary>
    public Transform player;
    public GameObject playerPHObject;
    public GameObject unicyclePHObject;

    /// <summary>
    /// These fields are private and not serialized, so they stay null until code assigns them, and
    /// a null check shows whether one is currently held. After the referenced object is destroyed,
    /// Unity's overloaded == makes the field compare equal to null, even though the C# reference
    /// itself is still stored.
    /// </summary>
    GameObject pinSelection;
    GameObject charSelection1;
    GameObject charSelection2;
    GameObject charSelection3;
    GameObject charSelection4;
    GameObject charSelection5;
    GameObject charSelection6;
    GameObject charSelection7;
    GameObject charSelection8;
    /// <summary>
    /// The eight numbered fields here are separate fields rather than an array, so walking them
    /// needs a switch or a temporary array. The same holds for the char and unicycle groups.
    /// </summary>
    GameObject uniSelection1;
    GameObject uniSelection2;
    GameObject uniSelection3;
    GameObject uniSelection4;
    GameObject uniSelection5;
    GameObject uniSelection6;
    GameObject uniSelection7;
    GameObject uniSelection8;
    /// <summary>
    /// There are three pin fields but eight each of character and unicycle fields, so code that
    /// walks several groups with one index must respect the smaller count.
    /// </summary>
    GameObject pin1;
    GameObject pin2;
    GameObject pin3;
    GameObject char1;
    GameObject char2;
    GameObject char3;
    GameObject char4;
    GameObject char5;
    GameObject char6;
    GameObject char7;
    GameObject char8;
    GameObject unicycle1;
    GameObject unicycle2;
    GameObject unicycle3;
    GameObject unicycle4;
    GameObject unicycle5;
    GameObject unicycle6;
    GameObject unicycle7;
    GameObject unicycle8;

	/// <summary>
	/// This instance int starts at 0 and, unlike the static fields that follow, does not outlive
	/// the component.
	/// </summary>
	int characterSelectionVariable;

	/// <summary>
	/// As a public static field, any script can read or write it without a reference to this
	/// component, and every instance sees the same value. Unity does not serialize statics, so it
	/// never appears in the Inspector and is lost when the program exits.
	/// </summary>
	public static int previousCharacterShown;
	/// <summary>
	/// Being static, it starts at 0 once per program run rather than once per panel, so a count
	/// kept here keeps rising across scene loads until code resets it.
	/// </summary>
	public static int numberTimesShownCharacterDisplay;
	
	/// <summary>
	/// This static bool is shared across the program, so once set to true it stays true for every
	/// instance until some code clears it.
	/// </summary>
	public static bool purchaseBegunOnGameOverPanel;
	
	public RestartButton restartButtonRef;
	public CoinText coinTextRef;
    /// <summary>
    /// The public placeholders come as eight for characters, three for pins and eight for
    /// unicycles, the same counts as the private char, pin and unicycle fields declared above.
    /// </summary>
    public GameObject charPlaceholder1;
    public GameObject charPlaceholder2;
    public GameObject charPlaceholder3;
    public GameObject charPlaceholder4;
    public GameObject charPlaceholder5;
    public GameObject charPlaceholder6;
    public GameObject charPlaceholder7;
    public GameObject charPlaceholder8;
    public GameObject pin1Placeholder;
    public GameObject pin2Placeholder;
    public GameObject pin3Placeholder;
    public GameObject uni1Placeholder;
    public GameObject uni2Placeholder;
    public GameObject uni3Placeholder;
    public GameObject uni4Placeholder;
    public GameObject uni5Placeholder;
    public GameObject uni6Placeholder;
    public GameObject uni7Placeholder;
    public GameObject uni8Placeholder;
    public GameObject unicyclePH4GOChar;

	/// <summary>
	/// Three sets of unicycle prefabs follow, named plain, wooden and golden, each declared as
	/// eight separate fields numbered 1 to 8.
	/// </summary>
	public GameObject uniPrefab1;
	public GameObject uniPrefab2;
	public GameObject uniPrefab3;
	public GameObject uniPrefab4;
	public GameObject uniPrefab5;
	public GameObject uniPrefab6;
	public GameObject uniPrefab7;
	public GameObject uniPrefab8;
	
	public GameObject woodenUniPrefab1;
	public GameObject woodenUniPrefab2;
	public GameObject woodenUniPrefab3;
	public GameObject woodenUniPrefab4;
	public GameObject woodenUniPrefab5;
	public GameObject woodenUniPrefab6;
	public GameObject woodenUniPrefab7;
	public GameObject woodenUniPrefab8;	
	
	public GameObject goldenUniPrefab1;
	public GameObject goldenUniPrefab2;
	public GameObject goldenUniPrefab3;
	public GameObject goldenUniPrefab4;
	public GameObject goldenUniPrefab5;
	public GameObject goldenUniPrefab6;
	public GameObject goldenUniPrefab7;
	public GameObject goldenUniPrefab8;
	
	/// <summary>
	/// Unlike the character groups further down, these prefabs are single fields with no numbered
	/// variants.
	/// </summary>
	public GameObject bowlingPinPrefab;
	public GameObject coinForJugglingPrefab;
	public GameObject saiSwordPrefab;
	public GameObject sawPrefab;
	public GameObject axePrefab;
	public GameObject moneybagPrefab;
	public GameObject tabletPrefab;
	public GameObject acornPrefab;
	public GameObject scissorsPrefab;
	public GameObject armyGunPrefab;
	public GameObject cavemanClubPrefab;
	public GameObject mimeJugglingObjectPrefab;
	public GameObject beaverHatPrefab;
	public GameObject snowConePrefab;
	public GameObject golfClubPrefab;
	public GameObject eggPrefab;
	public GameObject panPrefab;
	public GameObject baseballBatPrefab;
	public GameObject bottlePrefab;
	public GameObject footballPrefab;
	public GameObject rainbowPrefab;
	public GameObject alienGunPrefab;
	public GameObject bonePrefab;
	public GameObject tacoPrefab;
	public GameObject rabbitPrefab;
	public GameObject redBallPrefab;
	public GameObject lightSwordPrefab;
	public GameObject cheesePrefab;
	public GameObject pistolPrefab;
	public GameObject hammerPrefab;
	public GameObject magnifyingGlassPrefab;
	public GameObject fishPrefab;
	public GameObject discoBallPrefab;
	public GameObject drumstickPrefab;
	public GameObject wandPrefab;
	public GameObject samuraiSwordPrefab;
	public GameObject pingpongPaddlePrefab;
	public GameObject microphonePrefab;
	public GameObject hockeyStickPrefab;
	public GameObject scissorsSheepPrefab;
	public GameObject arrowPrefab;
	public GameObject soccerBallPrefab;
	public GameObject catPrefab;
	public GameObject gavelPrefab;
	public GameObject toothbrushPrefab;
	public GameObject basketballPrefab;
	public GameObject snowBallPrefab;
	public GameObject hipsterCoffeePrefab;
	public GameObject tennisRacketPrefab;
	public GameObject plungerPrefab;
	public GameObject godfatherGunPrefab;
	public GameObject chainsawPrefab;
	public GameObject guitarPrefab;
	public GameObject airplanePrefab;
	public GameObject wineGlassPrefab;
	public GameObject nightstickPrefab;
	public GameObject fireExtinguisherPrefab;
	public GameObject vikingAxePrefab;
	public GameObject bluebookPrefab;
	public GameObject hunterGunPrefab;
	public GameObject cameraPrefab;
	public GameObject scythePrefab;
	public GameObject scepterPrefab;
	public GameObject scepterQueenPrefab;
	public GameObject kingSwordPrefab;
	public GameObject lifeguardFloatPrefab;
	public GameObject ukulelePrefab;
	public GameObject dumbbellPrefab;
	public GameObject trophyPrefab;
	public GameObject legPrefab;
	public GameObject beerCanPrefab;
	public GameObject flowerPrefab;
	public GameObject bighandPrefab;
	public GameObject remotePrefab;
	public GameObject popcornPrefab;
	public GameObject oscarPrefab;
	public GameObject speargunPrefab;
	public GameObject pickPrefab;
	public GameObject maracaPrefab;
	public GameObject bananaPrefab;
	public GameObject spearPrefab;
	public GameObject flagPrefab;
	public GameObject bookPrefab;
	public GameObject daggerPrefab;
	public GameObject macePrefab;
    public GameObject pugTreatPrefab;
    public GameObject paintbrushPrefab;

    /// <summary>
    /// From here on, each group declares eight numbered prefab fields. In this group and the next
    /// few, the number comes before the word Prefab, as in Cow1Prefab.
    /// </summary>
    public GameObject Cow1Prefab;
    public GameObject Cow2Prefab;
    public GameObject Cow3Prefab;
    public GameObject Cow4Prefab;
    public GameObject Cow5Prefab;
    public GameObject Cow6Prefab;
    public GameObject Cow7Prefab;
    public GameObject Cow8Prefab;

    public GameObject pig1Prefab;
    public GameObject pig2Prefab;
    public GameObject pig3Prefab;
    public GameObject pig4Prefab;
    public GameObject pig5Prefab;
    public GameObject pig6Prefab;
    public GameObject pig7Prefab;
    public GameObject pig8Prefab;

    public GameObject trex1Prefab;
    public GameObject trex2Prefab;
    public GameObject trex3Prefab;
    public GameObject trex4Prefab;
    public GameObject trex5Prefab;
    public GameObject trex6Prefab;
    public GameObject trex7Prefab;
    public GameObject trex8Prefab;

    public GameObject kylethellama1Prefab;
    public GameObject kylethellama2Prefab;
    public GameObject kylethellama3Prefab;
    public GameObject kylethellama4Prefab;
    public GameObject kylethellama5Prefab;
    public GameObject kylethellama6Prefab;
    public GameObject kylethellama7Prefab;
    public GameObject kylethellama8Prefab;

    public GameObject squirrel1Prefab;
    public GameObject squirrel2Prefab;
    public GameObject squirrel3Prefab;
    public GameObject squirrel4Prefab;
    public GameObject squirrel5Prefab;
    public GameObject squirrel6Prefab;
    public GameObject squirrel7Prefab;
    public GameObject squirrel8Prefab;

    public GameObject robber1Prefab;
    public GameObject robber2Prefab;
    public GameObject robber3Prefab;
    public GameObject robber4Prefab;
    public GameObject robber5Prefab;
    public GameObject robber6Prefab;
    public GameObject robber7Prefab;
    public GameObject robber8Prefab;

    public GameObject armyDude1Prefab;
    public GameObject armyDude2Prefab;
    public GameObject armyDude3Prefab;
    public GameObject armyDude4Prefab;
    public GameObject armyDude5Prefab;
    public GameObject armyDude6Prefab;
    public GameObject armyDude7Prefab;
    public GameObject armyDude8Prefab;

    public GameObject caveman1Prefab;
    public GameObject caveman2Prefab;
    public GameObject caveman3Prefab;
    public GameObject caveman4Prefab;
    public GameObject caveman5Prefab;
    public GameObject caveman6Prefab;
    public GameObject caveman7Prefab;
    public GameObject caveman8Prefab;

    /// <summary>
    /// From this group on, the number follows the word Prefab, as in mimePrefab1, so any search or
    /// rename across all groups must allow for both orders.
    /// </summary>
    public GameObject mimePrefab1;
    public GameObject mimePrefab2;
    public GameObject mimePrefab3;
    public GameObject mimePrefab4;
    public GameObject mimePrefab5;
    public GameObject mimePrefab6;
    public GameObject mimePrefab7;
    public GameObject mimePrefab8;

    public GameObject mountainManPrefab1;
    public GameObject mountainManPrefab2;
    public GameObject mountainManPrefab3;
    public GameObject mountainManPrefab4;
    public GameObject mountainManPrefab5;
    public GameObject mountainManPrefab6;
    public GameObject mountainManPrefab7;
    public GameObject mountainManPrefab8;

    public GameObject yetiPrefab1;
    public GameObject yetiPrefab2;
    public GameObject yetiPrefab3;
    public GameObject yetiPrefab4;
    public GameObject yetiPrefab5;
    public GameObject yetiPrefab6;
    public GameObject yetiPrefab7;
    public GameObject yetiPrefab8;

    public GameObject ninjaPrefab1;
    public GameObject ninjaPrefab2;
    public GameObject ninjaPrefab3;
    public GameObject ninjaPrefab4;
    public GameObject ninjaPrefab5;
    public GameObject ninjaPrefab6;
    public GameObject ninjaPrefab7;
    public GameObject ninjaPrefab8;

    public GameObject golferPrefab1;
    public GameObject golferPrefab2;
    public GameObject golferPrefab3;
    public GameObject golferPrefab4;
    public GameObject golferPrefab5;
    public GameObject golferPrefab6;
    public GameObject golferPrefab7;
    public GameObject golferPrefab8;

    public GameObject chickenPrefab1;
    public GameObject chickenPrefab2;
    public GameObject chickenPrefab3;
    public GameObject chickenPrefab4;
    public GameObject chickenPrefab5;
    public GameObject chickenPrefab6;
    public GameObject chickenPrefab7;
    public GameObject chickenPrefab8;

    public GameObject cookPrefab1;
    public GameObject cookPrefab2;
    public GameObject cookPrefab3;
    public GameObject cookPrefab4;
    public GameObject cookPrefab5;
    public GameObject cookPrefab6;
    public GameObject cookPrefab7;
    public GameObject cookPrefab8;

    public GameObject genghisPrefab1;
    public GameObject genghisPrefab2;
    public GameObject genghisPrefab3;
    public GameObject genghisPrefab4;
    public GameObject genghisPrefab5;
    public GameObject genghisPrefab6;
    public GameObject genghisPrefab7;
    public GameObject genghisPrefab8;

    public GameObject babyPrefab1;
    public GameObject babyPrefab2;
    public GameObject babyPrefab3;
    public GameObject babyPrefab4;
    public GameObject babyPrefab5;
    public GameObject babyPrefab6;
    public GameObject babyPrefab7;
    public GameObject babyPrefab8;

    public GameObject footballerPrefab1;
    public GameObject footballerPrefab2;
    public GameObject footballerPrefab3;
    public GameObject footballerPrefab4;
    public GameObject footballerPrefab5;
    public GameObject footballerPrefab6;
    public GameObject footballerPrefab7;
    public GameObject footballerPrefab8;

    public GameObject unicornPrefab1;
    public GameObject unicornPrefab2;
    public GameObject unicornPrefab3;
    public GameObject unicornPrefab4;
    public GameObject unicornPrefab5;
    public GameObject unicornPrefab6;
    public GameObject unicornPrefab7;
    public GameObject unicornPrefab8;

    public GameObject alienPrefab1;
    public GameObject alienPrefab2;
    public GameObject alienPrefab3;
    public GameObject alienPrefab4;
    public GameObject alienPrefab5;
    public GameObject alienPrefab6;
    public GameObject alienPrefab7;
    public GameObject alienPrefab8;

    public GameObject dogPrefab1;
    public GameObject dogPrefab2;
    public GameObject dogPrefab3;
    public GameObject dogPrefab4;
    public GameObject dogPrefab5;
    public GameObject dogPrefab6;
    public GameObject dogPrefab7;
    public GameObject dogPrefab8;

    public GameObject luchadorPrefab1;
    public GameObject luchadorPrefab2;
    public GameObject luchadorPrefab3;
    public GameObject luchadorPrefab4;
    public GameObject luchadorPrefab5;
    public GameObject luchadorPrefab6;
    public GameObject luchadorPrefab7;
    public GameObject luchadorPrefab8;

    public GameObject magicianPrefab1;
    public GameObject magicianPrefab2;
    public GameObject magicianPrefab3;
    public GameObject magicianPrefab4;
    public GameObject magicianPrefab5;
    public GameObject magicianPrefab6;
    public GameObject magicianPrefab7;
    public GameObject magicianPrefab8;

    public GameObject clownPrefab1;
    public GameObject clownPrefab2;
    public GameObject clownPrefab3;
    public GameObject clownPrefab4;
    public GameObject clownPrefab5;
    public GameObject clownPrefab6;
    public GameObject clownPrefab7;
    public GameObject clownPrefab8;

    public GameObject creepyClownPrefab1;
    public GameObject creepyClownPrefab2;
    public GameObject creepyClownPrefab3;
    public GameObject creepyClownPrefab4;
    public GameObject creepyClownPrefab5;
    public GameObject creepyClownPrefab6;
    public GameObject creepyClownPrefab7;
    public GameObject creepyClownPrefab8;

    public GameObject botPrefab1;
    public GameObject botPrefab2;
    public GameObject botPrefab3;
    public GameObject botPrefab4;
    public GameObject botPrefab5;
    public GameObject botPrefab6;
    public GameObject botPrefab7;
    public GameObject botPrefab8;

    public GameObject ratPrefab1;
    public GameObject ratPrefab2;
    public GameObject ratPrefab3;
    public GameObject ratPrefab4;
    public GameObject ratPrefab5;
    public GameObject ratPrefab6;
    public GameObject ratPrefab7;
    public GameObject ratPrefab8;

    public GameObject sheriffPrefab1;
    public GameObject sheriffPrefab2;
    public GameObject sheriffPrefab3;
    public GameObject sheriffPrefab4;
    public GameObject sheriffPrefab5;
    public GameObject sheriffPrefab6;
    public GameObject sheriffPrefab7;
    public GameObject sheriffPrefab8;

    public GameObject constructionPrefab1;
    public GameObject constructionPrefab2;
    public GameObject constructionPrefab3;
    public GameObject constructionPrefab4;
    public GameObject constructionPrefab5;
    public GameObject constructionPrefab6;
    public GameObject constructionPrefab7;
    public GameObject constructionPrefab8;

    public GameObject detectivePrefab1;
    public GameObject detectivePrefab2;
    public GameObject detectivePrefab3;
    public GameObject detectivePrefab4;
    public GameObject detectivePrefab5;
    public GameObject detectivePrefab6;
    public GameObject detectivePrefab7;
    public GameObject detectivePrefab8;

    public GameObject penguinPrefab1;
    public GameObject penguinPrefab2;
    public GameObject penguinPrefab3;
    public GameObject penguinPrefab4;
    public GameObject penguinPrefab5;
    public GameObject penguinPrefab6;
    public GameObject penguinPrefab7;
    public GameObject penguinPrefab8;

    public GameObject discoPrefab1;
    public GameObject discoPrefab2;
    public GameObject discoPrefab3;
    public GameObject discoPrefab4;
    public GameObject discoPrefab5;
    public GameObject discoPrefab6;
    public GameObject discoPrefab7;
    public GameObject discoPrefab8;

    public GameObject wolfPrefab1;
    public GameObject wolfPrefab2;
    public GameObject wolfPrefab3;
    public GameObject wolfPrefab4;
    public GameObject wolfPrefab5;
    public GameObject wolfPrefab6;
    public GameObject wolfPrefab7;
    public GameObject wolfPrefab8;

    public GameObject yesmanPrefab1;
    public GameObject yesmanPrefab2;
    public GameObject yesmanPrefab3;
    public GameObject yesmanPrefab4;
    public GameObject yesmanPrefab5;
    public GameObject yesmanPrefab6;
    public GameObject yesmanPrefab7;
    public GameObject yesmanPrefab8;

    public GameObject wizardPrefab1;
    public GameObject wizardPrefab2;
    public GameObject wizardPrefab3;
    public GameObject wizardPrefab4;
    public GameObject wizardPrefab5;
    public GameObject wizardPrefab6;
    public GameObject wizardPrefab7;
    public GameObject wizardPrefab8;

    public GameObject samuraiPrefab1;
    public GameObject samuraiPrefab2;
    public GameObject samuraiPrefab3;
    public GameObject samuraiPrefab4;
    public GameObject samuraiPrefab5;
    public GameObject samuraiPrefab6;
    public GameObject samuraiPrefab7;
    public GameObject samuraiPrefab8;

    public GameObject pingpongPrefab1;
    public GameObject pingpongPrefab2;
    public GameObject pingpongPrefab3;
    public GameObject pingpongPrefab4;
    public GameObject pingpongPrefab5;
    public GameObject pingpongPrefab6;
    public GameObject pingpongPrefab7;
    public GameObject pingpongPrefab8;

    public GameObject elvisPrefab1;
    public GameObject elvisPrefab2;
    public GameObject elvisPrefab3;
    public GameObject elvisPrefab4;
    public GameObject elvisPrefab5;
    public GameObject elvisPrefab6;
    public GameObject elvisPrefab7;
    public GameObject elvisPrefab8;

    public GameObject hockeyPrefab1;
    public GameObject hockeyPrefab2;
    public GameObject hockeyPrefab3;
    public GameObject hockeyPrefab4;
    public GameObject hockeyPrefab5;
    public GameObject hockeyPrefab6;
    public GameObject hockeyPrefab7;
    public GameObject hockeyPrefab8;

    public GameObject sheepPrefab1;
    public GameObject sheepPrefab2;
    public GameObject sheepPrefab3;
    public GameObject sheepPrefab4;
    public GameObject sheepPrefab5;
    public GameObject sheepPrefab6;
    public GameObject sheepPrefab7;
    public GameObject sheepPrefab8;

    public GameObject robinhoodPrefab1;
    public GameObject robinhoodPrefab2;
    public GameObject robinhoodPrefab3;
    public GameObject robinhoodPrefab4;
    public GameObject robinhoodPrefab5;
    public GameObject robinhoodPrefab6;
    public GameObject robinhoodPrefab7;
    public GameObject robinhoodPrefab8;

    public GameObject soccerPrefab1;
    public GameObject soccerPrefab2;
    public GameObject soccerPrefab3;
    public GameObject soccerPrefab4;
    public GameObject soccerPrefab5;
    public GameObject soccerPrefab6;
    public GameObject soccerPrefab7;
    public GameObject soccerPrefab8;

    public GameObject coyotePrefab1;
    public GameObject coyotePrefab2;
    public GameObject coyotePrefab3;
    public GameObject coyotePrefab4;
    public GameObject coyotePrefab5;
    public GameObject coyotePrefab6;
    public GameObject coyotePrefab7;
    public GameObject coyotePrefab8;

    public GameObject judgePrefab1;
    public GameObject judgePrefab2;
    public GameObject judgePrefab3;
    public GameObject judgePrefab4;
    public GameObject judgePrefab5;
    public GameObject judgePrefab6;
    public GameObject judgePrefab7;
    public GameObject judgePrefab8;

    public GameObject dentistPrefab1;
    public GameObject dentistPrefab2;
    public GameObject dentistPrefab3;
    public GameObject dentistPrefab4;
    public GameObject dentistPrefab5;
    public GameObject dentistPrefab6;
    public GameObject dentistPrefab7;
    public GameObject dentistPrefab8;

    public GameObject basketballPrefab1;
    public GameObject basketballPrefab2;
    public GameObject basketballPrefab3;
    public GameObject basketballPrefab4;
    public GameObject basketballPrefab5;
    public GameObject basketballPrefab6;
    public GameObject basketballPrefab7;
    public GameObject basketballPrefab8;

    public GameObject eskimoPrefab1;
    public GameObject eskimoPrefab2;
    public GameObject eskimoPrefab3;
    public GameObject eskimoPrefab4;
    public GameObject eskimoPrefab5;
    public GameObject eskimoPrefab6;
    public GameObject eskimoPrefab7;
    public GameObject eskimoPrefab8;

    public GameObject hipsterPrefab1;
    public GameObject hipsterPrefab2;
    public GameObject hipsterPrefab3;
    public GameObject hipsterPrefab4;
    public GameObject hipsterPrefab5;
    public GameObject hipsterPrefab6;
    public GameObject hipsterPrefab7;
    public GameObject hipsterPrefab8;

    public GameObject tennisPrefab1;
    public GameObject tennisPrefab2;
    public GameObject tennisPrefab3;
    public GameObject tennisPrefab4;
    public GameObject tennisPrefab5;
    public GameObject tennisPrefab6;
    public GameObject tennisPrefab7;
    public GameObject tennisPrefab8;

    public GameObject plumberPrefab1;
    public GameObject plumberPrefab2;
    public GameObject plumberPrefab3;
    public GameObject plumberPrefab4;
    public GameObject plumberPrefab5;
    public GameObject plumberPrefab6;
    public GameObject plumberPrefab7;
    public GameObject plumberPrefab8;

    public GameObject godfatherPrefab1;
    public GameObject godfatherPrefab2;
    public GameObject godfatherPrefab3;
    public GameObject godfatherPrefab4;
    public GameObject godfatherPrefab5;
    public GameObject godfatherPrefab6;
    public GameObject godfatherPrefab7;
    public GameObject godfatherPrefab8;

    public GameObject lumberjackPrefab1;
    public GameObject lumberjackPrefab2;
    public GameObject lumberjackPrefab3;
    public GameObject lumberjackPrefab4;
    public GameObject lumberjackPrefab5;
    public GameObject lumberjackPrefab6;
    public GameObject lumberjackPrefab7;
    public GameObject lumberjackPrefab8;

    public GameObject rockstarPrefab1;
    public GameObject rockstarPrefab2;
    public GameObject rockstarPrefab3;
    public GameObject rockstarPrefab4;
    public GameObject rockstarPrefab5;
    public GameObject rockstarPrefab6;
    public GameObject rockstarPrefab7;
    public GameObject rockstarPrefab8;

    public GameObject pilotPrefab1;
    public GameObject pilotPrefab2;
    public GameObject pilotPrefab3;
    public GameObject pilotPrefab4;
    public GameObject pilotPrefab5;
    public GameObject pilotPrefab6;
    public GameObject pilotPrefab7;
    public GameObject pilotPrefab8;

    public GameObject stewartPrefab1;
    public GameObject stewartPrefab2;
    public GameObject stewartPrefab3;
    public GameObject stewartPrefab4;
    public GameObject stewartPrefab5;
    public GameObject stewartPrefab6;
    public GameObject stewartPrefab7;
    public GameObject stewartPrefab8;

    public GameObject policePrefab1;
    public GameObject policePrefab2;
    public GameObject policePrefab3;
    public GameObject policePrefab4;
    public GameObject policePrefab5;
    public GameObject policePrefab6;
    public GameObject policePrefab7;
    public GameObject policePrefab8;

    public GameObject firePrefab1;
    public GameObject firePrefab2;
    public GameObject firePrefab3;
    public GameObject firePrefab4;
    public GameObject firePrefab5;
    public GameObject firePrefab6;
    public GameObject firePrefab7;
    public GameObject firePrefab8;

    public GameObject vikingPrefab1;
    public GameObject vikingPrefab2;
    public GameObject vikingPrefab3;
    public GameObject vikingPrefab4;
    public GameObject vikingPrefab5;
    public GameObject vikingPrefab6;
    public GameObject vikingPrefab7;
    public GameObject vikingPrefab8;

    public GameObject mormonPrefab1;
    public GameObject mormonPrefab2;
    public GameObject mormonPrefab3;
    public GameObject mormonPrefab4;
    public GameObject mormonPrefab5;
    public GameObject mormonPrefab6;
    public GameObject mormonPrefab7;
    public GameObject mormonPrefab8;

    public GameObject hunterPrefab1;
    public GameObject hunterPrefab2;
    public GameObject hunterPrefab3;
    public GameObject hunterPrefab4;
    public GameObject hunterPrefab5;
    public GameObject hunterPrefab6;
    public GameObject hunterPrefab7;
    public GameObject hunterPrefab8;

    public GameObject sasqPrefab1;
    public GameObject sasqPrefab2;
    public GameObject sasqPrefab3;
    public GameObject sasqPrefab4;
    public GameObject sasqPrefab5;
    public GameObject sasqPrefab6;
    public GameObject sasqPrefab7;
    public GameObject sasqPrefab8;

    public GameObject grimPrefab1;
    public GameObject grimPrefab2;
    public GameObject grimPrefab3;
    public GameObject grimPrefab4;
    public GameObject grimPrefab5;
    public GameObject grimPrefab6;
    public GameObject grimPrefab7;
    public GameObject grimPrefab8;

    public GameObject jackPrefab1;
    public GameObject jackPrefab2;
    public GameObject jackPrefab3;
    public GameObject jackPrefab4;
    public GameObject jackPrefab5;
    public GameObject jackPrefab6;
    public GameObject jackPrefab7;
    public GameObject jackPrefab8;

    public GameObject queenPrefab1;
    public GameObject queenPrefab2;
    public GameObject queenPrefab3;
    public GameObject queenPrefab4;
    public GameObject queenPrefab5;
    public GameObject queenPrefab6;
    public GameObject queenPrefab7;
    public GameObject queenPrefab8;

    public GameObject kingPrefab1;
    public GameObject kingPrefab2;
    public GameObject kingPrefab3;
    public GameObject kingPrefab4;
    public GameObject kingPrefab5;
    public GameObject kingPrefab6;
    public GameObject kingPrefab7;
    public GameObject kingPrefab8;

    public GameObject lifeguardPrefab1;
    public GameObject lifeguardPrefab2;
    public GameObject lifeguardPrefab3;
    public GameObject lifeguardPrefab4;
    public GameObject lifeguardPrefab5;
    public GameObject lifeguardPrefab6;
    public GameObject lifeguardPrefab7;
    public GameObject lifeguardPrefab8;

    /// <summary>
    /// Names alone do not pair every clip with a prefab group. The kona, muscles, sharksuit and
    /// flick groups have no clip of the same name, and clips such as jaws and oldWoman have no
    /// prefab group of that name.
    /// </summary>
    public GameObject konaPrefab1;
    public GameObject konaPrefab2;
    public GameObject konaPrefab3;
    public GameObject konaPrefab4;
    public GameObject konaPrefab5;
    public GameObject konaPrefab6;
    public GameObject konaPrefab7;
    public GameObject konaPrefab8;

    public GameObject musclesPrefab1;
    public GameObject musclesPrefab2;
    public GameObject musclesPrefab3;
    public GameObject musclesPrefab4;
    public GameObject musclesPrefab5;
    public GameObject musclesPrefab6;
    public GameObject musclesPrefab7;
    public GameObject musclesPrefab8;

    public GameObject surferPrefab1;
    public GameObject surferPrefab2;
    public GameObject surferPrefab3;
    public GameObject surferPrefab4;
    public GameObject surferPrefab5;
    public GameObject surferPrefab6;
    public GameObject surferPrefab7;
    public GameObject surferPrefab8;

    public GameObject sharksuitPrefab1;
    public GameObject sharksuitPrefab2;
    public GameObject sharksuitPrefab3;
    public GameObject sharksuitPrefab4;
    public GameObject sharksuitPrefab5;
    public GameObject sharksuitPrefab6;
    public GameObject sharksuitPrefab7;
    public GameObject sharksuitPrefab8;

    public GameObject couchPrefab1;
    public GameObject couchPrefab2;
    public GameObject couchPrefab3;
    public GameObject couchPrefab4;
    public GameObject couchPrefab5;
    public GameObject couchPrefab6;
    public GameObject couchPrefab7;
    public GameObject couchPrefab8;

    public GameObject flickPrefab1;
    public GameObject flickPrefab2;
    public GameObject flickPrefab3;
    public GameObject flickPrefab4;
    public GameObject flickPrefab5;
    public GameObject flickPrefab6;
    public GameObject flickPrefab7;
    public GameObject flickPrefab8;

    public GameObject armchairPrefab1;
    public GameObject armchairPrefab2;
    public GameObject armchairPrefab3;
    public GameObject armchairPrefab4;
    public GameObject armchairPrefab5;
    public GameObject armchairPrefab6;
    public GameObject armchairPrefab7;
    public GameObject armchairPrefab8;

    public GameObject bingePrefab1;
    public GameObject bingePrefab2;
    public GameObject bingePrefab3;
    public GameObject bingePrefab4;
    public GameObject bingePrefab5;
    public GameObject bingePrefab6;
    public GameObject bingePrefab7;
    public GameObject bingePrefab8;

    public GameObject criticPrefab1;
    public GameObject criticPrefab2;
    public GameObject criticPrefab3;
    public GameObject criticPrefab4;
    public GameObject criticPrefab5;
    public GameObject criticPrefab6;
    public GameObject criticPrefab7;
    public GameObject criticPrefab8;

    public GameObject actressPrefab1;
    public GameObject actressPrefab2;
    public GameObject actressPrefab3;
    public GameObject actressPrefab4;
    public GameObject actressPrefab5;
    public GameObject actressPrefab6;
    public GameObject actressPrefab7;
    public GameObject actressPrefab8;

    public GameObject snorkPrefab1;
    public GameObject snorkPrefab2;
    public GameObject snorkPrefab3;
    public GameObject snorkPrefab4;
    public GameObject snorkPrefab5;
    public GameObject snorkPrefab6;
    public GameObject snorkPrefab7;
    public GameObject snorkPrefab8;

    public GameObject tricerPrefab1;
    public GameObject tricerPrefab2;
    public GameObject tricerPrefab3;
    public GameObject tricerPrefab4;
    public GameObject tricerPrefab5;
    public GameObject tricerPrefab6;
    public GameObject tricerPrefab7;
    public GameObject tricerPrefab8;

    public GameObject sombreroPrefab1;
    public GameObject sombreroPrefab2;
    public GameObject sombreroPrefab3;
    public GameObject sombreroPrefab4;
    public GameObject sombreroPrefab5;
    public GameObject sombreroPrefab6;
    public GameObject sombreroPrefab7;
    public GameObject sombreroPrefab8;

    public GameObject monkeyPrefab1;
    public GameObject monkeyPrefab2;
    public GameObject monkeyPrefab3;
    public GameObject monkeyPrefab4;
    public GameObject monkeyPrefab5;
    public GameObject monkeyPrefab6;
    public GameObject monkeyPrefab7;
    public GameObject monkeyPrefab8;

    public GameObject saberPrefab1;
    public GameObject saberPrefab2;
    public GameObject saberPrefab3;
    public GameObject saberPrefab4;
    public GameObject saberPrefab5;
    public GameObject saberPrefab6;
    public GameObject saberPrefab7;
    public GameObject saberPrefab8;

    public GameObject abePrefab1;
    public GameObject abePrefab2;
    public GameObject abePrefab3;
    public GameObject abePrefab4;
    public GameObject abePrefab5;
    public GameObject abePrefab6;
    public GameObject abePrefab7;
    public GameObject abePrefab8;

    public GameObject libPrefab1;
    public GameObject libPrefab2;
    public GameObject libPrefab3;
    public GameObject libPrefab4;
    public GameObject libPrefab5;
    public GameObject libPrefab6;
    public GameObject libPrefab7;
    public GameObject libPrefab8;

    public GameObject napPrefab1;
    public GameObject napPrefab2;
    public GameObject napPrefab3;
    public GameObject napPrefab4;
    public GameObject napPrefab5;
    public GameObject napPrefab6;
    public GameObject napPrefab7;
    public GameObject napPrefab8;

    public GameObject mammothPrefab1;
    public GameObject mammothPrefab2;
    public GameObject mammothPrefab3;
    public GameObject mammothPrefab4;
    public GameObject mammothPrefab5;
    public GameObject mammothPrefab6;
    public GameObject mammothPrefab7;
    public GameObject mammothPrefab8;

    public GameObject pugWPrefab1;
    public GameObject pugWPrefab2;
    public GameObject pugWPrefab3;
    public GameObject pugWPrefab4;
    public GameObject pugWPrefab5;
    public GameObject pugWPrefab6;
    public GameObject pugWPrefab7;
    public GameObject pugWPrefab8;

    /// <summary>
    /// This is the last group. Because every variant is a separate serialized field, adding a
    /// character means declaring eight new fields and assigning each one in the Inspector.
    /// </summary>
    public GameObject horsePrefab1;
    public GameObject horsePrefab2;
    public GameObject horsePrefab3;
    public GameObject horsePrefab4;
    public GameObject horsePrefab5;
    public GameObject horsePrefab6;
    public GameObject horsePrefab7;
    public GameObject horsePrefab8;

}
