using UnityEngine;

/// <summary>
/// Car hazard. It stops and burns when hit by other hazards. Hitting the player also throws a
/// debris cube whose force depends on how the player is moving. The car resets itself once it is
/// behind the player or has sunk low.
/// </summary>
public class Car3TruckCamoCollision : MonoBehaviour {


    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public GameObject cubeForCarExplosion;
    public Loader loaderRef;
    public GameObject explosion;
    public GameObject fire;
    public Rigidbody rb;
    public AudioClip bulletHitSound;
    public AudioClip explosionSound;
    public AudioClip softExplosionSound;
 
    
    GameObject fireGO;
    GameObject explosionOfCar;
    bool playerHit;
    bool worldObjectHit;
    MeshCollider meshColl;
    BoxCollider explosionOfCarBoxCollider;
    Rigidbody explosionOfCarRB;
    Renderer explosionOfCarRenderer;
    //car roll left right force
    bool needToSpeedUp;
    bool needToSlowDown;
    bool needToBeRotatedLeft;
    bool needToBeRotatedRight;
    int rand0_x;
    int rand0_y;
    int rand0_z;
    Vector3 transPos;

    // Use this for initialization
    void Start () {
        // The body is searched for in children too, so the Rigidbody may sit below this object.
        rb = GetComponentInChildren<Rigidbody>();
        rb.isKinematic = true;
        playerHit = false;
        worldObjectHit = false;
        //nastavím collider za objekt a skryjem ho po prvom použití true, kt by narušil hitbox
        meshColl = gameObject.AddComponent<MeshCollider>();
        // Convex is required for a MeshCollider to work with a non-kinematic Rigidbody.
        meshColl.convex = true;
        meshColl.enabled = false;
    }


    //kúpne na základe tagu
    void OnTriggerEnter(Collider otherObject)
    {
		//kolízia s hráčom
		if (otherObject.CompareTag(Loader.playerTag)&&!playerHit)
        {
			//aktivujem collider len do šrajku ak collider je false
			if(!(meshColl.enabled)){
				// Turned on only after a hit, so the crashed car becomes solid for what follows.
				meshColl.enabled = true;
			}
            //setneme objekt v array scenav loadera na enill, to znamená že od teraz už nieje pokladaný za moving
            loaderRef.setMovingObjectToNotMoving(transform.parent.name);
            // Stops the car immediately and frees its rotation so it can tumble after the crash.
            rb.velocity = new Vector3(0, 0, 0);
			rb.freezeRotation = false;
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

			//inštanciuj fire iba raz
			if(!fireGO){
				fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
				InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
                // Player crashes poll every 0.1 s after a 1 s delay. Hazard crashes poll every 0.2
                // s.
                InvokeRepeating("CheckAndReset", 1.0f, 0.1f);
            }
           
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
			// Must follow the transPos update above, because the cube spawns relative to it.
			CarExplosion (otherObject.transform);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
			loaderRef.CarRanInto ();
        }

		//WO mimo hráča
		if(!worldObjectHit&&!playerHit){
			// The six-way moving tag is not listed here, so that object does not stop the car.
			if (otherObject.CompareTag(Loader.airplaneTag) || 
				otherObject.CompareTag(Loader.meteorTag) ||
				otherObject.CompareTag(Loader.WOTag)||
				otherObject.CompareTag(Loader.WOMoving2Tag) ||
				otherObject.CompareTag(Loader.WOMoving4Tag)
				) {
				//rýchlosť kolidujúceho WO nastav na 0, lebo inak by WO narazilo inde
				//invoke lebo inak sa pred tým hral PlayAtPoint sond
				Invoke("SetCarVelocityToZero", 0.1f);
	            rb.freezeRotation = false;
				//aktivujem collider len do šrajku ak collider je false
				if(!(meshColl.enabled)){
					meshColl.enabled = true;
				}
				//setneme objekt v array scenav loadera na enill, to znamená že od teraz už nieje pokladaný za moving
				loaderRef.setMovingObjectToNotMoving(transform.parent.name);
				transPos = transform.position;
                Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
			
				//inštanciuj fire iba raz
				if(!fireGO){
					fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
					InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
					InvokeRepeating("CheckAndReset", 1.0f, 0.2f);
				}
				AudioSource.PlayClipAtPoint(softExplosionSound, transPos);
				worldObjectHit = true;
			}
		}

			//kolízia s bullet
		if (otherObject.CompareTag (Loader.bulletTag)) {
			//bullet unisci, lebo inak v kolízii sa auto a bullet posunu a otočia
			loaderRef.removeKinematicFromBullet (otherObject.transform.parent.name);
			//play bullet hit sound
			AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
		}

    }



