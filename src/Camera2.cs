/*
 * Keeps the camera 9.15 units above the target each LateUpdate, looking straight down and turning
 * with the target's yaw.
 */
using UnityEngine;

public class Camera2 : MonoBehaviour
{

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
		transform.position = target.position + new Vector3(0f, 9.15f,0f);
		transform.localRotation = Quaternion.Euler(90, target.rotation.eulerAngles.y, target.rotation.eulerAngles.z);
	}
}
