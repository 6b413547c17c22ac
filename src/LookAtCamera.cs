/*
 * Each frame, this object takes the rotation of whichever camera the GameManager's chosenCamera
 * selects, so it faces the same way as the active view. References are resolved once in Start.
 */
using UnityEngine;

public class LookAtCamera : MonoBehaviour
{
	private GameManager manager;
	private GameObject mainCam;
	private GameObject driverCam;
	private GameObject hoodCam;
	private GameObject groundCam;
	private GameObject topCam;
	
	// Use this for initialization
	void Start () {
		manager = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();

		mainCam = manager.cameraMain;
		// The view's first child supplies the rotation, so each of these four camera objects must
		// have a child when Start runs.
		driverCam = manager.driverCam.transform.GetChild(0).gameObject;
		hoodCam = manager.hoodCam.transform.GetChild(0).gameObject;
		groundCam = manager.groundCam.transform.GetChild(0).gameObject;
		topCam = manager.topCam.transform.GetChild(0).gameObject;
	}
	
	// Update is called once per frame
	void Update () {

		// Values outside 1 to 5 match no branch, so the rotation stays as it was last frame.
		if(manager.chosenCamera == 1)
			transform.rotation = mainCam.transform.rotation;
		else if (manager.chosenCamera == 2)
			transform.rotation = driverCam.transform.rotation;
		else if (manager.chosenCamera == 3)
			transform.rotation = hoodCam.transform.rotation;
		else if (manager.chosenCamera == 4)
			transform.rotation = groundCam.transform.rotation;
		else if (manager.chosenCamera == 5)
			transform.rotation = topCam.transform.rotation;
	}
}
