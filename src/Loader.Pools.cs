using UnityEngine;

public partial class Loader : MonoBehaviour {

    //Loader arrays. Add items/objects to end of arrays. Adding to anywhere in the middle will break Game. See Game for notes on array indices.

    [HideInInspector]
    private GameObject[] jumpRampMoreArray = new GameObject[3]; // 3 Jump ramps (a-c). Named "JumpRampMoreA" etc.

    /// <summary>
    /// A mass, paired with bulletVelocity and bulletForce below.
    /// </summary>
    private float bulletMass = 0.6f;

    /// <summary>
    /// Have to add new floor renderers to FloorRenderer script tooSee comments.
    /// FloorRenderer.cs array
    /// </summary>
    [HideInInspector]
    private GameObject[] floorObjectsArray = new GameObject[12];

    /// <summary>
    /// Have to add new leftSide renderers to LeftSideRenderer1 script too See comments
    /// LeftSideRenderer1.cs array
    /// </summary>
    [HideInInspector]
    private GameObject[] leftSide_1_ObjectsArray = new GameObject[11];

    /// <summary>
    /// Have to add new leftSide renderers to LeftSideRenderer2 script too See comments
    /// LeftSideRenderer2.cs array
    /// </summary>
    [HideInInspector]
    private GameObject[] leftSide_2_ObjectsArray = new GameObject[11];

    /// <summary>
    /// Have to add new objects to Lane0Random script too See comments
    /// </summary>
    [HideInInspector]
    private GameObject[] coinsArray = new GameObject[15];

    /// <summary>
    /// Same length (15) as coinsArray, so one coin index can address both arrays; resize them
    /// together.
    /// </summary>
    [HideInInspector]
    private Rotator1[] coinsRotateArray = new Rotator1[15];

    // Lane wag (wag-a-gig)Obstacle
	[HideInInspector]
	private GameObject[] lane0WO1Array = new GameObject[8];

    /// <summary>
    /// All lane0 arrays are 8 long and are meant to share one index, so a change to one size must
    /// be made to all five.
    /// </summary>
    [HideInInspector]
    private Rigidbody[] lane0WO1ArrayRB = new Rigidbody[8];

	/// <summary>
	/// Same 8-slot index as lane0WO1Array.
	/// </summary>
	[HideInInspector]
	private GameObject[] lane0WOSelectionArray = new GameObject[8];

	/// <summary>
	/// Ints start at 0, so every slot reads 0 until it is assigned; 0 cannot be told apart from an
	/// unset value.
	/// </summary>
	[HideInInspector]
	private int[] lane0WOSelectionValueArray = new int[8];

	/// <summary>
	/// Holds null in each slot until filled; check before use.
	/// </summary>
	[HideInInspector]
	private MeshCollider[] lane0WOArrayMC = new MeshCollider[8];

	/// <summary>
	/// Same 8-slot index as the other lane0 arrays.
	/// </summary>
	[HideInInspector]
	private CapsuleCollider[] lane0WOArrayCC = new CapsuleCollider[8];

    // Lane lane1WalkingStick1 Obstacle
    [HideInInspector]
    private GameObject[] lane1WO1Array = new GameObject[8];

    /// <summary>
    /// Same length (8) as lane1WO1Array.
    /// </summary>
    [HideInInspector]
    private Transform[] lane1WO1TransformArray = new Transform[8];

    /// <summary>
    /// Same length (8) as lane1WO1Array.
    /// </summary>
    [HideInInspector]
    private Rigidbody[] lane1WO1ArrayRB = new Rigidbody[8];

    // Lane lane1WalkingStick2 Obstacle
    [HideInInspector]
    private GameObject[] lane1WO2Array = new GameObject[8];

    /// <summary>
    /// Same length (8) as lane1WO2Array.
    /// </summary>
    [HideInInspector]
    private Transform[] lane1WO2TransformArray = new Transform[8];

    /// <summary>
    /// Same length (8) as lane1WO2Array.
    /// </summary>
    [HideInInspector]
    private Rigidbody[] lane1WO2ArrayRB = new Rigidbody[8];

    /// <summary>
    /// Lane moving walkingStickLane1 obstacle.
    /// </summary>
    [HideInInspector]
    private GameObject[] lane2WO1Array = new GameObject[5];

    /// <summary>
    /// The lane2 groups hold 5 slots, not the 8 used by lanes 0, 1 and 3.
    /// </summary>
    [HideInInspector]
    private Transform[] lane2WO1TransformArray = new Transform[5];