	/// <summary>
	/// Called through Invoke by name, so renaming it breaks the delayed stop.
	/// </summary>
	void SetCarVelocityToZero(){
		rb.velocity = new Vector3(0, 0, 0);

	}


	//úplne auto podjelo, vytvorím kocku z explolsion a popner
	void CarExplosion(Transform otherObjectTransform){
		//nato, aby bola aj koliznou plochou musí mať nainštalovanú rb
		explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y-0.336f, transPos.z-0.15f), Quaternion.Euler(0, 0, 0));
		//bOX colider pripoj aby explosionCar odskočil od auta a nebol updated 
		explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider> ();
		//BoxCollider by mal byť false, aby na seba políce kockovi nenarazily a nepowodovali sa laťwo
		Invoke ("RemoveBoxColliderFromExplosion", 0.5f);
		//renderer explolsion by sa mal na zaciatku vypnuť
		explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer> ();
		// The cube is thrown with its renderer off, so it acts only as an invisible physics body.
		explosionOfCarRenderer.enabled = false;
		explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody> ();
		explosionOfCarRB.mass = 5f;
		// Random.Range with ints excludes the maximum, so this gives -350 to 349. With no
		// steering, the throw stays near straight.
		rand0_x = Random.Range(-350, 350);

		rand0_y = Random.Range(4000, 4500);
		rand0_z = Random.Range(1200, 1400);
		//ak auto šikmo chodí alebo nechádza doľava alebo doprava, tak odskočí ďalej aby nebol updated do auta 
		needToSpeedUp= PlayerController.needToSpeedUp;
		needToSlowDown= PlayerController.needToSlowDown;
		needToBeRotatedLeft= PlayerController.needToBeRotatedLeft;
		needToBeRotatedRight= PlayerController.needToBeRotatedRight;
		// Speeding up gives the biggest lift. Steering while speeding trades some lift for a wider
		// z spread.
		if (needToSpeedUp) {
			if (needToBeRotatedLeft||needToBeRotatedRight) {
				rand0_y = Random.Range(4900, 5500);
				rand0_z = Random.Range(1100, 1600);
			} else {
				rand0_y = Random.Range(5500, 6000);
				rand0_z = Random.Range(1300, 1800);
			}
		}
		// If both speed flags were set, this block wins because it runs second.
		if (needToSlowDown) {
			if (needToBeRotatedLeft||needToBeRotatedRight) {
				rand0_y = Random.Range(2800, 3200);
				rand0_z = Random.Range(600, 800);
			} else {
				rand0_y = Random.Range(3000, 3400);
				rand0_z = Random.Range(500, 700);
			}
		}

		// Steering replaces x with a strong sideways push of about 1300 to 1700. If both steering
		// flags are set, right wins.
		if (needToBeRotatedLeft) {
			rand0_x = Random.Range(-1700, -1300);
		}

		if (needToBeRotatedRight) {
			rand0_x = Random.Range(1300, 1700);
		}
		//nakonec, kocka odskočí na základe rand0
		explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x,rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x,explosionOfCar.transform.position.y,explosionOfCar.transform.position.z));
	
	}




	/// <summary>
	/// Assumes the cube prefab has a BoxCollider. Otherwise this access fails.
	/// </summary>
	void RemoveBoxColliderFromExplosion(){
		explosionOfCarBoxCollider.enabled = false;

	}



	//resetuj  WO wihen bolo zrazene a porž 13f za hráčom
	void CheckAndReset(){
		// Resets when the car is more than 13 behind the player's integer z, or has dropped below
		// y 0.2. For example, with the player at 50, z must be below 37.
		transPos = transform.position;
		if((transPos.z)<(Loader.playerZPositionInt-13.0f)||transPos.y<0.2f){
			// The fire is destroyed and both flags cleared, so the next crash starts fresh.
			Destroy (fireGO);
			worldObjectHit = false;
			playerHit = false;
			meshColl.enabled = false;
			rb.freezeRotation = true;
			// Deactivated rather than destroyed. The mesh collider and frozen rotation are
			// restored for reuse.
			gameObject.SetActive (false);
			// The fire updater is cancelled here because its fire object has just been destroyed.
			CancelInvoke ("UpdateFireLocation");
			CancelInvoke ("CheckAndReset");
		}
	}




	//politie na požiari
	void UpdateFireLocation(){
		transPos = transform.position;
		// The fire has no parent, so its local position follows the car in world space.
		fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);

	}




}
