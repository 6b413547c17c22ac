using UnityEngine;

/// <summary>
/// The chase camera: each frame it closes part of the way to a point behind and above its target,
/// then looks at the target.
/// </summary>
public class CamSmoothFollowJS : MonoBehaviour
{
	public Transform target;
	public float distance = 7f;
	public float height = 3f;
	public float damping = 4f;

	void LateUpdate()
	{
		Vector3 wanted = target.position - target.forward * distance + Vector3.up * height;
		transform.position = Vector3.Lerp(transform.position, wanted, damping * Time.deltaTime);
		transform.LookAt(target);
	}
}