    /// <summary>
    /// Lane moving walkingStickLane1 obstacle.
    /// </summary>
    [HideInInspector]
    private bool[] lane2WO1MovingArray = new bool[5];

    /// <summary>
    /// Same length (5) as lane2WO1Array.
    /// </summary>
    [HideInInspector]
    private Rigidbody[] lane2WO1ArrayRB = new Rigidbody[5];

    /// <summary>
    /// Same length (5) as lane2WO1Array.
    /// </summary>
    [HideInInspector]
    private CapsuleCollider[] lane2WO1ArrayCC = new CapsuleCollider[5];

    /// <summary>
    /// 
    /// Lane  moving walkingStickLane2 obstacle.
    /// </summary>
    [HideInInspector]
    private GameObject[] lane2WO2Array = new GameObject[5];

    /// <summary>
    /// Same length (5) as lane2WO2Array.
    /// </summary>
    [HideInInspector]
    private Transform[] lane2WO2TransformArray = new Transform[5];

    /// <summary>
    /// 
    /// Lane moving walkingStickLane2 obstacle.
    /// </summary>
    [HideInInspector]
    private bool[] lane2WO2MovingArray = new bool[5];

    /// <summary>
    /// Same length (5) as lane2WO2Array.
    /// </summary>
    [HideInInspector]
    private Rigidbody[] lane2WO2ArrayRB = new Rigidbody[5];

    /// <summary>
    /// Same length (5) as lane2WO2Array.
    /// </summary>
    [HideInInspector]
    private CapsuleCollider[] lane2WO2ArrayCC = new CapsuleCollider[5];

    /// <summary>
    /// 
    /// Lane moving walkingStickLane3 obstacle.
    /// </summary>
    [HideInInspector]
    private GameObject[] lane2WO3Array = new GameObject[5];

    /// <summary>
    /// Same length (5) as lane2WO3Array.
    /// </summary>
    [HideInInspector]
    private Transform[] lane2WO3TransformArray = new Transform[5];

    /// <summary>
    /// 
    /// Lane moving walkingStickLane3 obstacle.
    /// </summary>
    [HideInInspector]
    private bool[] lane2WO3MovingArray = new bool[5];

    /// <summary>
    /// Same length (5) as lane2WO3Array.
    /// </summary>
    [HideInInspector]
    private Rigidbody[] lane2WO3ArrayRB = new Rigidbody[5];

    /// <summary>
    /// Same length (5) as lane2WO3Array.
    /// </summary>
    [HideInInspector]
    private CapsuleCollider[] lane2WO3ArrayCC = new CapsuleCollider[5];

    /// <summary>
    /// 
    ///  Lane walkingStickLane3 obstacle.
    /// </summary>
    [HideInInspector]
    private GameObject[] lane3WO1Array = new GameObject[8];

    /// <summary>
    /// Same length (8) as lane3WO1Array.
    /// </summary>
    [HideInInspector]
    private Transform[] lane3WO1TransformArray = new Transform[8];

    /// <summary>
    /// Same length (8) as lane3WO1Array.
    /// </summary>
    [HideInInspector]
    private Rigidbody[] lane3WO1ArrayRB = new Rigidbody[8];

    /// <summary>
    /// 
    /// Lane walkingStickLane4 obstacle.
    /// </summary>
    [HideInInspector]
    private GameObject[] lane3WO2Array = new GameObject[8];

    /// <summary>
    /// Same length (8) as lane3WO2Array.
    /// </summary>
    [HideInInspector]
    private Transform[] lane3WO2TransformArray = new Transform[8];

    /// <summary>
    /// Same length (8) as lane3WO2Array.
    /// </summary>
    [HideInInspector]
    private Rigidbody[] lane3WO2ArrayRB = new Rigidbody[8];

    /// <summary>
    /// 
    /// Lane moving walkingStickLane4 obstacle.
    /// </summary>
    [HideInInspector]
    private GameObject[] lane4WO1Array = new GameObject[5];

    /// <summary>
    /// Same length (5) as lane4WO1Array.
    /// </summary>
    [HideInInspector]
    private Transform[] lane4WO1TransformArray = new Transform[5];

    /// <summary>
    /// 
    /// Lane moving walkingStickLane4 obstacle.
    /// </summary>
    [HideInInspector]
    private bool[] lane4WO1MovingArray = new bool[5];

    /// <summary>
    /// Same length (5) as lane4WO1Array.
    /// </summary>
    [HideInInspector]
    private Rigidbody[] lane4WO1ArrayRB = new Rigidbody[5];

    /// <summary>
    /// 
    /// Lane moving walkingStickLane5 obstacle.
    /// </summary>
    [HideInInspector]
    private GameObject[] lane4WO2Array = new GameObject[5];

