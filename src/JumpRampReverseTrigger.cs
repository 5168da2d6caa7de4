/*
 * When a collider with either moving tag enters, passes its parent's name to the loader to add Y
 * force.
 */
using UnityEngine;

public class JumpRampReverseTrigger : MonoBehaviour
{
	public Loader loaderRef;

	void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag))
		{
			loaderRef.AddYForceToWorldObjectMoving(otherObject.transform.parent.name);
		}
	}
}
