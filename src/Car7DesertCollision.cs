using UnityEngine;

/// <summary>
/// The same logic as the camo truck car. Changes should be kept in sync across both.
/// </summary>
public class Car7DesertCollision : MonoBehaviour {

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
    int rand0_x;
    int rand0_y;
    int rand0_z;
    //explosion of car roll left right force
    bool needToSpeedUp;
    bool needToSlowDown;
    bool needToBeRotatedLeft;
    bool needToBeRotatedRight;
    Vector3 transPos;

    // Use this for initialization
    void Start () {
        // The Rigidbody may live on a child. It stays kinematic until a crash.
        rb = GetComponentInChildren<Rigidbody>();
        rb.isKinematic = true;
        playerHit = false;
        worldObjectHit = false;
        //nastavím collider za objekt a skryjem ho po prvom použití true, kt by narušil hitbox
        meshColl = gameObject.AddComponent<MeshCollider>();
        // Convex is needed for a MeshCollider on a moving physics body.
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
				meshColl.enabled = true;
			}
            //setneme objekt v array scenav loadera na enill, to znamená že od teraz už nieje pokladaný za moving
            loaderRef.setMovingObjectToNotMoving(transform.parent.name);
            rb.velocity = new Vector3(0, 0, 0);
			// Rotation is unlocked only after a crash. CheckAndReset locks it again.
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
				// After a player crash the car polls every 0.1 s. After a hazard crash it polls
				// every 0.2 s.
				InvokeRepeating("CheckAndReset", 1.0f, 0.1f);
			}
			
			AudioSource.PlayClipAtPoint(explosionSound, transPos);
			// Relies on transPos having just been set to the car's position.
			CarExplosion (otherObject.transform);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
			loaderRef.CarRanInto ();
        }

		//WO mimo hráča
		if(!worldObjectHit&&!playerHit){
			// The six-way moving tag is not in this list.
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
				// The quieter sound marks a crash between hazards rather than a player death.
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
	/// Called through Invoke by string, so the name must stay unchanged.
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
		// The renderer is switched off, so the cube is invisible and serves as a physics body.
		explosionOfCarRenderer.enabled = false;
		explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody> ();
		explosionOfCarRB.mass = 5f;
		// Integer Random.Range excludes the upper bound. For example, x falls in -350 to 349.
		rand0_x = Random.Range(-350, 350);

		rand0_y = Random.Range(4000, 4500);
		rand0_z = Random.Range(1200, 1400);
		//ak auto šikmo chodí alebo nechádza doľava alebo doprava, tak odskočí ďalej aby nebol updated do auta 
		needToSpeedUp= PlayerController.needToSpeedUp;
		needToSlowDown= PlayerController.needToSlowDown;
		needToBeRotatedLeft= PlayerController.needToBeRotatedLeft;
		needToBeRotatedRight= PlayerController.needToBeRotatedRight;
		// Speeding up raises the lift, to 5500–5999 when going straight.
		if (needToSpeedUp) {
			if (needToBeRotatedLeft||needToBeRotatedRight) {
				rand0_y = Random.Range(4900, 5500);
				rand0_z = Random.Range(1100, 1600);
			} else {
				rand0_y = Random.Range(5500, 6000);
				rand0_z = Random.Range(1300, 1800);
			}
		}

		//ak auto chodí šikmo opátky a hráč chodí, tak rozhadzuje ho šikmo
		if (needToSlowDown) {
			if (needToBeRotatedLeft||needToBeRotatedRight) {
				rand0_y = Random.Range(2800, 3200);
				rand0_z = Random.Range(600, 800);
			} else {
				rand0_y = Random.Range(3000, 3400);
				rand0_z = Random.Range(500, 700);
			}
		}

		// A steering flag replaces the small x spread. Right overrides left when both are set.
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
	/// Assumes the cube prefab carries a BoxCollider.
	/// </summary>
	void RemoveBoxColliderFromExplosion(){
		explosionOfCarBoxCollider.enabled = false;

	}



	//resetuj  WO wihen bolo zrazene a porž 13f za hráčom
	void CheckAndReset(){
		// Resets when z is more than 13 behind the player, or y is below 0.2. For example, with
		// the player at 80, z must be below 67.
		transPos = transform.position;
		if((transPos.z)<(Loader.playerZPositionInt-13.0f)||transPos.y<0.2f){
			// All crash state is cleared and the object is deactivated, so it can be reused.
			Destroy (fireGO);
			worldObjectHit = false;
			playerHit = false;
			meshColl.enabled = false;
			rb.freezeRotation = true;
			gameObject.SetActive (false);
			// The fire updater is cancelled because its target has just been destroyed.
			CancelInvoke ("UpdateFireLocation");
			CancelInvoke ("CheckAndReset");
		}
	}


	//politie na požiari
	void UpdateFireLocation(){
		transPos = transform.position;
		// The fire has no parent, so its local position is its world position.
		fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);

	}
}
