/*
 * Makes a rotating coin that awards coins when the player or a bullet touches it, then plays a
 * short star burst and parks itself for reuse. A hit adds 3 coins if the pig was owned at Start
 * and 1 otherwise, updates the coin text and hides the mesh, collider and rotator. It then starts
 * a chain of Invoke calls that grows the star in three 0.05-second steps before hiding it and
 * moving the coin's parent away.
 */
using UnityEngine;

public class Coin1 : MonoBehaviour
{
    public CoinText coinTextRef;

    public GameObject star;

    public Transform coinParent;

    public AudioClip coinSoundNormal;

    MeshRenderer mesh;
    BoxCollider boxColl;
    Rotator1 rotateComponent;

    AudioSource coinAudioSource;

    bool pigPurchasedAlready;

    void Start ()
    {
        star.SetActive(false);

        mesh = GetComponent<MeshRenderer>();
        boxColl = GetComponent<BoxCollider>();
        rotateComponent = GetComponent<Rotator1>();

        // Read once in Start, so a purchase made later changes the award only after the next
        // Start.
        pigPurchasedAlready = ScrollRectSnapController_CharSelect.pigOwned;

        coinAudioSource = GetComponent<AudioSource>();
        coinAudioSource.clip = coinSoundNormal;

    }
	
	void OnTriggerEnter (Collider otherObject)
    {
       // The collider is disabled below, which stops further trigger events until CoinStarAnim4
       // re-enables it.
       if (otherObject.CompareTag(Loader.bulletTag) || otherObject.CompareTag(Loader.bulletAfterDiedTag) || otherObject.CompareTag(Loader.playerTag)) {

            if (pigPurchasedAlready) {
                CoinStuff.coinCount += 3;
                 
                coinAudioSource.Play();
            }
            else {
                CoinStuff.coinCount += 1;

                coinAudioSource.Play();
            }

            // CoinText also forwards the total to CoinText1.
            coinTextRef.CoinTextUpdate(CoinStuff.coinCount);

            mesh.enabled = false;
            boxColl.enabled = false;
            rotateComponent.enabled = false;

            star.SetActive(true);

            // Timeline: at 0.05 s the star scales to 0.25, then to 0.3 and 0.35. At about 0.2 s
            // the star hides and the coin is reset.
            Invoke("CoinStarAnim1", .05f);
        }
    } //OnTriggerEnter

    void CoinStarAnim1()
    {
        star.transform.localScale = new Vector2(.25f, .25f);

        Invoke("CoinStarAnim2", .05f);
    }
    void CoinStarAnim2()
    {
        star.transform.localScale = new Vector2(.3f, .3f);

        Invoke("CoinStarAnim3", .05f);
    }
    void CoinStarAnim3()
    {
        star.transform.localScale = new Vector2(.35f, .35f);

        Invoke("CoinStarAnim4", .05f);
    }
    void CoinStarAnim4()
    {
        star.SetActive(false);

        // Parks the parent at x -62, y -15 and keeps its z. The mesh and collider come back on,
        // but the rotator stays off.
        coinParent.position = new Vector3(-62, -15, coinParent.position.z);

        mesh.enabled = true;
        boxColl.enabled = true;
    }
}//class
