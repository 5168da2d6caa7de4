/*
 * Sends any bullet that enters the roof trigger to loaderRef by its parent's name.
 */
using UnityEngine;

public class BuildingHut1Roof : MonoBehaviour {
	public Loader loaderRef;
	void OnTriggerEnter (Collider otherObject)
	{
		if(otherObject.CompareTag ( Loader.bulletTag ))
	    {
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
		}				
	}
}
