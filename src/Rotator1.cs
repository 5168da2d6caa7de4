/*
 * Spins the object around its local up axis at rotateSpeed degrees per second.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Rotator1 : MonoBehaviour 
{
	public float rotateSpeed;

	void Update () 
	{
		transform.Rotate (Vector3.up * (rotateSpeed * Time.deltaTime));
	}
}
