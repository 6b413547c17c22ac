/*
 * A trigger that follows the car and warns of obstacles whose parent is tagged "Accident". On
 * entry it adds a DangerCanvas under that parent, or reactivates the existing one. It also shows
 * the danger icon unless camera 1 is active and plays a warning sound. On exit it hides the canvas
 * and the icon for parents tagged "Accident" or "hitted".
 */
using UnityEngine;

public class DangerCheck : MonoBehaviour {
	
	private GameManager gameManager;
	private AudioSource _audioSource ;
	
	void Awake()
	{
		gameManager = FindObjectOfType(typeof(GameManager)) as GameManager;
		// Adds its own one-shot AudioSource, which plays the warning clip loaded from Resources.
		_audioSource = gameObject.AddComponent<AudioSource> ();
		_audioSource.playOnAwake = false;
		_audioSource.loop = false;
		_audioSource.clip=Resources.Load<AudioClip>("Audio/warning");
	}
	
	void Update()
	{
		// Takes the car's x and z but keeps y at 1, and copies the car's rotation, every frame.
		transform.position=new Vector3 (gameManager.car.transform.position.x, 1f , gameManager.car.transform.position.z);
		transform.rotation = gameManager.car.transform.rotation;
	}
	
	void OnTriggerEnter(Collider other )
	{
		if (other.transform.parent!=null) 
		{
			// Searching for the "(Clone)" name keeps one canvas per obstacle: the first entry
			// creates it and later entries reuse it.
			if(other.transform.parent.tag=="Accident" && other.transform.parent.FindChild("DangerCanvas(Clone)")==null)
			{
				var canvas=Instantiate (Resources.Load<GameObject> ("DangerCanvas"), new Vector3 (other.transform.position.x, 0f, other.transform.position.z),other.transform.rotation);
				canvas.transform.parent=other.transform.parent;
				if(gameManager.chosenCamera!=1)
				{
					gameManager.DangerIcon.enabled=true;

				}
				else
				{
					gameManager.DangerIcon.enabled=false;
				}
				
				if(!_audioSource.isPlaying)
				{
					_audioSource.Play();
				}
			}
			else if(other.transform.parent.tag=="Accident" && other.transform.parent.FindChild("DangerCanvas(Clone)")!=null)
			{
				other.transform.parent.FindChild("DangerCanvas(Clone)").gameObject.SetActive(true);
				
				if(gameManager.chosenCamera!=1)
				{
					gameManager.DangerIcon.enabled=true;
				}
				else
				{
					gameManager.DangerIcon.enabled=false;
				}
				
				if(!_audioSource.isPlaying)
				{
					_audioSource.Play();
				}
			}
		}
	}
	
	void OnTriggerExit(Collider other )
	{
		if (other.transform.parent==null)
			return;
		if(other.transform.parent.tag=="Accident" && other.transform.parent.FindChild("DangerCanvas(Clone)")!=null)
		{
			other.transform.parent.FindChild("DangerCanvas(Clone)").gameObject.SetActive(false);
			gameManager.DangerIcon.enabled=false;
		}
		if(other.transform.parent.tag=="hitted" && other.transform.parent.FindChild("DangerCanvas(Clone)")!=null)
		{
			other.transform.parent.FindChild("DangerCanvas(Clone)").gameObject.SetActive(false);
			gameManager.DangerIcon.enabled=false;
		}
	}
}