    /// <summary>
    /// Same length (5) as lane4WO2Array.
    /// </summary>
    [HideInInspector]
    private Transform[] lane4WO2TransformArray = new Transform[5];

    /// <summary>
    /// Bools start false, so no lane4WO2 obstacle counts as moving until it is set.
    /// </summary>
    [HideInInspector]
    private bool[] lane4WO2MovingArray = new bool[5];

    /// <summary>
    /// Same length (5) as lane4WO2Array.
    /// </summary>
    [HideInInspector]
    private Rigidbody[] lane4WO2ArrayRB = new Rigidbody[5];

    /// <summary>
    /// 
    /// Lane moving walkingStickLane5 obstacle.
    /// </summary>
    [HideInInspector]
    private GameObject[] lane4WO3Array = new GameObject[5];

    /// <summary>
    /// Same length (5) as lane4WO3Array.
    /// </summary>
    [HideInInspector]
    private Transform[] lane4WO3TransformArray = new Transform[5];

    /// <summary>
    /// Bools start false, so no lane4WO3 obstacle counts as moving until it is set.
    /// </summary>
    [HideInInspector]
    private bool[] lane4WO3MovingArray = new bool[5];

    /// <summary>
    /// Same length (5) as lane4WO3Array.
    /// </summary>
    [HideInInspector]
    private Rigidbody[] lane4WO3ArrayRB = new Rigidbody[5];

    /// <summary>
    /// 
    /// Lane moving walkingStickLane5 obstacle.
    /// </summary>
    [HideInInspector]
    private GameObject[] lane5WO1Array = new GameObject[8];

    /// <summary>
    /// 
    /// Lane moving walkingStickLane5 obstacle.
    /// </summary>
    [HideInInspector]
    private GameObject[] lane5WO2Array = new GameObject[8];



    /// <summary>
    /// The attribute still applies to lane6WO1Array, because a comment between an attribute and its
    /// field does not detach it.
    /// </summary>
    [HideInInspector]
    // Standing worker Obstacle
    private GameObject[] lane6WO1Array = new GameObject[6];

    /// <summary>
    /// The lane6 arrays share 6 slots; keep them the same size.
    /// </summary>
    [HideInInspector]
    private Transform[] lane6WO1TransformArray = new Transform[6];

    /// <summary>
    /// Same length (6) as lane6WO1Array.
    /// </summary>
    [HideInInspector]
    private Rigidbody[] lane6WO1ArrayRB = new Rigidbody[6];

    /// <summary>
    /// Same length (6) as lane6WO1Array.
    /// </summary>
    [HideInInspector]
    private MeshCollider[] lane6WO1ArrayMC = new MeshCollider[6];

    /// <summary>
    /// Same length (6) as lane6WO1Array.
    /// </summary>
    [HideInInspector]
    private CapsuleCollider[] lane6WO1ArrayCC = new CapsuleCollider[6];


	/// <summary>
	/// 18 slots, a different count from every obstacle array, so it is indexed on its own.
	/// </summary>
	[HideInInspector]
	//ParticleSystem for unbroken  schostack window
	private ParticleSystem[] windowCrashArray = new ParticleSystem[18];

	/// <summary>
	/// Horizontal only, with y at zero: -8.5 along x and 3.5 along z, a speed of about 9.19
	/// (sqrt(72.25 + 12.25)).
	/// </summary>
	[HideInInspector]
	private Vector3 bulletVelocity = new Vector3(-8.5f, 0, 3.5f);

	/// <summary>
	/// The int literal 10 becomes the float 10f.
	/// </summary>
	[HideInInspector]
	private float bulletForce = 10;

    /// <summary>
    /// The spawn heights are 1.5 to 2.0 for vehicles and 0.5 to 1.1 for the reaper and animals.
    /// </summary>
    [HideInInspector]
    private float grimReaperPrefabYPosition = 1.1f;

    [HideInInspector]
    private float golfCart1PrefabYPosition = 1.5f;

    [HideInInspector]
    private float golfCart2LongPrefabYPosition = 1.5f;

    [HideInInspector]
    private float tuktuk1PrefabYPosition = 1.5f;

    [HideInInspector]
    private float car1PrefabYPosition = 2.0f;

    [HideInInspector]
    private float car2PrefabYPosition = 2.0f;

    [HideInInspector]
    private float car3PrefabYPosition = 2.0f;

    [HideInInspector]
    private float deer1PrefabYPosition = 0.9f;

    [HideInInspector]
    private float pugLane6PrefabYPosition = 0.5f;

}
