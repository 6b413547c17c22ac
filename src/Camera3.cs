/*
 * Each LateUpdate copies the target's local z angle into this camera's local y angle and keeps its
 * own x and z angles.
 */
using UnityEngine;

public class Camera3 : MonoBehaviour {

	[HideInInspector]
	public Transform target;

	void Start()
	{
		if (target == null) 
		{
			Debug.LogError("Camera target is null!");
		}
	}

	void LateUpdate()
	{
		transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, target.transform.localEulerAngles.z, transform.localEulerAngles.z);
	}
}
