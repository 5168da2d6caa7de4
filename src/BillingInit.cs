using UnityEngine;

public class BillingInit : MonoBehaviour {

	// Use this for initialization
	void Awake () {
        GameBillingManagerExamplePelranix.init();

    }
	
}
