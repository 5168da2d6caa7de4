/*
 * Declares the state of a Unity MonoBehaviour built around two ScrollRect panels. Each panel has
 * its own RectTransform, Button array and center RectTransform, and the class also holds UI Text
 * labels, cameras, shaders, a light and an audio clip. Public fields are serialized by Unity and
 * assigned in the Inspector. Static fields are not serialized, are shared by every instance and
 * keep their values across scene loads. Fields that are private or have no access modifier are
 * unserialized runtime state that starts at C# defaults. Most of the declarations are long
 * parallel runs of GameObject fields keyed by repeated name stems: public runs hold
 * Inspector-assigned slots, and private runs with matching names hold references set only at
 * runtime.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class ScrollRectSnapController_CharSelect : MonoBehaviour {
	/// <summary>
	/// Both RectTransform fields are serialized scene references and stay null until assigned in
	/// the Inspector. Unity stores serialized values by field name, so renaming either field
	/// without FormerlySerializedAs silently drops the assignment already made in the scene.
	/// </summary>
	public RectTransform scrollPanel;
	public RectTransform unicycleScrollPanel;
	/// <summary>
	/// Public arrays are serialized, so their length is whatever was set in the Inspector, and that
	/// can be zero. Any index used on them has to stay below Length, or IndexOutOfRangeException is
	/// thrown. The two Button arrays are sized independently of each other.
	/// </summary>
	public Button[] buttonArray;
	public  Button[] buttonArrayUnicycles;
	/// <summary>
	/// There is one center reference per panel, matching the split between the two RectTransform
	/// panels and the two Button arrays above. Each is assigned on its own, so one can be set while
	/// the other is still null.
	/// </summary>
	public RectTransform centerObjectToCompare;
	public RectTransform centerObjectToCompareUnicycles;
	/// <summary>
	/// Static fields are neither serialized nor shown in the Inspector. Every instance of this
	/// class shares them, and they keep their last written value across scene loads until the
	/// scripting domain reloads, so a reloaded scene does not see a fresh default.
	/// </summary>
	public static bool charSelectorOpen;
	/// <summary>
	/// Both selection indices are static ints that start at 0 in a fresh domain. Until something
	/// writes them they point at the first element of whatever they index, so 0 cannot mean
	/// "nothing selected".
	/// </summary>
	public static int previousCharacterSelection;
	public static int previousUnicycleSelection;
	/// <summary>
	/// From here through the player fields, each GameObject reference is a serialized Inspector
	/// slot. An unassigned slot compares equal to null, so each one must be wired in the scene
	/// before it is dereferenced.
	/// </summary>
	public GameObject prizeMachine;
	public GameObject canvas;
	public GameObject canvasOverlay;
	public GameObject charSelectCanvas;
	public GameObject charSelect;
	public GameObject startButton;
	/// <summary>
	/// scoreText and scoreText1 are typed as GameObject, not Text, so reaching their text requires
	/// fetching a component from the object first.
	/// </summary>
	public GameObject scoreText;
	public GameObject scoreText1;
	public GameObject plusButton;
	public GameObject charSelectorButton;
	public GameObject charSelectBackgroundImage;
	public GameObject charSelectCloseButton;
	public GameObject unicycleInfoPanelCloseButton;
	public GameObject unicycleUnlockedCloseButton;
	public GameObject cashInCoinsForUnicycleButton;
	/// <summary>
	/// Two separately named screenshot GameObject slots, assigned independently of each other.
	/// </summary>
	public GameObject screenshotButton;
	public GameObject screenshotButtonUniInfoPanel;
	public GameObject pigInfoPanel;
	public GameObject secretUnlockCharInfoPanel;
	public GameObject unicycleInfoPanel;
	/// <summary>
	/// These two serialized GameObject arrays sit beside the two Button arrays, but nothing in the
	/// declarations ties their lengths together. playerArray.Length and buttonArray.Length, or
	/// unicycleArray.Length and buttonArrayUnicycles.Length, can differ depending on what the
	/// Inspector holds.
	/// </summary>
	public GameObject[] playerArray;
	public GameObject[] unicycleArray;
	/// <summary>
	/// Unlike the public arrays, these static int arrays are never serialized, so they are null
	/// until code assigns them. Reading Length or an element before that throws
	/// NullReferenceException. Once assigned, the same array object is seen by every instance and
	/// survives scene reloads.
	/// </summary>
	public static int[] lockedArray;
	public static int[] lockedUnicycleArray;
	/// <summary>
	/// A single serialized GameObject slot kept apart from the arrays; like every such slot it is
	/// null until wired in the Inspector.
	/// </summary>
	public GameObject dice;
	/// <summary>
	/// Eighty-seven individually named slots, player1 through player87, follow. They are separate
	/// fields, not an array, so no loop can index them. Each has to be assigned on its own in the
	/// Inspector, which lists them in this declaration order.
	/// </summary>
	public GameObject player1;
	public GameObject player2;
	public GameObject player3;
	public GameObject player4;
	public GameObject player5;
	public GameObject player6;
	public GameObject player7;
	public GameObject player8;
	public GameObject player9;
	public GameObject player10;
	public GameObject player11;
	public GameObject player12;
	public GameObject player13;
	public GameObject player14;
	public GameObject player15;
	public GameObject player16;
	public GameObject player17;
	public GameObject player18;
	public GameObject player19;
	public GameObject player20;
	public GameObject player21;
	public GameObject player22;
	public GameObject player23;
	public GameObject player24;
	public GameObject player25;
	public GameObject player26;
	public GameObject player27;
	public GameObject player28;
	public GameObject player29;
	public GameObject player30;
	public GameObject player31;
	public GameObject player32;
	public GameObject player33;
	public GameObject player34;
	public GameObject player35;
	public GameObject player36;
	public GameObject player37;
	public GameObject player38;
	public GameObject player39;
	public GameObject player40;
	public GameObject player41;
	public GameObject player42;
	public GameObject player43;
	public GameObject player44;
	public GameObject player45;
	public GameObject player46;
	public GameObject player47;
	public GameObject player48;
	public GameObject player49;
	public GameObject player50;
	public GameObject player51;
	public GameObject player52;
	public GameObject player53;
	public GameObject player54;
	public GameObject player55;
	public GameObject player56;
	public GameObject player57;
	public GameObject player58;
	public GameObject player59;
	public GameObject player60;
	public GameObject player61;
	public GameObject player62;
	public GameObject player63;
	public GameObject player64;
	public GameObject player65;
	public GameObject player66;
	public GameObject player67;
	public GameObject player68;
	public GameObject player69;
	public GameObject player70;
	public GameObject player71;
	public GameObject player72;
	public GameObject player73;
	public GameObject player74;
	public GameObject player75;
	public GameObject player76;
	public GameObject player77;
	public GameObject player78;
	public GameObject player79;
	public GameObject player80;
	public GameObject player81;
	public GameObject player82;
	public GameObject player83;
	public GameObject player84;
	public GameObject player85;
	public GameObject player86;
	public GameObject player87;
	/// <summary>
	/// Five serialized Button references. A UnityEngine.UI Button raises its onClick listeners only
	/// while it is interactable and its GameObject is active, whether the listeners are wired in
	/// the Inspector or added in code.
	/// </summary>
	public Button playButton;
	public Button buyButton;
	public Button buyUnicycleButton;
	public Button questionMarkButton;
	public Button unicycleQuestionMarkButton;
	/// <summary>
	/// nameTextArray is a serialized Text array whose length is set in the Inspector independently
	/// of the button and GameObject arrays. Each single Text field after it is assigned separately,
	/// and setting .text on one that is still null throws NullReferenceException.
	/// </summary>
	public Text[] nameTextArray;
	public Text charCountText;
	public Text charSelectBuyButtonPriceText;
	public Text buyPigPriceText;
	public Text buyUnicyclePriceText;
	public Text nameTextCharInfoPanel;
	/// <summary>
	/// Four numbered Text slots are declared as separate fields rather than an array, so each is
	/// addressed only by its own name.
	/// </summary>
	public Text textUnicycleInfoPanel1;
	public Text textUnicycleInfoPanel2;
	public Text textUnicycleInfoPanel3;
	public Text textUnicycleInfoPanel4;
	public Text nameTextUnicycleInfoPanel;
	/// <summary>
	/// buttonArrayLength is static and holds one value for all instances. Its counterpart
	/// buttonArrayLengthUnicycles further down is a private instance field, so the two lengths have
	/// different lifetimes and reset at different times.
	/// </summary>
	public static int buttonArrayLength;
	/// <summary>
	/// These three static ints also survive scene reloads and start at 0, so a reader that runs
	/// before any writer sees index 0.
	/// </summary>
	public static int characterStatic;
	public static int jugglingObjectsStatic;
	public static int unicycleStatic;
	public GameObject pigForPigInfoPanel;
	/// <summary>
	/// Two distinct Camera slots that may hold the same Camera or two different ones; which it is
	/// depends only on Inspector assignment.
	/// </summary>
	public Camera mainCameraDuplicate;
	public Camera mainCamera;
	public GameOverPanelController gameOverPanelControllerRef;
	public CoinText coinTextRef;
	/// <summary>
	/// Three Shader slots serialized as asset references. A shader assigned here is included in
	/// builds because the scene references it, which is not guaranteed for a shader looked up only
	/// by name through Shader.Find.
	/// </summary>
	public Shader mobileDiffuseShader;
	public Shader unlitShader;
	public Shader transparentShader;
	/// <summary>
	/// Three more static bools, all false in a fresh domain and shared by every instance. As with
	/// the other statics, a value written in one scene is still present after that scene is
	/// reloaded.
	/// </summary>
	public static bool pressedBuyButton;
	public static bool scrollRectTurnedOn;
	public static bool pigOwned;
	/// <summary>
	/// Each ScrollRect reference exposes the whole component, including its velocity, its
	/// horizontal and vertical flags and its content RectTransform. The two panels are reached
	/// through separate fields.
	/// </summary>
	public ScrollRect panelScrollDirection;
	public ScrollRect panelScrollDirectionUnicycles;
	/// <summary>
	/// The Light, AudioClip and Transform fields are plain Inspector slots. An AudioClip is only
	/// sound data and plays only through an AudioSource, for example with PlayOneShot.
	/// </summary>
	public Light directionalLight1;
	public AudioClip cashInButtonPressSound;
	public Transform playerTransform;
	/// <summary>
	/// Three unicycle prefab slots ending in 4, the same suffix as the per-stem Prefab4 run further
	/// down. Object.Instantiate on a prefab asset creates a new scene copy and leaves the asset
	/// itself unchanged.
	/// </summary>
	public GameObject uniPrefab4;
	public GameObject woodenUniPrefab4;
	public GameObject goldenUniPrefab4;
	/// <summary>
	/// This begins the PinPrefab run, one serialized slot per name stem. The same stems recur in
	/// the Gold run, the PH runs, the Prefab4 and PHChar4 runs and the private Pin runs, so the
	/// runs stay parallel only if each new stem gets a field in every one of them.
	/// </summary>
	public GameObject babyPinPrefab;
	public GameObject genghisPinPrefab;
	public GameObject cookPinPrefab;
	public GameObject chickenPinPrefab;
	public GameObject golferPinPrefab;
	public GameObject ninjaPinPrefab;
	public GameObject yetiPinPrefab;
	public GameObject mountainManPinPrefab;
	public GameObject mimePinPrefab;
	public GameObject cavemanPinPrefab;
	public GameObject armyDudePinPrefab;
	public GameObject robberPinPrefab;
	public GameObject squirrelPinPrefab;
	public GameObject kylethellamaPinPrefab;
	public GameObject trexPinPrefab;
	public GameObject pigPinPrefab;
	public GameObject cowPinPrefab;
	public GameObject footballerPinPrefab;
	public GameObject unicornPinPrefab;
	public GameObject alienPinPrefab;
	public GameObject dogPinPrefab;
	public GameObject luchadorPinPrefab;
	public GameObject magicianPinPrefab;
	public GameObject clownPinPrefab;
	public GameObject creepyClownPinPrefab;
	public GameObject botPinPrefab;
	public GameObject ratPinPrefab;
	public GameObject sheriffPinPrefab;
	public GameObject constructionPinPrefab;
	public GameObject detectivePinPrefab;
	public GameObject penguinPinPrefab;
	public GameObject discoPinPrefab;
	public GameObject wolfPinPrefab;
	public GameObject yesManPinPrefab;
	public GameObject wizardPinPrefab;
	public GameObject samuraiPinPrefab;
	public GameObject pingpongPinPrefab;
	public GameObject elvisPinPrefab;
	public GameObject hockeyPinPrefab;
	public GameObject sheepPinPrefab;
	public GameObject robinhoodPinPrefab;
	public GameObject soccerPinPrefab;
	public GameObject coyotePinPrefab;
	public GameObject judgePinPrefab;
	public GameObject dentistPinPrefab;
	public GameObject basketballPinPrefab;
	public GameObject eskimoPinPrefab;
	public GameObject hipsterPinPrefab;
	public GameObject tennisPinPrefab;
	public GameObject plumberPinPrefab;
	public GameObject godfatherPinPrefab;
	public GameObject lumberjackPinPrefab;
	public GameObject rockstarPinPrefab;
	public GameObject pilotPinPrefab;
	public GameObject stewartPinPrefab;
	public GameObject policePinPrefab;
	public GameObject firePinPrefab;
	public GameObject vikingPinPrefab;
	public GameObject mormonPinPrefab;
	public GameObject hunterPinPrefab;
	public GameObject sasqPinPrefab;
	public GameObject grimPinPrefab;
	public GameObject jackPinPrefab;
	public GameObject queenPinPrefab;
	public GameObject kingPinPrefab;
	public GameObject lifeguardPinPrefab;
	public GameObject konaPinPrefab;
	public GameObject musclesPinPrefab;
	public GameObject surferPinPrefab;
	public GameObject sharksuitPinPrefab;
	public GameObject couchPinPrefab;
	public GameObject flickPinPrefab;
	public GameObject armchairPinPrefab;
	public GameObject bingePinPrefab;
	public GameObject criticPinPrefab;
	public GameObject actressPinPrefab;
	public GameObject snorkPinPrefab;
	public GameObject tricerPinPrefab;
	public GameObject sombreroPinPrefab;
	public GameObject monkeyPinPrefab;
	public GameObject saberPinPrefab;
	public GameObject abePinPrefab;
	public GameObject libPinPrefab;
	public GameObject napPinPrefab;
	public GameObject mammothPinPrefab;
	public GameObject pugWPinPrefab;
	public GameObject horsePinPrefab;
	/// <summary>
	/// The Gold run repeats the stems of the PinPrefab run, but its first seventeen come in reverse
	/// order, cow first and baby last. From footballer onward both runs share one order. The
	/// Inspector shows fields in declaration order, so the two runs line up differently on screen,
	/// while stored values are matched by field name, not by position.
	/// </summary>
	public GameObject cowPinPrefabGold;
	public GameObject pigPinPrefabGold;
	public GameObject trexPinPrefabGold;
	public GameObject kylethellamaPinPrefabGold;
	public GameObject squirrelPinPrefabGold;
	public GameObject robberPinPrefabGold;
	public GameObject armyDudePinPrefabGold;
	public GameObject cavemanPinPrefabGold;
	public GameObject mimePinPrefabGold;
	public GameObject mountainManPinPrefabGold;
	public GameObject yetiPinPrefabGold;
	public GameObject ninjaPinPrefabGold;
	public GameObject golferPinPrefabGold;
	public GameObject chickenPinPrefabGold;
	public GameObject cookPinPrefabGold;
	public GameObject genghisPinPrefabGold;
	public GameObject babyPinPrefabGold;
	public GameObject footballerPinPrefabGold;
	public GameObject unicornPinPrefabGold;
	public GameObject alienPinPrefabGold;
	public GameObject dogPinPrefabGold;
	public GameObject luchadorPinPrefabGold;
	public GameObject magicianPinPrefabGold;
	public GameObject clownPinPrefabGold;
	public GameObject creepyClownPinPrefabGold;
	public GameObject botPinPrefabGold;
	public GameObject ratPinPrefabGold;
	public GameObject sheriffPinPrefabGold;
	public GameObject constructionPinPrefabGold;
	public GameObject detectivePinPrefabGold;
	public GameObject penguinPinPrefabGold;
	public GameObject discoPinPrefabGold;
	public GameObject wolfPinPrefabGold;
	public GameObject yesManPinPrefabGold;
	public GameObject wizardPinPrefabGold;
	public GameObject samuraiPinPrefabGold;
	public GameObject pingpongPinPrefabGold;
	public GameObject elvisPinPrefabGold;
	public GameObject hockeyPinPrefabGold;
	public GameObject sheepPinPrefabGold;
	public GameObject robinhoodPinPrefabGold;
	public GameObject soccerPinPrefabGold;
	public GameObject coyotePinPrefabGold;
	public GameObject judgePinPrefabGold;
	public GameObject dentistPinPrefabGold;
	public GameObject basketballPinPrefabGold;
	public GameObject eskimoPinPrefabGold;
	public GameObject hipsterPinPrefabGold;
	public GameObject tennisPinPrefabGold;
	public GameObject plumberPinPrefabGold;
	public GameObject godfatherPinPrefabGold;
	public GameObject lumberjackPinPrefabGold;
	public GameObject rockstarPinPrefabGold;
	public GameObject pilotPinPrefabGold;
	public GameObject stewartPinPrefabGold;
	public GameObject policePinPrefabGold;
	public GameObject firePinPrefabGold;
	public GameObject vikingPinPrefabGold;
	public GameObject mormonPinPrefabGold;
	public GameObject hunterPinPrefabGold;
	public GameObject sasqPinPrefabGold;
	public GameObject grimPinPrefabGold;
	public GameObject jackPinPrefabGold;
	public GameObject queenPinPrefabGold;
	public GameObject kingPinPrefabGold;
	public GameObject lifeguardPinPrefabGold;
	public GameObject konaPinPrefabGold;
	public GameObject musclesPinPrefabGold;
	public GameObject surferPinPrefabGold;
	public GameObject sharksuitPinPrefabGold;
	public GameObject couchPinPrefabGold;
	public GameObject flickPinPrefabGold;
	public GameObject armchairPinPrefabGold;
	public GameObject bingePinPrefabGold;
	public GameObject criticPinPrefabGold;
	public GameObject actressPinPrefabGold;
	public GameObject snorkPinPrefabGold;
	public GameObject tricerPinPrefabGold;
	public GameObject sombreroPinPrefabGold;
	public GameObject monkeyPinPrefabGold;
	public GameObject saberPinPrefabGold;
	public GameObject abePinPrefabGold;
	public GameObject libPinPrefabGold;
	public GameObject napPinPrefabGold;
	public GameObject mammothPinPrefabGold;
	public GameObject pugWPinPrefabGold;
	public GameObject horsePinPrefabGold;
	/// <summary>
	/// A standalone PHUni4 slot with no PHPin companions, unlike the four-slot groups that follow
	/// it.
	/// </summary>
	public GameObject unicycleInfoPanelPHUni4;
	/// <summary>
	/// The PH run uses groups of four per stem: PHPin1, PHPin2, PHPin3, then PHUni4. Each slot is
	/// serialized and assigned on its own, so filling one slot of a group does not fill its
	/// siblings.
	/// </summary>
	public GameObject cowPHPin1;
	public GameObject cowPHPin2;
	public GameObject cowPHPin3;
	public GameObject cowPHUni4;
	public GameObject pigPHPin1;
	public GameObject pigPHPin2;
	public GameObject pigPHPin3;
	public GameObject pigPHUni4;
	/// <summary>
	/// The pigPanel and secretUnlockCharPanel groups have the same four-slot shape as the stem
	/// groups. Their Char4 slots are declared separately, as the last two entries of the PHChar4
	/// run.
	/// </summary>
	public GameObject pigPanelPHPin1;
	public GameObject pigPanelPHPin2;
	public GameObject pigPanelPHPin3;
	public GameObject pigPanelPHUni4;
	public GameObject secretUnlockCharPanelPHPin1;
	public GameObject secretUnlockCharPanelPHPin2;
	public GameObject secretUnlockCharPanelPHPin3;
	public GameObject secretUnlockCharPanelPHUni4;
	/// <summary>
	/// From trex onward the PH groups follow the Gold run's stem order, with cow and pig ahead of
	/// the two panel groups.
	/// </summary>
	public GameObject trexPHPin1;
	public GameObject trexPHPin2;
	public GameObject trexPHPin3;
	public GameObject trexPHUni4;
	public GameObject kylethellamaPHPin1;
	public GameObject kylethellamaPHPin2;
	public GameObject kylethellamaPHPin3;
	public GameObject kylethellamaPHUni4;
	public GameObject squirrelPHPin1;
	public GameObject squirrelPHPin2;
	public GameObject squirrelPHPin3;
	public GameObject squirrelPHUni4;
	public GameObject robberPHPin1;
	public GameObject robberPHPin2;
	public GameObject robberPHPin3;
	public GameObject robberPHUni4;
	public GameObject armyDudePHPin1;
	public GameObject armyDudePHPin2;
	public GameObject armyDudePHPin3;
	public GameObject armyDudePHUni4;
	public GameObject cavemanPHPin1;
	public GameObject cavemanPHPin2;
	public GameObject cavemanPHPin3;
	public GameObject cavemanPHUni4;
	public GameObject mimePHPin1;
	public GameObject mimePHPin2;
	public GameObject mimePHPin3;
	public GameObject mimePHUni4;
	public GameObject mountainManPHPin1;
	public GameObject mountainManPHPin2;
	public GameObject mountainManPHPin3;
	public GameObject mountainManPHUni4;
	public GameObject yetiPHPin1;
	public GameObject yetiPHPin2;
	public GameObject yetiPHPin3;
	public GameObject yetiPHUni4;
	public GameObject ninjaPHPin1;
	public GameObject ninjaPHPin2;
	public GameObject ninjaPHPin3;
	public GameObject ninjaPHUni4;
	public GameObject golferPHPin1;
	public GameObject golferPHPin2;
	public GameObject golferPHPin3;
	public GameObject golferPHUni4;
	public GameObject chickenPHPin1;
	public GameObject chickenPHPin2;
	public GameObject chickenPHPin3;
	public GameObject chickenPHUni4;
	public GameObject cookPHPin1;
	public GameObject cookPHPin2;
	public GameObject cookPHPin3;
	public GameObject cookPHUni4;
	public GameObject genghisPHPin1;
	public GameObject genghisPHPin2;
	public GameObject genghisPHPin3;
	public GameObject genghisPHUni4;
	public GameObject babyPHPin1;
	public GameObject babyPHPin2;
	public GameObject babyPHPin3;
	public GameObject babyPHUni4;
	public GameObject footballerPHPin1;
	public GameObject footballerPHPin2;
	public GameObject footballerPHPin3;
	public GameObject footballerPHUni4;
	public GameObject unicornPHPin1;
	public GameObject unicornPHPin2;
	public GameObject unicornPHPin3;
	public GameObject unicornPHUni4;
	public GameObject alienPHPin1;
	public GameObject alienPHPin2;
	public GameObject alienPHPin3;
	public GameObject alienPHUni4;
	public GameObject dogPHPin1;
	public GameObject dogPHPin2;
	public GameObject dogPHPin3;
	public GameObject dogPHUni4;
	public GameObject luchadorPHPin1;
	public GameObject luchadorPHPin2;
	public GameObject luchadorPHPin3;
	public GameObject luchadorPHUni4;
	public GameObject magicianPHPin1;
	public GameObject magicianPHPin2;
	public GameObject magicianPHPin3;
	public GameObject magicianPHUni4;
	public GameObject clownPHPin1;
	public GameObject clownPHPin2;
	public GameObject clownPHPin3;
	public GameObject clownPHUni4;
	public GameObject creepyClownPHPin1;
	public GameObject creepyClownPHPin2;
	public GameObject creepyClownPHPin3;
	public GameObject creepyClownPHUni4;
	public GameObject botPHPin1;
	public GameObject botPHPin2;
	public GameObject botPHPin3;
	public GameObject botPHUni4;
	public GameObject ratPHPin1;
	public GameObject ratPHPin2;
	public GameObject ratPHPin3;
	public GameObject ratPHUni4;
	public GameObject sheriffPHPin1;
	public GameObject sheriffPHPin2;
	public GameObject sheriffPHPin3;
	public GameObject sheriffPHUni4;
	public GameObject constructionPHPin1;
	public GameObject constructionPHPin2;
	public GameObject constructionPHPin3;
	public GameObject constructionPHUni4;
	public GameObject detectivePHPin1;
	public GameObject detectivePHPin2;
	public GameObject detectivePHPin3;
	public GameObject detectivePHUni4;
	public GameObject penguinPHPin1;
	public GameObject penguinPHPin2;
	public GameObject penguinPHPin3;
	public GameObject penguinPHUni4;
	public GameObject discoPHPin1;
	public GameObject discoPHPin2;
	public GameObject discoPHPin3;
	public GameObject discoPHUni4;
	public GameObject wolfPHPin1;
	public GameObject wolfPHPin2;
	public GameObject wolfPHPin3;
	public GameObject wolfPHUni4;
	public GameObject yesManPHPin1;
	public GameObject yesManPHPin2;
	public GameObject yesManPHPin3;
	public GameObject yesManPHUni4;
	public GameObject wizardPHPin1;
	public GameObject wizardPHPin2;
	public GameObject wizardPHPin3;
	public GameObject wizardPHUni4;
	/// <summary>
	/// Unity serializes these references per scene object or prefab instance, so two copies of this
	/// component can hold different assignments in the same slot.
	/// </summary>
	public GameObject samuraiPHPin1;
	public GameObject samuraiPHPin2;
	public GameObject samuraiPHPin3;
	public GameObject samuraiPHUni4;
	public GameObject pingpongPHPin1;
	public GameObject pingpongPHPin2;
	public GameObject pingpongPHPin3;
	public GameObject pingpongPHUni4;
	public GameObject elvisPHPin1;
	public GameObject elvisPHPin2;
	public GameObject elvisPHPin3;
	public GameObject elvisPHUni4;
	public GameObject hockeyPHPin1;
	public GameObject hockeyPHPin2;
	public GameObject hockeyPHPin3;
	public GameObject hockeyPHUni4;
	public GameObject sheepPHPin1;
	public GameObject sheepPHPin2;
	public GameObject sheepPHPin3;
	public GameObject sheepPHUni4;
	public GameObject robinhoodPHPin1;
	public GameObject robinhoodPHPin2;
	public GameObject robinhoodPHPin3;
	public GameObject robinhoodPHUni4;
	public GameObject soccerPHPin1;
	public GameObject soccerPHPin2;
	public GameObject soccerPHPin3;
	public GameObject soccerPHUni4;
	public GameObject coyotePHPin1;
	public GameObject coyotePHPin2;
	public GameObject coyotePHPin3;
	public GameObject coyotePHUni4;
	public GameObject judgePHPin1;
	public GameObject judgePHPin2;
	public GameObject judgePHPin3;
	public GameObject judgePHUni4;
	public GameObject dentistPHPin1;
	public GameObject dentistPHPin2;
	public GameObject dentistPHPin3;
	public GameObject dentistPHUni4;
	public GameObject basketballPHPin1;
	public GameObject basketballPHPin2;
	public GameObject basketballPHPin3;
	public GameObject basketballPHUni4;
	public GameObject eskimoPHPin1;
	public GameObject eskimoPHPin2;
	public GameObject eskimoPHPin3;
	public GameObject eskimoPHUni4;
	public GameObject hipsterPHPin1;
	public GameObject hipsterPHPin2;
	public GameObject hipsterPHPin3;
	public GameObject hipsterPHUni4;
	public GameObject tennisPHPin1;
	public GameObject tennisPHPin2;
	public GameObject tennisPHPin3;
	public GameObject tennisPHUni4;
	public GameObject plumberPHPin1;
	public GameObject plumberPHPin2;
	public GameObject plumberPHPin3;
	public GameObject plumberPHUni4;
	public GameObject godfatherPHPin1;
	public GameObject godfatherPHPin2;
	public GameObject godfatherPHPin3;
	public GameObject godfatherPHUni4;
	public GameObject lumberjackPHPin1;
	public GameObject lumberjackPHPin2;
	public GameObject lumberjackPHPin3;
	public GameObject lumberjackPHUni4;
	public GameObject rockstarPHPin1;
	public GameObject rockstarPHPin2;
	public GameObject rockstarPHPin3;
	public GameObject rockstarPHUni4;
	public GameObject pilotPHPin1;
	public GameObject pilotPHPin2;
	public GameObject pilotPHPin3;
	public GameObject pilotPHUni4;
	public GameObject stewartPHPin1;
	public GameObject stewartPHPin2;
	public GameObject stewartPHPin3;
	public GameObject stewartPHUni4;
	/// <summary>
	/// These groups keep the same four-slot order for every stem, so a stem's slots always sit
	/// together and in the same sequence in the Inspector.
	/// </summary>
	public GameObject policePHPin1;
	public GameObject policePHPin2;
	public GameObject policePHPin3;
	public GameObject policePHUni4;
	public GameObject firePHPin1;
	public GameObject firePHPin2;
	public GameObject firePHPin3;
	public GameObject firePHUni4;
	public GameObject vikingPHPin1;
	public GameObject vikingPHPin2;
	public GameObject vikingPHPin3;
	public GameObject vikingPHUni4;
	public GameObject mormonPHPin1;
	public GameObject mormonPHPin2;
	public GameObject mormonPHPin3;
	public GameObject mormonPHUni4;
	public GameObject hunterPHPin1;
	public GameObject hunterPHPin2;
	public GameObject hunterPHPin3;
	public GameObject hunterPHUni4;
	public GameObject sasqPHPin1;
	public GameObject sasqPHPin2;
	public GameObject sasqPHPin3;
	public GameObject sasqPHUni4;
	public GameObject grimPHPin1;
	public GameObject grimPHPin2;
	public GameObject grimPHPin3;
	public GameObject grimPHUni4;
	public GameObject jackPHPin1;
	public GameObject jackPHPin2;
	public GameObject jackPHPin3;
	public GameObject jackPHUni4;
	public GameObject queenPHPin1;
	public GameObject queenPHPin2;
	public GameObject queenPHPin3;
	public GameObject queenPHUni4;
	public GameObject kingPHPin1;
	public GameObject kingPHPin2;
	public GameObject kingPHPin3;
	public GameObject kingPHUni4;
	public GameObject lifeguardPHPin1;
	public GameObject lifeguardPHPin2;
	public GameObject lifeguardPHPin3;
	public GameObject lifeguardPHUni4;
	public GameObject konaPHPin1;
	public GameObject konaPHPin2;
	public GameObject konaPHPin3;
	public GameObject konaPHUni4;
	public GameObject musclesPHPin1;
	public GameObject musclesPHPin2;
	public GameObject musclesPHPin3;
	public GameObject musclesPHUni4;
	public GameObject surferPHPin1;
	public GameObject surferPHPin2;
	public GameObject surferPHPin3;
	public GameObject surferPHUni4;
	public GameObject sharksuitPHPin1;
	public GameObject sharksuitPHPin2;
	public GameObject sharksuitPHPin3;
	public GameObject sharksuitPHUni4;
	public GameObject couchPHPin1;
	public GameObject couchPHPin2;
	public GameObject couchPHPin3;
	public GameObject couchPHUni4;
	public GameObject flickPHPin1;
	public GameObject flickPHPin2;
	public GameObject flickPHPin3;
	public GameObject flickPHUni4;
	public GameObject armchairPHPin1;
	public GameObject armchairPHPin2;
	public GameObject armchairPHPin3;
	public GameObject armchairPHUni4;
	public GameObject bingePHPin1;
	public GameObject bingePHPin2;
	public GameObject bingePHPin3;
	public GameObject bingePHUni4;
	public GameObject criticPHPin1;
	public GameObject criticPHPin2;
	public GameObject criticPHPin3;
	public GameObject criticPHUni4;
	public GameObject actressPHPin1;
	public GameObject actressPHPin2;
	public GameObject actressPHPin3;
	public GameObject actressPHUni4;
	public GameObject snorkPHPin1;
	public GameObject snorkPHPin2;
	public GameObject snorkPHPin3;
	public GameObject snorkPHUni4;
	public GameObject tricerPHPin1;
	public GameObject tricerPHPin2;
	public GameObject tricerPHPin3;
	public GameObject tricerPHUni4;
	public GameObject sombreroPHPin1;
	public GameObject sombreroPHPin2;
	public GameObject sombreroPHPin3;
	public GameObject sombreroPHUni4;
	public GameObject monkeyPHPin1;
	public GameObject monkeyPHPin2;
	public GameObject monkeyPHPin3;
	public GameObject monkeyPHUni4;
	public GameObject saberPHPin1;
	public GameObject saberPHPin2;
	public GameObject saberPHPin3;
	public GameObject saberPHUni4;
	public GameObject abePHPin1;
	public GameObject abePHPin2;
	public GameObject abePHPin3;
	public GameObject abePHUni4;
	public GameObject libPHPin1;
	public GameObject libPHPin2;
	public GameObject libPHPin3;
	public GameObject libPHUni4;
	public GameObject napPHPin1;
	public GameObject napPHPin2;
	public GameObject napPHPin3;
	public GameObject napPHUni4;
	public GameObject mammothPHPin1;
	public GameObject mammothPHPin2;
	public GameObject mammothPHPin3;
	public GameObject mammothPHUni4;
	public GameObject pugWPHPin1;
	public GameObject pugWPHPin2;
	public GameObject pugWPHPin3;
	public GameObject pugWPHUni4;
	public GameObject horsePHPin1;
	public GameObject horsePHPin2;
	public GameObject horsePHPin3;
	public GameObject horsePHUni4;
	/// <summary>
	/// The Prefab4 run has one serialized slot per stem, in Gold order except that pig comes after
	/// mountainMan. Its names mix patterns such as Cow4Prefab, trex4Prefab and mimePrefab4. Because
	/// Unity matches serialized values by exact field name, renaming any of them without
	/// FormerlySerializedAs loses the Inspector assignment.
	/// </summary>
	public GameObject Cow4Prefab;
	public GameObject trex4Prefab;
	public GameObject kylethellama4Prefab;
	public GameObject squirrel4Prefab;
	public GameObject robber4Prefab;
	public GameObject armyDude4Prefab;
	public GameObject caveman4Prefab;
	public GameObject mimePrefab4;
	public GameObject mountainManPrefab4;
	public GameObject pigPrefab4;
	public GameObject yetiPrefab4;
	public GameObject ninjaPrefab4;
	public GameObject golferPrefab4;
	public GameObject chickenPrefab4;
	public GameObject cookPrefab4;
	public GameObject genghisPrefab4;
	public GameObject babyPrefab4;
	public GameObject footballerPrefab4;
	public GameObject unicornPrefab4;
	public GameObject alienPrefab4;
	public GameObject dogPrefab4;
	public GameObject luchadorPrefab4;
	public GameObject magicianPrefab4;
	public GameObject clownPrefab4;
	public GameObject creepyClownPrefab4;
	public GameObject botPrefab4;
	public GameObject ratPrefab4;
	public GameObject sheriffPrefab4;
	public GameObject constructionPrefab4;
	public GameObject detectivePrefab4;
	public GameObject penguinPrefab4;
	public GameObject discoPrefab4;
	public GameObject wolfPrefab4;
	public GameObject yesmanPrefab4;
	public GameObject wizardPrefab4;
	public GameObject samuraiPrefab4;
	public GameObject pingpongPrefab4;
	public GameObject elvisPrefab4;
	public GameObject hockeyPrefab4;
	public GameObject sheepPrefab4;
	public GameObject robinhoodPrefab4;
	public GameObject soccerPrefab4;
	public GameObject coyotePrefab4;
	public GameObject judgePrefab4;
	public GameObject dentistPrefab4;
	public GameObject basketballPrefab4;
	public GameObject eskimoPrefab4;
	public GameObject hipsterPrefab4;
	public GameObject tennisPrefab4;
	public GameObject plumberPrefab4;
	public GameObject godfatherPrefab4;
	public GameObject lumberjackPrefab4;
	public GameObject rockstarPrefab4;
	public GameObject pilotPrefab4;
	public GameObject stewartPrefab4;
	public GameObject policePrefab4;
	public GameObject firePrefab4;
	public GameObject vikingPrefab4;
	public GameObject mormonPrefab4;
	public GameObject hunterPrefab4;
	public GameObject sasqPrefab4;
	public GameObject grimPrefab4;
	public GameObject jackPrefab4;
	public GameObject queenPrefab4;
	public GameObject kingPrefab4;
	public GameObject lifeguardPrefab4;
	public GameObject konaPrefab4;
	public GameObject musclesPrefab4;
	public GameObject surferPrefab4;
	public GameObject sharksuitPrefab4;
	public GameObject couchPrefab4;
	public GameObject flickPrefab4;
	public GameObject armchairPrefab4;
	public GameObject bingePrefab4;
	public GameObject criticPrefab4;
	public GameObject actressPrefab4;
	public GameObject snorkPrefab4;
	public GameObject tricerPrefab4;
	public GameObject sombreroPrefab4;
	public GameObject monkeyPrefab4;
	public GameObject saberPrefab4;
	public GameObject abePrefab4;
	public GameObject libPrefab4;
	public GameObject napPrefab4;
	public GameObject mammothPrefab4;
	public GameObject pugWPrefab4;
	public GameObject horsePrefab4;
	/// <summary>
	/// The PHChar4 run has one slot per stem in Gold order with pig second, and the two panel slots
	/// come at its end. One entry is spelled armchairPhChar4, and C# names are case-sensitive, so
	/// code must use that exact spelling.
	/// </summary>
	public GameObject cowPHChar4;
	public GameObject pigPHChar4;
	public GameObject trexPHChar4;
	public GameObject kylethellamaPHChar4;
	public GameObject squirrelPHChar4;
	public GameObject robberPHChar4;
	public GameObject armyDudePHChar4;
	public GameObject cavemanPHChar4;
	public GameObject mimePHChar4;
	public GameObject mountainManPHChar4;
	public GameObject yetiPHChar4;
	public GameObject ninjaPHChar4;
	public GameObject golferPHChar4;
	public GameObject chickenPHChar4;
	public GameObject cookPHChar4;
	public GameObject genghisPHChar4;
	public GameObject babyPHChar4;
	public GameObject footballerPHChar4;
	public GameObject unicornPHChar4;
	public GameObject alienPHChar4;
	public GameObject dogPHChar4;
	public GameObject luchadorPHChar4;
	public GameObject magicianPHChar4;
	public GameObject clownPHChar4;
	public GameObject creepyClownPHChar4;
	public GameObject botPHChar4;
	public GameObject ratPHChar4;
	public GameObject sheriffPHChar4;
	public GameObject constructionPHChar4;
	public GameObject detectivePHChar4;
	public GameObject penguinPHChar4;
	public GameObject discoPHChar4;
	public GameObject wolfPHChar4;
	public GameObject yesManPHChar4;
	public GameObject wizardPHChar4;
	public GameObject samuraiPHChar4;
	public GameObject pingpongPHChar4;
	public GameObject elvisPHChar4;
	public GameObject hockeyPHChar4;
	public GameObject sheepPHChar4;
	public GameObject robinhoodPHChar4;
	public GameObject soccerPHChar4;
	public GameObject coyotePHChar4;
	public GameObject judgePHChar4;
	public GameObject dentistPHChar4;
	public GameObject basketballPHChar4;
	public GameObject eskimoPHChar4;
	public GameObject hipsterPHChar4;
	public GameObject tennisPHChar4;
	public GameObject plumberPHChar4;
	public GameObject godfatherPHChar4;
	public GameObject lumberjackPHChar4;
	public GameObject rockstarPHChar4;
	public GameObject pilotPHChar4;
	public GameObject stewartPHChar4;
	public GameObject policePHChar4;
	public GameObject firePHChar4;
	public GameObject vikingPHChar4;
	public GameObject mormonPHChar4;
	public GameObject hunterPHChar4;
	public GameObject sasqPHChar4;
	public GameObject grimPHChar4;
	public GameObject jackPHChar4;
	public GameObject queenPHChar4;
	public GameObject kingPHChar4;
	public GameObject lifeguardPHChar4;
	public GameObject konaPHChar4;
	public GameObject musclesPHChar4;
	public GameObject surferPHChar4;
	public GameObject sharksuitPHChar4;
	public GameObject couchPHChar4;
	public GameObject flickPHChar4;
	public GameObject armchairPhChar4;
	public GameObject bingePHChar4;
	public GameObject criticPHChar4;
	public GameObject actressPHChar4;
	public GameObject snorkPHChar4;
	public GameObject tricerPHChar4;
	public GameObject sombreroPHChar4;
	public GameObject monkeyPHChar4;
	public GameObject saberPHChar4;
	public GameObject abePHChar4;
	public GameObject libPHChar4;
	public GameObject napPHChar4;
	public GameObject mammothPHChar4;
	public GameObject pugWPHChar4;
	public GameObject horsePHChar4;
	public GameObject pigPanelPHChar4;
	public GameObject secretUnlockCharPanelPHChar4;
	/// <summary>
	/// From here the GameObject fields have no access modifier, which makes them private in C#.
	/// Without SerializeField, Unity does not serialize them, so they are absent from the
	/// Inspector, start null on every new instance and hold only what code assigns at runtime.
	/// </summary>
	GameObject unicycleInfoPanelUni4;
	/// <summary>
	/// The private run groups five fields per stem: Pin1, Pin2, Pin3, a bare 4 and Uni4. It follows
	/// the PH run's stem order, with the pigPanel and secretUnlockCharPanel groups after pig. Each
	/// name is a public slot's name without PH; for example, cowPin1 matches cowPHPin1 and cow4
	/// matches cowPHChar4.
	/// </summary>
	GameObject cowPin1;
	GameObject cowPin2;
	GameObject cowPin3;
	GameObject cow4;
	GameObject cowUni4;
	GameObject pigPin1;
	GameObject pigPin2;
	GameObject pigPin3;
	GameObject pig4;
	GameObject pigUni4;
	GameObject pigPanelPin1;
	GameObject pigPanelPin2;
	GameObject pigPanelPin3;
	GameObject pigPanel4;
	GameObject pigPanelUni4;
	GameObject secretUnlockCharPanelPin1;
	GameObject secretUnlockCharPanelPin2;
	GameObject secretUnlockCharPanelPin3;
	GameObject secretUnlockCharPanel4;
	GameObject secretUnlockCharPanelUni4;
	GameObject trexPin1;
	GameObject trexPin2;
	GameObject trexPin3;
	GameObject trex4;
	GameObject trexUni4;
	GameObject kylethellamaPin1;
	GameObject kylethellamaPin2;
	GameObject kylethellamaPin3;
	GameObject kylethellama4;
	GameObject kylethellamaUni4;
	GameObject squirrelPin1;
	GameObject squirrelPin2;
	GameObject squirrelPin3;
	GameObject squirrel4;
	GameObject squirrelUni4;
	GameObject robberPin1;
	GameObject robberPin2;
	GameObject robberPin3;
	GameObject robber4;
	GameObject robberUni4;
	GameObject armyDudePin1;
	GameObject armyDudePin2;
	GameObject armyDudePin3;
	GameObject armyDude4;
	GameObject armyDudeUni4;
	GameObject cavemanPin1;
	GameObject cavemanPin2;
	GameObject cavemanPin3;
	GameObject caveman4;
	GameObject cavemanUni4;
	GameObject mimePin1;
	GameObject mimePin2;
	GameObject mimePin3;
	GameObject mime4;
	GameObject mimeUni4;
	GameObject mountainManPin1;
	GameObject mountainManPin2;
	GameObject mountainManPin3;
	GameObject mountainMan4;
	GameObject mountainManUni4;
	GameObject yetiPin1;
	GameObject yetiPin2;
	GameObject yetiPin3;
	GameObject yeti4;
	GameObject yetiUni4;
	GameObject ninjaPin1;
	GameObject ninjaPin2;
	GameObject ninjaPin3;
	GameObject ninja4;
	GameObject ninjaUni4;
	GameObject golferPin1;
	GameObject golferPin2;
	GameObject golferPin3;
	GameObject golfer4;
	GameObject golferUni4;
	GameObject chickenPin1;
	GameObject chickenPin2;
	GameObject chickenPin3;
	GameObject chicken4;
	GameObject chickenUni4;
	GameObject cookPin1;
	GameObject cookPin2;
	GameObject cookPin3;
	GameObject cook4;
	GameObject cookUni4;
	GameObject genghisPin1;
	GameObject genghisPin2;
	GameObject genghisPin3;
	GameObject genghis4;
	GameObject genghisUni4;
	GameObject babyPin1;
	GameObject babyPin2;
	GameObject babyPin3;
	GameObject baby4;
	GameObject babyUni4;
	GameObject footballerPin1;
	GameObject footballerPin2;
	GameObject footballerPin3;
	GameObject footballer4;
	GameObject footballerUni4;
	GameObject unicornPin1;
	GameObject unicornPin2;
	GameObject unicornPin3;
	GameObject unicorn4;
	GameObject unicornUni4;
	GameObject alienPin1;
	GameObject alienPin2;
	GameObject alienPin3;
	GameObject alien4;
	GameObject alienUni4;
	GameObject dogPin1;
	GameObject dogPin2;
	GameObject dogPin3;
	GameObject dog4;
	GameObject dogUni4;
	GameObject luchadorPin1;
	GameObject luchadorPin2;
	GameObject luchadorPin3;
	GameObject luchador4;
	GameObject luchadorUni4;
	GameObject magicianPin1;
	GameObject magicianPin2;
	GameObject magicianPin3;
	GameObject magician4;
	GameObject magicianUni4;
	GameObject clownPin1;
	GameObject clownPin2;
	GameObject clownPin3;
	GameObject clown4;
	GameObject clownUni4;
	/// <summary>
	/// If the GameObject one of these fields refers to is destroyed, Unity's overloaded == makes
	/// the field compare equal to null, but the C# reference itself is not cleared until code
	/// overwrites it.
	/// </summary>
	GameObject creepyClownPin1;
	GameObject creepyClownPin2;
	GameObject creepyClownPin3;
	GameObject creepyClown4;
	GameObject creepyClownUni4;
	GameObject botPin1;
	GameObject botPin2;
	GameObject botPin3;
	GameObject bot4;
	GameObject botUni4;
	GameObject ratPin1;
	GameObject ratPin2;
	GameObject ratPin3;
	GameObject rat4;
	GameObject ratUni4;
	GameObject sheriffPin1;
	GameObject sheriffPin2;
	GameObject sheriffPin3;
	GameObject sheriff4;
	GameObject sheriffUni4;
	GameObject constructionPin1;
	GameObject constructionPin2;
	GameObject constructionPin3;
	GameObject construction4;
	GameObject constructionUni4;
	GameObject detectivePin1;
	GameObject detectivePin2;
	GameObject detectivePin3;
	GameObject detective4;
	GameObject detectiveUni4;
	GameObject penguinPin1;
	GameObject penguinPin2;
	GameObject penguinPin3;
	GameObject penguin4;
	GameObject penguinUni4;
	GameObject discoPin1;
	GameObject discoPin2;
	GameObject discoPin3;
	GameObject disco4;
	GameObject discoUni4;
	GameObject wolfPin1;
	GameObject wolfPin2;
	GameObject wolfPin3;
	GameObject wolf4;
	GameObject wolfUni4;
	GameObject yesManPin1;
	GameObject yesManPin2;
	GameObject yesManPin3;
	GameObject yesMan4;
	GameObject yesManUni4;
	GameObject wizardPin1;
	GameObject wizardPin2;
	GameObject wizardPin3;
	GameObject wizard4;
	GameObject wizardUni4;
	GameObject samuraiPin1;
	GameObject samuraiPin2;
	GameObject samuraiPin3;
	GameObject samurai4;
	GameObject samuraiUni4;
	GameObject pingpongPin1;
	GameObject pingpongPin2;
	GameObject pingpongPin3;
	GameObject pingpong4;
	GameObject pingpongUni4;
	GameObject elvisPin1;
	GameObject elvisPin2;
	GameObject elvisPin3;
	GameObject elvis4;
	GameObject elvisUni4;
	GameObject hockeyPin1;
	GameObject hockeyPin2;
	GameObject hockeyPin3;
	GameObject hockey4;
	GameObject hockeyUni4;
	GameObject sheepPin1;
	GameObject sheepPin2;
	GameObject sheepPin3;
	GameObject sheep4;
	GameObject sheepUni4;
	GameObject robinhoodPin1;
	GameObject robinhoodPin2;
	GameObject robinhoodPin3;
	GameObject robinhood4;
	GameObject robinhoodUni4;
	GameObject soccerPin1;
	GameObject soccerPin2;
	GameObject soccerPin3;
	GameObject soccer4;
	GameObject soccerUni4;
	GameObject coyotePin1;
	GameObject coyotePin2;
	GameObject coyotePin3;
	GameObject coyote4;
	GameObject coyoteUni4;
	GameObject judgePin1;
	GameObject judgePin2;
	GameObject judgePin3;
	GameObject judge4;
	GameObject judgeUni4;
	GameObject dentistPin1;
	GameObject dentistPin2;
	GameObject dentistPin3;
	GameObject dentist4;
	GameObject dentistUni4;
	GameObject basketballPin1;
	GameObject basketballPin2;
	GameObject basketballPin3;
	GameObject basketball4;
	GameObject basketballUni4;
	GameObject eskimoPin1;
	GameObject eskimoPin2;
	GameObject eskimoPin3;
	GameObject eskimo4;
	GameObject eskimoUni4;
	GameObject hipsterPin1;
	GameObject hipsterPin2;
	GameObject hipsterPin3;
	GameObject hipster4;
	GameObject hipsterUni4;
	GameObject tennisPin1;
	GameObject tennisPin2;
	GameObject tennisPin3;
	GameObject tennis4;
	GameObject tennisUni4;
	GameObject plumberPin1;
	GameObject plumberPin2;
	GameObject plumberPin3;
	GameObject plumber4;
	GameObject plumberUni4;
	GameObject godfatherPin1;
	GameObject godfatherPin2;
	GameObject godfatherPin3;
	GameObject godfather4;
	GameObject godfatherUni4;
	GameObject lumberjackPin1;
	GameObject lumberjackPin2;
	GameObject lumberjackPin3;
	GameObject lumberjack4;
	GameObject lumberjackUni4;
	GameObject rockstarPin1;
	GameObject rockstarPin2;
	GameObject rockstarPin3;
	GameObject rockstar4;
	GameObject rockstarUni4;
	GameObject pilotPin1;
	GameObject pilotPin2;
	GameObject pilotPin3;
	GameObject pilot4;
	GameObject pilotUni4;
	GameObject stewartPin1;
	GameObject stewartPin2;
	GameObject stewartPin3;
	GameObject stewart4;
	GameObject stewartUni4;
	GameObject policePin1;
	GameObject policePin2;
	GameObject policePin3;
	GameObject police4;
	GameObject policeUni4;
	GameObject firePin1;
	GameObject firePin2;
	GameObject firePin3;
	GameObject fire4;
	GameObject fireUni4;
	GameObject vikingPin1;
	GameObject vikingPin2;
	GameObject vikingPin3;
	GameObject viking4;
	GameObject vikingUni4;
	GameObject mormonPin1;
	GameObject mormonPin2;
	GameObject mormonPin3;
	GameObject mormon4;
	GameObject mormonUni4;
	GameObject hunterPin1;
	GameObject hunterPin2;
	GameObject hunterPin3;
	GameObject hunter4;
	GameObject hunterUni4;
	GameObject sasqPin1;
	GameObject sasqPin2;
	GameObject sasqPin3;
	GameObject sasq4;
	GameObject sasqUni4;
	GameObject grimPin1;
	GameObject grimPin2;
	GameObject grimPin3;
	GameObject grim4;
	GameObject grimUni4;
	GameObject jackPin1;
	GameObject jackPin2;
	GameObject jackPin3;
	GameObject jack4;
	GameObject jackUni4;
	GameObject queenPin1;
	GameObject queenPin2;
	GameObject queenPin3;
	GameObject queen4;
	GameObject queenUni4;
	/// <summary>
	/// Unlike the statics, these values do not survive a scene reload or a newly created component:
	/// each instance's private fields start again at null.
	/// </summary>
	GameObject kingPin1;
	GameObject kingPin2;
	GameObject kingPin3;
	GameObject king4;
	GameObject kingUni4;
	GameObject lifeguardPin1;
	GameObject lifeguardPin2;
	GameObject lifeguardPin3;
	GameObject lifeguard4;
	GameObject lifeguardUni4;
	GameObject konaPin1;
	GameObject konaPin2;
	GameObject konaPin3;
	GameObject kona4;
	GameObject konaUni4;
	GameObject musclesPin1;
	GameObject musclesPin2;
	GameObject musclesPin3;
	GameObject muscles4;
	GameObject musclesUni4;
	GameObject surferPin1;
	GameObject surferPin2;
	GameObject surferPin3;
	GameObject surfer4;
	GameObject surferUni4;
	GameObject sharksuitPin1;
	GameObject sharksuitPin2;
	GameObject sharksuitPin3;
	GameObject sharksuit4;
	GameObject sharksuitUni4;
	GameObject couchPin1;
	GameObject couchPin2;
	GameObject couchPin3;
	GameObject couch4;
	GameObject couchUni4;
	GameObject flickPin1;
	GameObject flickPin2;
	GameObject flickPin3;
	GameObject flick4;
	GameObject flickUni4;
	GameObject armchairPin1;
	GameObject armchairPin2;
	GameObject armchairPin3;
	GameObject armchair4;
	GameObject armchairUni4;
	GameObject bingePin1;
	GameObject bingePin2;
	GameObject bingePin3;
	GameObject binge4;
	GameObject bingeUni4;
	GameObject criticPin1;
	GameObject criticPin2;
	GameObject criticPin3;
	GameObject critic4;
	GameObject criticUni4;
	GameObject actressPin1;
	GameObject actressPin2;
	GameObject actressPin3;
	GameObject actress4;
	GameObject actressUni4;
	/// <summary>
	/// Assigning a new GameObject to any of these fields only replaces the reference. It neither
	/// destroys nor deactivates the object the field pointed to before.
	/// </summary>
	GameObject snorkPin1;
	GameObject snorkPin2;
	GameObject snorkPin3;
	GameObject snork4;
	GameObject snorkUni4;
	GameObject tricerPin1;
	GameObject tricerPin2;
	GameObject tricerPin3;
	GameObject tricer4;
	GameObject tricerUni4;
	GameObject sombreroPin1;
	GameObject sombreroPin2;
	GameObject sombreroPin3;
	GameObject sombrero4;
	GameObject sombreroUni4;
	GameObject monkeyPin1;
	GameObject monkeyPin2;
	GameObject monkeyPin3;
	GameObject monkey4;
	GameObject monkeyUni4;
	GameObject saberPin1;
	GameObject saberPin2;
	GameObject saberPin3;
	GameObject saber4;
	GameObject saberUni4;
	GameObject abePin1;
	GameObject abePin2;
	GameObject abePin3;
	GameObject abe4;
	GameObject abeUni4;
	GameObject libPin1;
	GameObject libPin2;
	GameObject libPin3;
	GameObject lib4;
	GameObject libUni4;
	GameObject napPin1;
	GameObject napPin2;
	GameObject napPin3;
	GameObject nap4;
	GameObject napUni4;
	GameObject mammothPin1;
	GameObject mammothPin2;
	GameObject mammothPin3;
	GameObject mammoth4;
	GameObject mammothUni4;
	GameObject pugWPin1;
	GameObject pugWPin2;
	GameObject pugWPin3;
	GameObject pugW4;
	GameObject pugWUni4;
	GameObject horsePin1;
	GameObject horsePin2;
	GameObject horsePin3;
	GameObject horse4;
	GameObject horseUni4;

	/// <summary>
	/// Private strings, null until assigned. Concatenating a null string yields an empty segment,
	/// while calling a method on one throws NullReferenceException. This run starts with two
	/// unicycle entries and then covers only some of the stems, so not every stem has a matching
	/// string field.
	/// </summary>
	private string localPriceWoodenUni;
	private string localPriceGoldenUni;
	private string localPricePig;
	private string localPriceTrex;
	private string localPriceKyleTheLlama;
	private string localPriceSquirrel;
	private string localPriceRobber;
	private string localPriceArmyDude;
	private string localPriceCaveman;
	private string localPriceMime;
	private string localPriceMountainMan;
	private string localPriceNinja;
	private string localPriceGolfer;
	private string localPriceChicken;
	private string localPriceCook;
	private string localPriceGenghis;
	private string localPriceBaby;
	private string localPriceFootballer;
	private string localPriceUnicorn;
	private string localPriceAlien;
	private string localPriceDog;
	private string localPriceLuchador;
	private string localPriceMagician;
	private string localPriceClown;
	private string localPriceCreepyClown;
	private string localPriceBot;
	private string localPriceRat;
	private string localPriceConstruction;
	private string localPriceDetective;
	private string localPricePenguin;
	private string localPriceDisco;
	private string localPriceWolf;
	private string localPriceYesMan;
	private string localPriceWizard;
	private string localPriceSamurai;
	private string localPricePingPong;
	private string localPriceElvis;
	private string localPriceHockey;
	private string localPriceSheep;
	private string localPriceRobinHood;
	private string localPriceSoccer;
	private string localPriceCoyote;
	private string localPriceJudge;
	private string localPriceDentist;
	private string localPriceBasketball;
	private string localPriceEskimo;
	private string localPriceHipster;
	private string localPriceTennis;
	private string localPricePlumber;
	private string localPriceLifeguard;
	private string localPriceKona;
	private string localPriceMuscles;
	private string localPriceSurfer;
	private string localPriceSnorkeler;
	private string localPriceTricer;
	private string localPriceSombrero;
	private string localPriceMonkey;
	private string localPriceSaber;
	private string localPriceAbe;
	private string localPriceLibrarian;
	private string localPriceNapoleon;
	private string localPriceMammoth;
	private string localPricePugW;
	private string localPriceHorse;

	/// <summary>
	/// Both float arrays are null until allocated with new float[n], and every index written
	/// afterwards must be below n. The declarations do not tie their lengths to any serialized
	/// array.
	/// </summary>
	private float[] distanceToCenterArray;
	private float[] distanceToCenterArrayUnicycles;
	/// <summary>
	/// Both minimums start at 0f. A running minimum over positive distances needs a seed other than
	/// 0, such as float.MaxValue or the first distance, because Mathf.Min(0f, 35.5f) stays 0f and
	/// no positive distance would ever replace it.
	/// </summary>
	private float minDistance;
	private float minDistanceUnicycles;
	/// <summary>
	/// Both drag flags start false, so a newly created component begins with no drag in progress on
	/// either panel.
	/// </summary>
	private bool dragging;
	private bool unicycleDragging;
	/// <summary>
	/// These two press flags are false by default and belong to each instance, unlike the static
	/// pressedBuyButton above, which every instance shares.
	/// </summary>
	private bool pressedUnicycleQuestionMarkButton;
	private bool pressedCashInCoinsForUnicycleButton;
	/// <summary>
	/// buttonDistance is an int, so an explicit cast from a float spacing truncates toward zero;
	/// for example, (int)212.8f becomes 212.
	/// </summary>
	private int buttonDistance;
	/// <summary>
	/// newX and newUnicycleX start at 0f and are separate per panel, so writing one never changes
	/// the other.
	/// </summary>
	private float newX;
	private float newUnicycleX;
	/// <summary>
	/// Both positions start at Vector2.zero. Vector2 is a struct, so assigning one to a
	/// RectTransform's anchoredPosition copies the value; changing the field afterwards does not
	/// move anything until it is assigned again.
	/// </summary>
	private Vector2 newPosition;
	private Vector2 newUnicyclePosition;
	/// <summary>
	/// Both button numbers default to 0, which is also a valid array index, so 0 cannot stand for
	/// "unset" here.
	/// </summary>
	private int minButtonNumber;
	private int unicycleButtonNumber;
	/// <summary>
	/// Another modifier-less, and therefore private and unserialized, GameObject reference that
	/// stays null until code assigns it.
	/// </summary>
	GameObject lastRaycastHitObject;
	/// <summary>
	/// These counters are plain ints starting at 0. In C#'s default unchecked context, a result
	/// above 2,147,483,647 wraps to a negative number rather than throwing.
	/// </summary>
	private int charCountCurrentlyUnlocked;
	private int charCountTotalChars;
	/// <summary>
	/// The two coin counts are separate fields that both start at 0. A difference between them,
	/// such as 150 - 120 = 30, is meaningful only after both have been written.
	/// </summary>
	private int beginningCoinCount;
	private int currentCoinCount;
	/// <summary>
	/// lockedArrayLength is an instance int while lockedArray is static, so the stored length can
	/// drift from lockedArray.Length if either one changes without the other.
	/// </summary>
	private int lockedArrayLength;
	/// <summary>
	/// This length is per instance, whereas buttonArrayLength above is static and shared.
	/// </summary>
	private int buttonArrayLengthUnicycles;
	/// <summary>
	/// These selection ints all start at 0. Comparing currentlyDisplayedUnicycle with
	/// previouslyDisplayedUnicycle shows a change only if the current value is copied into the
	/// previous one before it is overwritten.
	/// </summary>
	private int currentJugglingObjectSelection;
	private int currentlyDisplayedUnicycle;
	private int previouslyDisplayedUnicycle;
	/// <summary>
	/// A private, unserialized GameObject reference that defaults to null.
	/// </summary>
	private GameObject currentUnicyclePrefabSelection;
	/// <summary>
	/// The CurrentPinSelection run holds one private, unserialized GameObject per stem, in Gold
	/// order, and each is null on every new instance. Each field is a single slot, so storing a new
	/// selection drops the old reference without destroying the object it pointed to.
	/// </summary>
	private GameObject cowCurrentPinSelection;
	private GameObject pigCurrentPinSelection;
	private GameObject trexCurrentPinSelection;
	private GameObject kylethellamaCurrentPinSelection;
	private GameObject squirrelCurrentPinSelection;
	private GameObject robberCurrentPinSelection;
	private GameObject armyDudeCurrentPinSelection;
	private GameObject cavemanCurrentPinSelection;
	private GameObject mimeCurrentPinSelection;
	private GameObject mountainManCurrentPinSelection;
	private GameObject yetiCurrentPinSelection;
	private GameObject ninjaCurrentPinSelection;
	private GameObject golferCurrentPinSelection;
	private GameObject chickenCurrentPinSelection;
	private GameObject cookCurrentPinSelection;
	private GameObject genghisCurrentPinSelection;
	private GameObject babyCurrentPinSelection;
	private GameObject footballerCurrentPinSelection;
	private GameObject unicornCurrentPinSelection;
	private GameObject alienCurrentPinSelection;
	private GameObject dogCurrentPinSelection;
	private GameObject luchadorCurrentPinSelection;
	private GameObject magicianCurrentPinSelection;
	private GameObject clownCurrentPinSelection;
	private GameObject creepyClownCurrentPinSelection;
	private GameObject botCurrentPinSelection;
	private GameObject ratCurrentPinSelection;
	private GameObject sheriffCurrentPinSelection;
	private GameObject constructionCurrentPinSelection;
	private GameObject detectiveCurrentPinSelection;
	private GameObject penguinCurrentPinSelection;
	private GameObject discoCurrentPinSelection;
	private GameObject wolfCurrentPinSelection;
	private GameObject yesManCurrentPinSelection;
	private GameObject wizardCurrentPinSelection;
	private GameObject samuraiCurrentPinSelection;
	private GameObject pingpongCurrentPinSelection;
	private GameObject elvisCurrentPinSelection;
	private GameObject hockeyCurrentPinSelection;
	private GameObject sheepCurrentPinSelection;
	private GameObject robinhoodCurrentPinSelection;
	private GameObject soccerCurrentPinSelection;
	private GameObject coyoteCurrentPinSelection;
	private GameObject judgeCurrentPinSelection;
	private GameObject dentistCurrentPinSelection;
	private GameObject basketballCurrentPinSelection;
	private GameObject eskimoCurrentPinSelection;
	private GameObject hipsterCurrentPinSelection;
	private GameObject tennisCurrentPinSelection;
	private GameObject plumberCurrentPinSelection;
	private GameObject godfatherCurrentPinSelection;
	private GameObject lumberjackCurrentPinSelection;
	private GameObject rockstarCurrentPinSelection;
	private GameObject pilotCurrentPinSelection;
	private GameObject stewartCurrentPinSelection;
	private GameObject policeCurrentPinSelection;
	private GameObject fireCurrentPinSelection;
	private GameObject vikingCurrentPinSelection;
	private GameObject mormonCurrentPinSelection;
	private GameObject hunterCurrentPinSelection;
	private GameObject sasqCurrentPinSelection;
	private GameObject grimCurrentPinSelection;
	private GameObject jackCurrentPinSelection;
	private GameObject queenCurrentPinSelection;
	private GameObject kingCurrentPinSelection;
	private GameObject lifeguardCurrentPinSelection;
	private GameObject konaCurrentPinSelection;
	private GameObject musclesCurrentPinSelection;
	private GameObject surferCurrentPinSelection;
	private GameObject sharksuitCurrentPinSelection;
	private GameObject couchCurrentPinSelection;
	private GameObject flickCurrentPinSelection;
	private GameObject armchairCurrentPinSelection;
	private GameObject bingeCurrentPinSelection;
	private GameObject criticCurrentPinSelection;
	private GameObject actressCurrentPinSelection;
	private GameObject snorkCurrentPinSelection;
	private GameObject tricerCurrentPinSelection;
	private GameObject sombreroCurrentPinSelection;
	private GameObject monkeyCurrentPinSelection;
	private GameObject saberCurrentPinSelection;
	private GameObject abeCurrentPinSelection;
	private GameObject libCurrentPinSelection;
	private GameObject napCurrentPinSelection;
	private GameObject mammothCurrentPinSelection;
	private GameObject pugWCurrentPinSelection;
	private GameObject horseCurrentPinSelection;
}
