/*
 * Runs the parking goal and the collision penalties for the player's car. FixedUpdate sets entered
 * from the wheels' ground tags and sets parking from four short rays. Update shows progress on the
 * canvas that matches the chosen camera. It adds to parkingTime while parking and subtracts from
 * it otherwise, and calls WinGame once parkingTime reaches parkTime. Collisions with "Accident"
 * obstacles reduce durability in PlayerPrefs, count a hit, vibrate the device, play a sound and
 * refresh the HUD.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using EVP;

public class GameLogic : MonoBehaviour
{
	private GameManager manager;
	private VehicleController m_vehicle;
	private AudioClip hitClip;

	private Transform rightRay;
	private Transform frontRay;
	private Transform backRay;
	private Transform leftRay;
	private AudioSource audioSource;
	private Slider slider;
	private Slider slider_2D;
	private Image sliderFillImage;
	private Image sliderFillImage_2D;
	private Text percentText;
	private Text percentText_2D;
	private Canvas infoCanvas;
	private Canvas infoCanvas_2D;
	private bool entered;
	private bool parking;
	private bool parked;
	private float parkingTime;
	
	/// <summary>
	/// Seconds the car must stay in the spot, which parkingTime counts toward.
	/// </summary>
	private float parkTime = 3f;
	
	
	/// <summary>
	/// Results of the front, back, right and left rays cast in FixedUpdate.
	/// </summary>
	RaycastHit hitF;
	RaycastHit hitB;
	RaycastHit hitR;
	RaycastHit hitL;
	
	RaycastHit hit2;
	RaycastHit hit3;
	RaycastHit hit4;
	
	/// <summary>
	/// Reused for each wheel's ground query in FixedUpdate.
	/// </summary>
	WheelHit whit;
	
	void Awake(){

		// These lookups depend on tagged scene objects and exact child names, so renaming any
		// child in the scene breaks the chains below.
		manager=GameObject.FindGameObjectWithTag ("GameManager").GetComponent<GameManager> ();
		m_vehicle = GetComponent<EVP.VehicleController> ();

		rightRay = transform.FindChild("RightRay");
		frontRay = transform.FindChild("FrontRay");
		backRay = transform.FindChild("BackRay");
		leftRay = transform.FindChild("LeftRay");
		
		infoCanvas=GameObject.FindGameObjectWithTag("InfoCanvas").GetComponent<Canvas>();
		infoCanvas_2D=GameObject.FindGameObjectWithTag("Info2D").GetComponent<Canvas>();

		sliderFillImage=infoCanvas.transform.FindChild ("Slider").FindChild ("Fill Area").FindChild ("Fill").GetComponent<Image> ();
		sliderFillImage_2D=infoCanvas_2D.transform.FindChild("Panel").FindChild("Slider").FindChild("Fill Area").FindChild("Fill").GetComponent<Image>();
		
		slider = infoCanvas.transform.FindChild ("Slider").GetComponent<Slider> ();
		slider_2D=infoCanvas_2D.transform.FindChild("Panel").FindChild("Slider").GetComponent<Slider>();
		
		percentText = infoCanvas.transform.FindChild ("Percent").GetComponent<Text> ();
		// One decimal place, so a slider value of 0 reads "0.0%".
		percentText.text = (slider.value * 100f).ToString ("F1") + "%";
		
		percentText_2D = infoCanvas_2D.transform.FindChild ("Panel").FindChild ("Percent").GetComponent<Text> ();
		percentText_2D.text = (slider.value * 100f).ToString ("F1") + "%";
		
		hitClip = Resources.Load<AudioClip>("Audio/hit");
		
		audioSource = gameObject.AddComponent<AudioSource>();
		audioSource.clip=hitClip;
		audioSource.playOnAwake = false;
		audioSource.loop = false;
		audioSource.volume=1.0f;
	}
	
	void FixedUpdate () 
	{
		// Wheels are checked from 0 to 3, stopping at the first one on an "Entered" collider.
		// entered becomes false only when wheel 3 touches something else. It stays unchanged when
		// a wheel in the chain touches nothing.
		m_vehicle.wheels [0].wheelCollider.GetGroundHit (out whit);
		if(whit.collider!=null)
		{
			if(whit.collider.gameObject.tag=="Entered")
			{
				entered=true;
			}
			else
			{
				m_vehicle.wheels [1].wheelCollider.GetGroundHit (out whit);
				if(whit.collider!=null)
				{
					if(whit.collider.gameObject.tag=="Entered")
					{
						entered=true;
					}
					else
					{
						m_vehicle.wheels [2].wheelCollider.GetGroundHit (out whit);
						if(whit.collider!=null)
						{
							if(whit.collider.gameObject.tag=="Entered")
							{
								entered=true;
							}
							else
							{
								m_vehicle.wheels [3].wheelCollider.GetGroundHit (out whit);
								if(whit.collider!=null)
								{
									if(whit.collider.gameObject.tag=="Entered")
									{
										entered=true;
									}
									else
									{
										entered=false;
									}
								}
							}
						}
					}
				}
			}
		}
		
		// parking is true only when all four 2-unit rays hit FrontCheck, LeftCheck, RightCheck and
		// BackCheck in turn. Any miss or other tag clears it.
		if(Physics.Raycast (frontRay.position, frontRay.forward, out hitF, 2f))
		{
			if(hitF.transform.tag=="FrontCheck") 
			{
				if(Physics.Raycast(leftRay.position,leftRay.forward,out hitL,2f))
				{
					if(hitL.transform.tag=="LeftCheck")
					{
						if(Physics.Raycast(rightRay.position,rightRay.forward,out hitR,2f))
						{
							if(hitR.transform.tag=="RightCheck")
							{
								if(Physics.Raycast(backRay.position,backRay.forward,out hitB,2f))
								{
									if(hitB.transform.tag=="BackCheck")
									{
										parking=true;
									}
									else 
									{
										parking=false;
									}
								}
								else 
								{
									parking=false;
								}
							}
							else
							{
								parking=false;
							}
						}
						else 
						{
							parking=false;
						}
					}
					else 
					{
						parking=false;
					}
				}
				else 
				{
					parking=false;
				}
			}
			else
			{
				parking=false;
			}
		}
		else 
		{
			parking=false;
		}
	}
	
	void Update()
	{
		
		if (entered) 
		{
			// Camera 1 uses the 3D info canvas and any other camera uses the 2D one. Both canvases
			// are hidden while entered is false.
			if(manager.chosenCamera==1)
			{
				infoCanvas.GetComponent<CanvasGroup>().alpha=1;
				infoCanvas_2D.GetComponent<CanvasGroup>().alpha=0;
			}
			else
			{
				infoCanvas.GetComponent<CanvasGroup>().alpha=0;
				infoCanvas_2D.GetComponent<CanvasGroup>().alpha=1;
			}
			// Below 0.5 s the fill is hidden and both labels read "0%".
			if(parkingTime<0.5f)
			{
				sliderFillImage.enabled=false;
				sliderFillImage_2D.enabled=false;
				percentText.text="0%";
				percentText_2D.text="0%";
			}
			else
			{
				// Progress is the share of parkTime, for example 1.5 s of 3 gives 0.5 and "50.0%".
				slider.value = parkingTime / parkTime;
				slider_2D.value= parkingTime/parkTime;
				
				sliderFillImage.enabled=true;
				sliderFillImage_2D.enabled=true;
				
				percentText.text = (slider.value * 100f).ToString ("F1") + "%";
				percentText_2D.text = (slider_2D.value * 100f).ToString ("F1") + "%";
			}
		}
		else 
		{
			infoCanvas.GetComponent<CanvasGroup>().alpha=0;
			infoCanvas_2D.GetComponent<CanvasGroup>().alpha=0;
		}
		
		
		
		
		// Setting parked freezes the timer, so WinGame runs only once.
		if(!parked)
		{
			if(parking)
			{
				// Past 75 percent of parkTime (2.25 of 3 s), the brake is applied unless gas is
				// held.
				if(!manager.gasPressed && parkingTime>parkTime*75/100)
				{
					manager.LogicBrakeDown();
				}
				parkingTime+=Time.deltaTime;
			}
			else
			{
				// Outside the spot the timer drains at the same rate and is clamped at 0.
				parkingTime-=Time.deltaTime;
			}
			
			if(parkingTime<0)
			{
				parkingTime=0f;
			}
			
			if(parkingTime>=parkTime)
			{
				parked=true;
				manager.WinGame();
			}
		}
	}
	
	void OnCollisionEnter(Collision other)
	{
		// A hit on the obstacle itself or on one of its children counts. Whichever object carries
		// the tag is retagged and later restored.
		if(other.gameObject.tag!=null && other.gameObject.tag=="Accident")
		{
			UpdateDamage();
			GameManager.hitCount++;
			Handheld.Vibrate();
			audioSource.Play();
			manager.UpdateHitCountHud();
			// Retagging to "hitted" stops repeat damage from the same obstacle until
			// RestoreAccidentTag restores "Accident" one second later.
			other.gameObject.tag="hitted";
			StartCoroutine(RestoreAccidentTag(other.transform,1f));
		}
		else if(other.gameObject.transform.parent!=null && other.gameObject.transform.parent.tag!=null && other.gameObject.transform.parent.tag=="Accident")
		{
			UpdateDamage();
			GameManager.hitCount++;
			Handheld.Vibrate();
			audioSource.Play();
			manager.UpdateHitCountHud();
			other.gameObject.transform.parent.tag="hitted";
			StartCoroutine(RestoreAccidentTag(other.transform.parent,1f));
		}
	}
	
	IEnumerator RestoreAccidentTag(Transform toRecover,float delayTime)
	{
		yield return new WaitForSeconds(delayTime);
		// Restoring "Accident" also lets DangerCheck treat the obstacle as a danger again.
		toRecover.gameObject.tag="Accident";
	}
	
	void UpdateDamage()
	{
		// Each hit takes 5 from the chosen car's stored duration, so Car2Duration 100 becomes 95,
		// and a missing key reads as 0 and becomes -5. A ChosenCar outside 1 to 5 changes nothing,
		// but the damage bar is still refreshed.
		switch(PlayerPrefs.GetInt("ChosenCar"))
		{
		case 1:
			PlayerPrefs.SetInt("Car1Duration", PlayerPrefs.GetInt("Car1Duration")-5);
			break;
		case 2:
			PlayerPrefs.SetInt("Car2Duration", PlayerPrefs.GetInt("Car2Duration")-5);
			break;
		case 3:
			PlayerPrefs.SetInt("Car3Duration", PlayerPrefs.GetInt("Car3Duration")-5);
			break;
		case 4:
			PlayerPrefs.SetInt("Car4Duration", PlayerPrefs.GetInt("Car4Duration")-5);
			break;
		case 5:
			PlayerPrefs.SetInt("Car5Duration", PlayerPrefs.GetInt("Car5Duration")-5);
			break;
		default:
			break;
		}

		manager.UpdateInGameDamageBar ();
	}

}
