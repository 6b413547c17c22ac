/*
 * Runs one level of a car-driving game. Awake loads the level prefab named in PlayerPrefs, spawns
 * the selected car at the level's start marker, and then sets up lamps, paint, cameras, on-screen
 * control panels and the HUD; each step reads fields set by an earlier one. Each frame, Update
 * shows the rear camera while reversing, turns touch-wheel, tilt or arrow input into a steer value
 * for the car's CarInput, drains oil while gas is held, and ends the run at three hits. Public
 * button handlers pause, resume, retry or leave the level. The won and lost states start timed
 * Invoke chains that reveal result screens and write stars, coins and unlocks to PlayerPrefs.
 * Shared state lives in PlayerPrefs keys and in the static hitCount.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// The retry, next-level and main-menu handlers set the global AudioListener.volume to 0 before
    /// they load a scene. This puts it back to full volume whenever this component is enabled, so a
    /// newly loaded level is audible.
    /// </summary>
    void OnEnable()
    {
        AudioListener.volume = 1;
    }

    /// <summary>
    /// The four phases that CheckGameState switches the canvas between. Awake sets playing,
    /// PauseButton sets paused, WinGame sets won and LostGame2 sets lost; ResumeButton returns to
    /// playing.
    /// </summary>
    private enum GameState {
        playing,
        paused,
        won,
        lost
    }
    
	/// <summary>
	/// Collisions counted in this run. Because the field is static, it can be read as
	/// GameManager.hitCount without an instance and it keeps its value across scene loads, which is
	/// why Awake resets it to 0. Update starts the loss at 3 or more, and GetStar, CalculatePoint
	/// and UpdateHitCountHud all branch on it.
	/// </summary>
	[HideInInspector]
	public static int hitCount;
    /// <summary>
    /// The StartPosition transform inside the spawned level clone, not inside the prefab. InitLevel
    /// sets its height to 2, and InstantiateCar spawns the chosen car at its position and rotation.
    /// </summary>
    Transform carPos;
    /// <summary>
    /// level is the instantiated level clone. car is the instantiated car; most setup methods after
    /// InstantiateCar look up children and components on it.
    /// </summary>
    [HideInInspector]
    public GameObject level, car;
    /// <summary>
    /// chosenCar is the save slot from 1 to 5 that InstantiateCar took from the ChosenCar key.
    /// chosenCamera cycles from 1 to 5 and is mirrored in the Camera key. chosenControl from 1 to 6
    /// matches the control panel UpdateControl left active.
    /// </summary>
    [HideInInspector]
    public int chosenCar, chosenCamera, chosenControl;
    /// <summary>
    /// cameraMain follows the car from outside. driverCam, hoodCam, groundCam and topCam are
    /// children of the car. backCamera is looked up in Start and is shown only while reversing with
    /// camera 2, 3 or 4.
    /// </summary>
    [HideInInspector]
    public GameObject cameraMain, driverCam, hoodCam, groundCam, topCam, backCamera;
	/// <summary>
	/// Found in the HUD during Awake and disabled there; nothing in this class enables it again.
	/// </summary>
	[HideInInspector]
	public Image DangerIcon;
    /// <summary>
    /// One panel per Control setting. InitControls finds all six, and UpdateControl then leaves
    /// exactly one of them active for a stored value from 1 to 6.
    /// </summary>
    GameObject control1, control2, control3, control4, control5, control6;
    /// <summary>
    /// Shows "Hit: n/3" in a colour that UpdateHitCountHud picks from hitCount.
    /// </summary>
    Text hitCountHud;
	
	/// <summary>
	/// The CarInput on the spawned car. Every gas, brake, gear, handbrake and steer action from
	/// this class goes through it.
	/// </summary>
	CarInput inputScript;
    /// <summary>
    /// loadingScreen is shown by the button handlers during the one-second wait before a scene
    /// load. info_2d is shown only while playing.
    /// </summary>
    GameObject loadingScreen, info_2d;
    
    /// <summary>
    /// While dripOil is true (gas held), Update adds the frame time to dripTime. Each time dripTime
    /// passes dripRate, one Oil point is removed and dripRate is moved three seconds past the
    /// current dripTime.
    /// </summary>
    bool dripOil;
    float dripRate, dripTime;
    
    /// <summary>
    /// The Bar children of the HUD's oil and damage gauges. They are scaled on y so the fill
    /// shrinks inside a fixed frame.
    /// </summary>
    GameObject inGameOilBar, inGameDamageBar;
    /// <summary>
    /// coinText is not assigned in this class. levelInfo1Big is the large level title that fades
    /// out after a second; levelInfo2Small is the small one that stays.
    /// </summary>
    Text coinText, levelInfo1Big, levelInfo2Small;
    /// <summary>
    /// Read only by CheckGameState, so it must be assigned before each CheckGameState call.
    /// </summary>
    GameState gameState;
    /// <summary>
    /// currentControl is whichever panel UpdateControl activated; CheckGameState hides and shows it
    /// with the HUD.
    /// </summary>
    GameObject canvas, hudMenu, loseMenu, winMenu, pauseMenu, currentControl;

    /// <summary>
    /// One gear image and one handbrake image per control panel. Every handler updates all six, so
    /// an inactive panel already shows the right sprite when it is switched on later.
    /// </summary>
    Image gearImage1, handbrakeImage1, gearImage2, handbrakeImage2, gearImage3, handbrakeImage3;
    Image gearImage4, handbrakeImage4, gearImage5, handbrakeImage5, gearImage6, handbrakeImage6;
    /// <summary>
    /// Gas and brake button images for all six panels, swapped between their up and down sprites by
    /// GasDown, GasUp, BrakeDown and BrakeUp.
    /// </summary>
    Image gasImage1, brakeImage1, gasImage2, brakeImage2, gasImage3, brakeImage3;
    Image gasImage4, brakeImage4, gasImage5, brakeImage5, gasImage6, brakeImage6;

    /// <summary>
    /// Flags that CheckReverseAndBrake copies onto the brake and reverse lens flares. BrakeDown and
    /// LogicBrakeDown set brakeLit and BrakeUp clears it; Gear sets or clears reverseLit.
    /// </summary>
    bool brakeLit, reverseLit;
    /// <summary>
    /// Button sprites loaded from Resources/Hud near the end of Awake. They are used by the gas,
    /// brake, gear and handbrake handlers.
    /// </summary>
    Sprite gas, gasDown, brake, brakeDown, gearD, gearR, handbrakeOn, handbrakeOff;
    /// <summary>
    /// The 3D steering wheel mesh inside the car's body. Update turns it by minus the steer value
    /// times 270 degrees, so full lock is three quarters of a turn.
    /// </summary>
    GameObject steeringWheelGO;
    
    /// <summary>
    /// Holds the ignition clip. Awake creates it and Start plays it once.
    /// </summary>
    AudioSource selfAudioSource;

    //WIN
    GameObject success_w, star_w, coin_w, coinText_w, damage_w, damageBG_w, damageBar_w, oil_w, oilBG_w, oilBar_w, rightMenus_w;

    /// <summary>
    /// Overlays shown for the first second of the win and loss sequences, before the win or lose
    /// menu takes over.
    /// </summary>
    GameObject winScreen, loseScreen;
    bool WinBool, LoseBool;

    /// <summary>
    /// randomAmbiance is created only when Awake's random roll selects it, so it exists in roughly
    /// one run in three. cityAmbiance loops for the whole level.
    /// </summary>
    AudioSource randomAmbiance;
    AudioSource cityAmbiance;

    /// <summary>
    /// Lamp flares filled by InitLights; their counts depend on the car type. CheckReverseAndBrake
    /// loops over both arrays every time it runs, so InitLights must have filled them first.
    /// </summary>
    LensFlare[] brakes;
    LensFlare[] reverses;

    GameObject lvl_Obj;

    /// <summary>
    /// World-space info canvas that InitLevel moves onto the level's park area. It is hidden in
    /// every state except playing.
    /// </summary>
    GameObject infoCanvas;

    /// <summary>
    /// The two-digit material name that UpdateCarTexture reads from the slot's texture key, for
    /// example "07" for a stored 7. It is appended to "CarMaterial/".
    /// </summary>
    string instantiatedTextureNo;

    /// <summary>
    /// Set by LostGame so the check at the end of Update starts the loss sequence only once, even
    /// though hitCount stays at 3 or more every frame after.
    /// </summary>
    bool lostCalled;

    /// <summary>
    /// The vehicle component on the spawned car. Here it is used only to reach the CarInput on the
    /// same object for its reverse flag.
    /// </summary>
    EVP.VehicleController carController;
    WheelCollider wheel_fr, wheel_fl, wheel_rr, wheel_rl;

    /// <summary>
    /// Which of the twelve car prefabs was spawned, from 1 to 12. It selects the lamp layout in
    /// InitLights and the material slot in UpdateCarTexture.
    /// </summary>
    int instantiatedCarType;

    /// <summary>
    /// Renderers whose material slot receives the chosen paint: the body alone, or body and
    /// tailgate for car types 1 and 4.
    /// </summary>
    Renderer[] carVisual;

	/// <summary>
	/// Mirrors whether the gas button is held. GasDown sets it and GasUp clears it.
	/// </summary>
	[HideInInspector]
	public bool gasPressed;

    //////GAME
    void Awake() {
        // Releases assets that nothing references any more before the Resources.Load calls below
        // bring in the level, the car, sprites and audio.
        Resources.UnloadUnusedAssets();

        // Both lamp flags start off. CheckReverseAndBrake at the end of Awake applies them to the
        // flares.
        brakeLit = false;
        reverseLit = false;

        // Pause and loss leave Time.timeScale at 0.01, and timeScale is global and survives a
        // scene load. Resetting it here gives a new level normal speed and normal Invoke delays.
        Time.timeScale = 1;
        dripOil = false;
		// hitCount is static and would otherwise carry the previous run's count into this level.
		hitCount = 0;
        // PlayerPrefs.GetInt returns 0 for a missing key. UpdateCurrentCam treats 0 like camera 1
        // and shows the main follow camera.
        chosenCamera = PlayerPrefs.GetInt("Camera");

        // GameObject.Find looks only at active objects, so the canvas must be active when the
        // scene starts. Every later UI lookup goes through its transform.
        canvas = GameObject.Find("Canvas");

        // Transform.FindChild searches direct children whether or not they are active. That is why
        // menus that CheckGameState deactivates can still be found here and below.
        levelInfo1Big = canvas.transform.FindChild("LevelInfo").GetComponent<Text>();
        levelInfo2Small = canvas.transform.FindChild("LevelInfo2").GetComponent<Text>();

        hudMenu = canvas.transform.FindChild("HUD").gameObject;

		DangerIcon = hudMenu.transform.FindChild("DangerIcon").GetComponent<Image>();
		DangerIcon.enabled = false;
        // FindGameObjectWithTag returns only active objects, so this lookup has to happen before
        // CheckGameState deactivates info_2d in any non-playing state.
        info_2d = GameObject.FindGameObjectWithTag("Info2D");

        // Each gauge is found as a named frame with a child called Bar. Only the Bar is cached,
        // because that is what the update methods scale.
        inGameOilBar = hudMenu.transform.FindChild("OilBar").FindChild("Bar").gameObject;
        inGameDamageBar = hudMenu.transform.FindChild("DamageBar").FindChild("Bar").gameObject;
        // Both result menus are cached now. CheckGameState switches them on and off by state
        // later, when a lookup could no longer find them.
        loseMenu = canvas.transform.FindChild("LoseMenu").gameObject;
        winMenu = canvas.transform.FindChild("WinMenu").gameObject;

        // The hit counter text lives inside the HUD and is hidden and shown with it.
        hitCountHud = hudMenu.transform.FindChild("HitCount").GetComponent<Text>();


        /////WIN MENU COMPONENTS
        success_w = winMenu.transform.FindChild("SuccessText").gameObject;
        // Every result element is cached so that WinPhaseFirst can hide them all together and
        // WinPhase2 to WinPhase7 can reveal them one by one.
        star_w = winMenu.transform.FindChild("Left").FindChild("Star").gameObject;

        coin_w = winMenu.transform.FindChild("Left").FindChild("Coin").gameObject;
        coinText_w = winMenu.transform.FindChild("Left").FindChild("CoinText").gameObject;

        damage_w = winMenu.transform.FindChild("Left").FindChild("DamageIcon").gameObject;
        damageBG_w = winMenu.transform.FindChild("Left").FindChild("DamageBarBG").gameObject;
        // The damage fill is a child of its background. UpdateWinDamage scales the fill on x while
        // the background keeps full width.
        damageBar_w = damageBG_w.transform.FindChild("DamageBarIn").gameObject;

        oil_w = winMenu.transform.FindChild("Left").FindChild("OilIcon").gameObject;
        oilBG_w = winMenu.transform.FindChild("Left").FindChild("OilBarBG").gameObject;
        // The oil fill is nested the same way as the damage fill, and UpdateWinOil scales it on x.
        oilBar_w = oilBG_w.transform.FindChild("OilBarIn").gameObject;

        // The Right group is revealed last, by WinPhase7, after every figure on the left is
        // visible.
        rightMenus_w = winMenu.transform.FindChild("Right").gameObject;
        /////

        loadingScreen = GameObject.Find("Loading");
        // Found while still active and then hidden. An inactive object cannot be found with
        // GameObject.Find again, so this field is the only way the buttons can show it later.
        loadingScreen.SetActive(false);

        // Both overlays start hidden. LostGame and WinPhase1 show them for the first second of
        // their sequences.
        winScreen = canvas.transform.FindChild("WinScreen").gameObject;
        winScreen.SetActive(false);
        loseScreen = canvas.transform.FindChild("LoseScreen").gameObject;
        loseScreen.SetActive(false);

        // Cached so CheckGameState can show it when paused and hide it in every other state.
        pauseMenu = canvas.transform.FindChild("PauseMenu").gameObject;

        // The order matters. InitLevel sets carPos for InstantiateCar. InstantiateCar sets car and
        // instantiatedCarType, which InitLights, UpdateCarTexture and InitCamerasGO read.
        // InitCamerasGO fills the camera fields that InitCameraTargets and UpdateCurrentCam use.
        // InitControls must run while all six tagged panels are still active, because
        // UpdateControl deactivates five of them and sets currentControl.
        InitLevel();
        InstantiateCar();
        InitLights();
        UpdateCarTexture();
        InitCamerasGO();
        InitCameraTargets();
        UpdateCurrentCam();
        InitControls();
        UpdateControl();

        // CheckGameState(playing) needs currentControl from UpdateControl above, and it activates
        // the chosen panel, the HUD and the info objects while hiding the menus.
        gameState = GameState.playing;
        CheckGameState();

		// Taken only once the car exists. GasDown, GasUp, the brake handlers, Gear, Handbrake and
		// Update's steering all call through this reference.
		inputScript = car.GetComponent<CarInput>();

        // Starts the title fade sequence, then draws both HUD gauges from the current Oil value
        // and from the damage key of the chosen car slot.
        ShowLevelInfo();
        UpdateInGameOilBar();
        UpdateInGameDamageBar();

        // AddComponent creates the audio sources at run time on this object. Start, which Unity
        // runs after Awake, plays the ignition and city clips, so the clips are assigned by then.
        selfAudioSource = gameObject.AddComponent<AudioSource>();
        selfAudioSource.clip = Resources.Load<AudioClip> ("Audio/ignition");
        selfAudioSource.loop = false;
        selfAudioSource.playOnAwake = false;

        // The looping background that Start begins playing; at 0.35 volume it sits under the
        // engine and event sounds.
        cityAmbiance = gameObject.AddComponent<AudioSource>();
        cityAmbiance.clip = Resources.Load<AudioClip>("Audio/city_ambiance");
        cityAmbiance.loop = true;
        cityAmbiance.volume = 0.35f;
        cityAmbiance.playOnAwake = false;

        // Random.Range with two ints returns 0 to 99, so this branch runs in 33 of 100 rolls. The
        // inner roll picks construction in 60 of 100, so overall construction plays in about 19.8%
        // of runs, the train in about 13.2%, and no extra ambience in about 67%.
        if (Random.Range(0, 100) < 33) {
            Debug.Log("randomAmbiance");
            if (Random.Range(0, 100) < 60) {
                Debug.Log("construction");
                randomAmbiance = gameObject.AddComponent<AudioSource>();
                randomAmbiance.loop = false;
                randomAmbiance.playOnAwake = false;
                randomAmbiance.clip = Resources.Load<AudioClip>("Audio/construction");
                // Invoke counts scaled time, so the one-shot clip starts seven game seconds into
                // the level. A pause before then (timeScale 0.01) stretches that wait a
                // hundredfold.
                Invoke("PlayRandomAmbiance", 7);
            } else {
                Debug.Log("train");
                randomAmbiance = gameObject.AddComponent<AudioSource>();
                randomAmbiance.loop = false;
                randomAmbiance.playOnAwake = false;
                randomAmbiance.clip = Resources.Load<AudioClip>("Audio/train");
                Invoke("PlayRandomAmbiance", 7);
            }
            // Runs after either branch has created randomAmbiance, so the volume applies to
            // whichever clip was chosen.
            randomAmbiance.volume = 1f;
        }

        // Loaded here rather than at first use so the handlers can swap sprites without a
        // Resources lookup on every press.
        handbrakeOn = Resources.Load<Sprite>("Hud/handbrakeOn");
        handbrakeOff = Resources.Load<Sprite>("Hud/handbrakeOff");
        gas = Resources.Load<Sprite>("Hud/gas");
        gasDown = Resources.Load<Sprite>("Hud/gasDown");
        brake = Resources.Load<Sprite>("Hud/brake");
        brakeDown = Resources.Load<Sprite>("Hud/brakeDown");
        gearD = Resources.Load<Sprite>("Hud/gearD");
        gearR = Resources.Load<Sprite>("Hud/gearR");

        // Applies the two false flags, so every brake and reverse flare found by InitLights starts
        // switched off.
        CheckReverseAndBrake();
		// hitCount was reset to 0 above, so this shows "Hit: 0/3" in white.
		UpdateHitCountHud();
    }

    /// <summary>
    /// Scheduled only from Awake, and only in the branch that created randomAmbiance, so the field
    /// is set whenever this runs.
    /// </summary>
    void PlayRandomAmbiance() {
        Debug.Log("random started");
        randomAmbiance.Play();
    }

    /// <summary>
    /// The LevelToOpen number is appended to the prefab path; for example, 7 loads "Levels/Level7".
    /// The clone keeps the prefab's own position and rotation.
    /// </summary>
    void InitLevel() {
        GameObject lvl = Resources.Load<GameObject>("Levels/Level" + PlayerPrefs.GetInt("LevelToOpen"));
        level = Instantiate(lvl, lvl.transform.position, lvl.transform.rotation);
        // carPos points into the clone, so changing its position below does not touch the prefab
        // asset.
        carPos = level.transform.FindChild("StartPosition");
        // x and z are kept and the world y becomes 2, so the car spawns at that height whatever
        // height the marker has in the prefab.
        carPos.position = new Vector3(carPos.position.x, 2, carPos.position.z);
        // The info canvas is found by tag and placed on the level's park area, using the position
        // of that area's ParkInfoCanvas child.
        infoCanvas = GameObject.FindGameObjectWithTag("InfoCanvas");
        infoCanvas.transform.position = level.transform.FindChild("ParkArea").FindChild("ParkInfoCanvas").position;
    }

    /// <summary>
    /// Fills reverses with white lamp flares and brakes with red ones under the car's Lights child,
    /// with counts set by instantiatedCarType. Types 1, 2, 4, 5, 6 and 10 get two white and four
    /// red. Types 3, 7, 8 and 9 get two of each. Type 11 gets four white and red1 plus red4. Type
    /// 12 gets four white and ten red. Any other type leaves both arrays as they were.
    /// </summary>
    void InitLights() {
        switch (instantiatedCarType) {
            case 1:
                reverses = new LensFlare[2];
                reverses[0] = car.transform.FindChild("Lights").FindChild("white1").GetComponent<LensFlare>();
                reverses[1] = car.transform.FindChild("Lights").FindChild("white2").GetComponent<LensFlare>();
                brakes = new LensFlare[4];
                brakes[0] = car.transform.FindChild("Lights").FindChild("red1").GetComponent<LensFlare>();
                brakes[1] = car.transform.FindChild("Lights").FindChild("red2").GetComponent<LensFlare>();
                brakes[2] = car.transform.FindChild("Lights").FindChild("red3").GetComponent<LensFlare>();
                brakes[3] = car.transform.FindChild("Lights").FindChild("red4").GetComponent<LensFlare>();
                break;

                case 2:
                reverses = new LensFlare[2];
                reverses[0] = car.transform.FindChild("Lights").FindChild("white1").GetComponent<LensFlare>();
                reverses[1] = car.transform.FindChild("Lights").FindChild("white2").GetComponent<LensFlare>();
                brakes = new LensFlare[4];
                brakes[0] = car.transform.FindChild("Lights").FindChild("red1").GetComponent<LensFlare>();
                brakes[1] = car.transform.FindChild("Lights").FindChild("red2").GetComponent<LensFlare>();
                brakes[2] = car.transform.FindChild("Lights").FindChild("red3").GetComponent<LensFlare>();
                brakes[3] = car.transform.FindChild("Lights").FindChild("red4").GetComponent<LensFlare>();
                break;

            case 3:
                reverses = new LensFlare[2];
                reverses[0] = car.transform.FindChild("Lights").FindChild("white1").GetComponent<LensFlare>();
                reverses[1] = car.transform.FindChild("Lights").FindChild("white2").GetComponent<LensFlare>();
                brakes = new LensFlare[2];
                brakes[0] = car.transform.FindChild("Lights").FindChild("red1").GetComponent<LensFlare>();
                brakes[1] = car.transform.FindChild("Lights").FindChild("red2").GetComponent<LensFlare>();
                break;

            case 4:
                reverses = new LensFlare[2];
                reverses[0] = car.transform.FindChild("Lights").FindChild("white1").GetComponent<LensFlare>();
                reverses[1] = car.transform.FindChild("Lights").FindChild("white2").GetComponent<LensFlare>();
                brakes = new LensFlare[4];
                brakes[0] = car.transform.FindChild("Lights").FindChild("red1").GetComponent<LensFlare>();
                brakes[1] = car.transform.FindChild("Lights").FindChild("red2").GetComponent<LensFlare>();
                brakes[2] = car.transform.FindChild("Lights").FindChild("red3").GetComponent<LensFlare>();
                brakes[3] = car.transform.FindChild("Lights").FindChild("red4").GetComponent<LensFlare>();
                break;

            case 5:
                reverses = new LensFlare[2];
                reverses[0] = car.transform.FindChild("Lights").FindChild("white1").GetComponent<LensFlare>();
                reverses[1] = car.transform.FindChild("Lights").FindChild("white2").GetComponent<LensFlare>();
                brakes = new LensFlare[4];
                brakes[0] = car.transform.FindChild("Lights").FindChild("red1").GetComponent<LensFlare>();
                brakes[1] = car.transform.FindChild("Lights").FindChild("red2").GetComponent<LensFlare>();
                brakes[2] = car.transform.FindChild("Lights").FindChild("red3").GetComponent<LensFlare>();
                brakes[3] = car.transform.FindChild("Lights").FindChild("red4").GetComponent<LensFlare>();
                break;

            case 6:
                reverses = new LensFlare[2];
                reverses[0] = car.transform.FindChild("Lights").FindChild("white1").GetComponent<LensFlare>();
                reverses[1] = car.transform.FindChild("Lights").FindChild("white2").GetComponent<LensFlare>();
                brakes = new LensFlare[4];
                brakes[0] = car.transform.FindChild("Lights").FindChild("red1").GetComponent<LensFlare>();
                brakes[1] = car.transform.FindChild("Lights").FindChild("red2").GetComponent<LensFlare>();
                brakes[2] = car.transform.FindChild("Lights").FindChild("red3").GetComponent<LensFlare>();
                brakes[3] = car.transform.FindChild("Lights").FindChild("red4").GetComponent<LensFlare>();
                break;

            case 7:
                reverses = new LensFlare[2];
                reverses[0] = car.transform.FindChild("Lights").FindChild("white1").GetComponent<LensFlare>();
                reverses[1] = car.transform.FindChild("Lights").FindChild("white2").GetComponent<LensFlare>();
                brakes = new LensFlare[2];
                brakes[0] = car.transform.FindChild("Lights").FindChild("red1").GetComponent<LensFlare>();
                brakes[1] = car.transform.FindChild("Lights").FindChild("red2").GetComponent<LensFlare>();
                break;

            case 8:
                reverses = new LensFlare[2];
                reverses[0] = car.transform.FindChild("Lights").FindChild("white1").GetComponent<LensFlare>();
                reverses[1] = car.transform.FindChild("Lights").FindChild("white2").GetComponent<LensFlare>();
                brakes = new LensFlare[2];
                brakes[0] = car.transform.FindChild("Lights").FindChild("red1").GetComponent<LensFlare>();
                brakes[1] = car.transform.FindChild("Lights").FindChild("red2").GetComponent<LensFlare>();
                break;

            case 9:
                reverses = new LensFlare[2];
                reverses[0] = car.transform.FindChild("Lights").FindChild("white1").GetComponent<LensFlare>();
                reverses[1] = car.transform.FindChild("Lights").FindChild("white2").GetComponent<LensFlare>();
                brakes = new LensFlare[2];
                brakes[0] = car.transform.FindChild("Lights").FindChild("red1").GetComponent<LensFlare>();
                brakes[1] = car.transform.FindChild("Lights").FindChild("red2").GetComponent<LensFlare>();
                break;

            case 10:
                reverses = new LensFlare[2];
                reverses[0] = car.transform.FindChild("Lights").FindChild("white1").GetComponent<LensFlare>();
                reverses[1] = car.transform.FindChild("Lights").FindChild("white2").GetComponent<LensFlare>();
                brakes = new LensFlare[4];
                brakes[0] = car.transform.FindChild("Lights").FindChild("red1").GetComponent<LensFlare>();
                brakes[1] = car.transform.FindChild("Lights").FindChild("red2").GetComponent<LensFlare>();
                brakes[2] = car.transform.FindChild("Lights").FindChild("red3").GetComponent<LensFlare>();
                brakes[3] = car.transform.FindChild("Lights").FindChild("red4").GetComponent<LensFlare>();
                break;

                // Here the two brake slots take red1 and red4, not red1 and red2.
                case 11:
                reverses = new LensFlare[4];
                reverses[0] = car.transform.FindChild("Lights").FindChild("white1").GetComponent<LensFlare>();
                reverses[1] = car.transform.FindChild("Lights").FindChild("white2").GetComponent<LensFlare>();
                reverses[2] = car.transform.FindChild("Lights").FindChild("white3").GetComponent<LensFlare>();
                reverses[3] = car.transform.FindChild("Lights").FindChild("white4").GetComponent<LensFlare>();
                brakes = new LensFlare[2];
                brakes[0] = car.transform.FindChild("Lights").FindChild("red1").GetComponent<LensFlare>();
                brakes[1] = car.transform.FindChild("Lights").FindChild("red4").GetComponent<LensFlare>();
                break;

            // The largest layout: four reverse flares and ten brake flares, red1 to red10, all
            // switched together by CheckReverseAndBrake.
            case 12:
                reverses = new LensFlare[4];
                reverses[0] = car.transform.FindChild("Lights").FindChild("white1").GetComponent<LensFlare>();
                reverses[1] = car.transform.FindChild("Lights").FindChild("white2").GetComponent<LensFlare>();
                reverses[2] = car.transform.FindChild("Lights").FindChild("white3").GetComponent<LensFlare>();
                reverses[3] = car.transform.FindChild("Lights").FindChild("white4").GetComponent<LensFlare>();
                brakes = new LensFlare[10];
                brakes[0] = car.transform.FindChild("Lights").FindChild("red1").GetComponent<LensFlare>();
                brakes[1] = car.transform.FindChild("Lights").FindChild("red2").GetComponent<LensFlare>();
                brakes[2] = car.transform.FindChild("Lights").FindChild("red3").GetComponent<LensFlare>();
                brakes[3] = car.transform.FindChild("Lights").FindChild("red4").GetComponent<LensFlare>();
                brakes[4] = car.transform.FindChild("Lights").FindChild("red5").GetComponent<LensFlare>();
                brakes[5] = car.transform.FindChild("Lights").FindChild("red6").GetComponent<LensFlare>();
                brakes[6] = car.transform.FindChild("Lights").FindChild("red7").GetComponent<LensFlare>();
                brakes[7] = car.transform.FindChild("Lights").FindChild("red8").GetComponent<LensFlare>();
                brakes[8] = car.transform.FindChild("Lights").FindChild("red9").GetComponent<LensFlare>();
                brakes[9] = car.transform.FindChild("Lights").FindChild("red10").GetComponent<LensFlare>();
                break;

            default:
                break;
        }
    }

	/// <summary>
	/// Runs every frame after all Update calls and raises any negative Car1Duration to Car5Duration
	/// or Oil back to 0. For example, an Oil of -1 written by the drip in Update is stored as 0
	/// before the frame ends.
	/// </summary>
	void LateUpdate() {
        if (PlayerPrefs.GetInt("Car1Duration") < 0) {
            PlayerPrefs.SetInt("Car1Duration" , 0);
        }
        if (PlayerPrefs.GetInt("Car2Duration") < 0) {
            PlayerPrefs.SetInt("Car2Duration" , 0);
        }
        if (PlayerPrefs.GetInt("Car3Duration") < 0) {
            PlayerPrefs.SetInt("Car3Duration" , 0);
        }
        if (PlayerPrefs.GetInt("Car4Duration") < 0) {
            PlayerPrefs.SetInt("Car4Duration" , 0);
        }
        if (PlayerPrefs.GetInt("Car5Duration") < 0) {
            PlayerPrefs.SetInt("Car5Duration" , 0);
        }
        
        // The drip in Update can push Oil to -1 when it is already 0; this clamp stores 0 again in
        // the same frame.
        if (PlayerPrefs.GetInt("Oil") < 0) {
            PlayerPrefs.SetInt("Oil", 0);
        }
	}

    /// <summary>
    /// Forces the title's colour alpha back to 1 and writes "Level n" into both titles; for
    /// example, LevelToOpen 7 gives "Level 7". The small title is hidden for the first second.
    /// </summary>
    void ShowLevelInfo() {
        levelInfo1Big.color = new Color(levelInfo1Big.color.r, levelInfo1Big.color.g, levelInfo1Big.color.b, 1);
        levelInfo1Big.text = "Level " + PlayerPrefs.GetInt("LevelToOpen").ToString();
        levelInfo2Small.text = "Level " + PlayerPrefs.GetInt("LevelToOpen").ToString();
        levelInfo2Small.gameObject.SetActive(false);
        // The title sequence runs on scaled time: the fade starts at 1 s and the big title is
        // deactivated at 1.8 s.
        Invoke("CloseBigInfo", 1f);
    }

    /// <summary>
    /// CrossFadeAlpha with ignoreTimeScale false fades the canvas renderer alpha to 0 over 0.8
    /// scaled seconds. The small title appears at the moment the fade starts.
    /// </summary>
    void CloseBigInfo() {
        levelInfo1Big.CrossFadeAlpha(0, 0.8f, false);
        levelInfo2Small.gameObject.SetActive(true);
        // Matches the fade length, so the big title object is switched off just as its fade ends.
        Invoke("CloseBig", 0.8f);
    }

    /// <summary>
    /// Deactivating the object, not only fading it, keeps it out of the way after the fade.
    /// </summary>
    void CloseBig() {
        levelInfo1Big.gameObject.SetActive(false);
    }

    /// <summary>
    /// Looks up the paint number saved for the chosen car slot under the key "CarNTexture" for slot
    /// N from 1 to 5. Values 0 to 12 become the two-digit strings "00" to "12"; any other value
    /// leaves instantiatedTextureNo unchanged. The second switch then loads "CarMaterial/" plus
    /// that string into the paint slot of the spawned model.
    /// </summary>
    void UpdateCarTexture() {
        switch (PlayerPrefs.GetInt("ChosenCar")) {
            case 1:
                switch (PlayerPrefs.GetInt("Car1Texture")) {
                    // Integer literals with a leading zero are plain decimals in C#, so case 08 is
                    // simply 8. Each case only produces the zero-padded name.
                    case 00:
                        instantiatedTextureNo = "00";
                        break;
                    case 01:
                        instantiatedTextureNo = "01";
                        break;
                    case 02:
                        instantiatedTextureNo = "02";
                        break;
                    case 03:
                        instantiatedTextureNo = "03";
                        break;
                    case 04:
                        instantiatedTextureNo = "04";
                        break;
                    case 05:
                        instantiatedTextureNo = "05";
                        break;
                    case 06:
                        instantiatedTextureNo = "06";
                        break;
                    case 07:
                        instantiatedTextureNo = "07";
                        break;
                    case 08:
                        instantiatedTextureNo = "08";
                        break;
                    case 09:
                        instantiatedTextureNo = "09";
                        break;
                    case 10:
                        instantiatedTextureNo = "10";
                        break;
                    case 11:
                        instantiatedTextureNo = "11";
                        break;
                    case 12:
                        instantiatedTextureNo = "12";
                        break;
                    default:
                        break;
                }
                break;
            case 2:
                switch (PlayerPrefs.GetInt("Car2Texture")) {
                    case 00:
                        instantiatedTextureNo = "00";
                        break;
                    case 01:
                        instantiatedTextureNo = "01";
                        break;
                    case 02:
                        instantiatedTextureNo = "02";
                        break;
                    case 03:
                        instantiatedTextureNo = "03";
                        break;
                    case 04:
                        instantiatedTextureNo = "04";
                        break;
                    case 05:
                        instantiatedTextureNo = "05";
                        break;
                    case 06:
                        instantiatedTextureNo = "06";
                        break;
                    case 07:
                        instantiatedTextureNo = "07";
                        break;
                    case 08:
                        instantiatedTextureNo = "08";
                        break;
                    case 09:
                        instantiatedTextureNo = "09";
                        break;
                    case 10:
                        instantiatedTextureNo = "10";
                        break;
                    case 11:
                        instantiatedTextureNo = "11";
                        break;
                    case 12:
                        instantiatedTextureNo = "12";
                        break;
                    default:
                        break;
                }
                break;
            case 3:
                switch (PlayerPrefs.GetInt("Car3Texture")) {
                    case 00:
                        instantiatedTextureNo = "00";
                        break;
                    case 01:
                        instantiatedTextureNo = "01";
                        break;
                    case 02:
                        instantiatedTextureNo = "02";
                        break;
                    case 03:
                        instantiatedTextureNo = "03";
                        break;
                    case 04:
                        instantiatedTextureNo = "04";
                        break;
                    case 05:
                        instantiatedTextureNo = "05";
                        break;
                    case 06:
                        instantiatedTextureNo = "06";
                        break;
                    case 07:
                        instantiatedTextureNo = "07";
                        break;
                    case 08:
                        instantiatedTextureNo = "08";
                        break;
                    case 09:
                        instantiatedTextureNo = "09";
                        break;
                    case 10:
                        instantiatedTextureNo = "10";
                        break;
                    case 11:
                        instantiatedTextureNo = "11";
                        break;
                    case 12:
                        instantiatedTextureNo = "12";
                        break;
                    default:
                        break;
                }
                break;
            case 4:
                switch (PlayerPrefs.GetInt("Car4Texture")) {
                    case 00:
                        instantiatedTextureNo = "00";
                        break;
                    case 01:
                        instantiatedTextureNo = "01";
                        break;
                    case 02:
                        instantiatedTextureNo = "02";
                        break;
                    case 03:
                        instantiatedTextureNo = "03";
                        break;
                    case 04:
                        instantiatedTextureNo = "04";
                        break;
                    case 05:
                        instantiatedTextureNo = "05";
                        break;
                    case 06:
                        instantiatedTextureNo = "06";
                        break;
                    case 07:
                        instantiatedTextureNo = "07";
                        break;
                    case 08:
                        instantiatedTextureNo = "08";
                        break;
                    case 09:
                        instantiatedTextureNo = "09";
                        break;
                    case 10:
                        instantiatedTextureNo = "10";
                        break;
                    case 11:
                        instantiatedTextureNo = "11";
                        break;
                    case 12:
                        instantiatedTextureNo = "12";
                        break;
                    default:
                        break;
                }
                break;
            case 5:
                switch (PlayerPrefs.GetInt("Car5Texture")) {
                    case 00:
                        instantiatedTextureNo = "00";
                        break;
                    case 01:
                        instantiatedTextureNo = "01";
                        break;
                    case 02:
                        instantiatedTextureNo = "02";
                        break;
                    case 03:
                        instantiatedTextureNo = "03";
                        break;
                    case 04:
                        instantiatedTextureNo = "04";
                        break;
                    case 05:
                        instantiatedTextureNo = "05";
                        break;
                    case 06:
                        instantiatedTextureNo = "06";
                        break;
                    case 07:
                        instantiatedTextureNo = "07";
                        break;
                    case 08:
                        instantiatedTextureNo = "08";
                        break;
                    case 09:
                        instantiatedTextureNo = "09";
                        break;
                    case 10:
                        instantiatedTextureNo = "10";
                        break;
                    case 11:
                        instantiatedTextureNo = "11";
                        break;
                    case 12:
                        instantiatedTextureNo = "12";
                        break;
                    default:
                        break;
                }
                break;
            default:
                break;
        }


        // The paint slot index depends on the model. Types 1, 3, 7, 8, 9, 11 and 12 use slot 0;
        // type 2 uses slot 5; type 5 uses slot 3; type 6 uses slot 1; type 10 uses slot 4. Type 4
        // uses slot 4 on the body and slot 1 on the tailgate. Type 1 also paints slot 0 on the
        // tailgate.
        switch (instantiatedCarType) {
            case 1:
                
                carVisual = new Renderer[2];
                carVisual[0] = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
                carVisual[1] = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tailGate").GetComponent<Renderer>();

                // Renderer.materials returns a copy of the material array, so the changed array
                // has to be assigned back for the new paint to show.
                Material[] mats = carVisual[0].materials;
                mats[0] = Resources.Load<Material>("CarMaterial/" + instantiatedTextureNo);
                carVisual[0].materials = mats;

                mats = carVisual[1].materials;
                mats[0] = Resources.Load<Material>("CarMaterial/" + instantiatedTextureNo);
                carVisual[1].materials = mats;
                break;

                case 2:

                // mats was declared in case 1. A switch section shares one scope, so later cases
                // can reuse the variable without declaring it again.
                carVisual = new Renderer[1];
                carVisual[0] = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();

                mats = carVisual[0].materials;
                mats[5] = Resources.Load<Material>("CarMaterial/" + instantiatedTextureNo);
                carVisual[0].materials = mats;
                break;

            case 3:

                carVisual = new Renderer[1];
                carVisual[0] = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();

                mats = carVisual[0].materials;
                mats[0] = Resources.Load<Material>("CarMaterial/" + instantiatedTextureNo);
                carVisual[0].materials = mats;
                break;

            case 4:

                carVisual = new Renderer[2];
                carVisual[0] = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();
                carVisual[1] = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tailGate").GetComponent<Renderer>();

                mats = carVisual[0].materials;
                mats[4] = Resources.Load<Material>("CarMaterial/" + instantiatedTextureNo);
                carVisual[0].materials = mats;

                mats = carVisual[1].materials;
                mats[1] = Resources.Load<Material>("CarMaterial/" + instantiatedTextureNo);
                carVisual[1].materials = mats;
                break;

            case 5:

                carVisual = new Renderer[1];
                carVisual[0] = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();

                mats = carVisual[0].materials;
                mats[3] = Resources.Load<Material>("CarMaterial/" + instantiatedTextureNo);
                carVisual[0].materials = mats;
                break;

            case 6:

                carVisual = new Renderer[1];
                carVisual[0] = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();

                mats = carVisual[0].materials;
                mats[1] = Resources.Load<Material>("CarMaterial/" + instantiatedTextureNo);
                carVisual[0].materials = mats;
                break;

            case 7:

                carVisual = new Renderer[1];
                carVisual[0] = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();

                mats = carVisual[0].materials;
                mats[0] = Resources.Load<Material>("CarMaterial/" + instantiatedTextureNo);
                carVisual[0].materials = mats;
                break;

            case 8:

                carVisual = new Renderer[1];
                carVisual[0] = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();

                mats = carVisual[0].materials;
                mats[0] = Resources.Load<Material>("CarMaterial/" + instantiatedTextureNo);
                carVisual[0].materials = mats;
                break;

            case 9:

                carVisual = new Renderer[1];
                carVisual[0] = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();

                mats = carVisual[0].materials;
                mats[0] = Resources.Load<Material>("CarMaterial/" + instantiatedTextureNo);
                carVisual[0].materials = mats;
                break;

            case 10:

                carVisual = new Renderer[1];
                carVisual[0] = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();

                mats = carVisual[0].materials;
                mats[4] = Resources.Load<Material>("CarMaterial/" + instantiatedTextureNo);
                carVisual[0].materials = mats;
                break;

            case 11:

                carVisual = new Renderer[1];
                carVisual[0] = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();

                mats = carVisual[0].materials;
                mats[0] = Resources.Load<Material>("CarMaterial/" + instantiatedTextureNo);
                carVisual[0].materials = mats;
                break;

            case 12:

                carVisual = new Renderer[1];
                carVisual[0] = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("body").GetComponent<Renderer>();

                mats = carVisual[0].materials;
                mats[0] = Resources.Load<Material>("CarMaterial/" + instantiatedTextureNo);
                carVisual[0].materials = mats;
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Shows and hides the UI for the current gameState. Only playing shows the control panel, HUD,
    /// titles and info objects. Paused, won and lost each show their own menu. The won case also
    /// starts the win sequence, so every call with gameState won starts that sequence again.
    /// </summary>
    void CheckGameState() {
        switch (gameState) {
            case GameState.playing:
                Debug.Log("OyunDevamediyor");
                currentControl.SetActive(true);
                hudMenu.SetActive(true);
                pauseMenu.SetActive(false);
                loseMenu.SetActive(false);
                winMenu.SetActive(false);
                // These lines toggle the Text components, not their GameObjects. ShowLevelInfo,
                // CloseBig and the pause and resume buttons handle the objects themselves.
                levelInfo1Big.enabled = true;
                levelInfo2Small.enabled = true;
                info_2d.SetActive(true);
                infoCanvas.SetActive(true);
                break;

            case GameState.paused:
                Debug.Log("OyunDurdu");
                // Hiding the control panel means a held button never sends its release event.
                // PauseButton therefore releases gas, brake and arrows itself right after this
                // call.
                currentControl.SetActive(false);
                hudMenu.SetActive(false);
                pauseMenu.SetActive(true);
                loseMenu.SetActive(false);
                winMenu.SetActive(false);
                levelInfo1Big.enabled = false;
                levelInfo2Small.enabled = false;
                info_2d.SetActive(false);
                infoCanvas.SetActive(false);
                break;

            // WinPhase1 runs before winMenu is activated. The win overlay covers the menu, whose
            // parts are only hidden at WinPhaseFirst one second later.
            case GameState.won:

                currentControl.SetActive(false);
                hudMenu.SetActive(false);
                pauseMenu.SetActive(false);
                loseMenu.SetActive(false);
                WinPhase1();
                winMenu.SetActive(true);
                levelInfo1Big.enabled = false;
                levelInfo2Small.enabled = false;
                info_2d.SetActive(false);
                infoCanvas.SetActive(false);

                break;

            // The lose menu appears only through LostGame2, one second after the loss starts, and
            // Time.timeScale is then reduced to 0.01.
            case GameState.lost:
                currentControl.SetActive(false);
                hudMenu.SetActive(false);
                pauseMenu.SetActive(false);
                loseMenu.SetActive(true);
                winMenu.SetActive(false);
                levelInfo1Big.enabled = false;
                levelInfo2Small.enabled = false;
                info_2d.SetActive(false);
                infoCanvas.SetActive(false);
                break;

            default:
                break;
        }
    }



    //WIN SEQUENCE
    void WinPhase1() {
        // Starts the win sequence. It unlocks the next level at once, shows the win overlay and an
        // interstitial, then reveals the results through an Invoke chain.
        UnlockLevel();
        winScreen.SetActive(true);
        // Shows the interstitial that Start prepared with AdmobPlugin.CreateInterstitial.
        AdmobPlugin.ShowInterstitial();
        WinBool = true;
        // Timeline in scaled seconds: WinDelay at 0.5, WinPhaseFirst at 1.0, then WinPhase2 to
        // WinPhase7 at 1.3, 1.6, 1.9, 2.2, 2.5 and 2.8.
        Invoke("WinDelay", 0.5f);
    }

    /// <summary>
    /// Adds a second half-second wait, so WinPhaseFirst runs one second after WinPhase1.
    /// </summary>
    void WinDelay() {
        Invoke("WinPhaseFirst", 0.5f);
    }
    /// <summary>
    /// Removes the overlay and hides every result element so they can be revealed in turn. It also
    /// releases gas and presses the brake, so oil stops draining and the car is held while the
    /// results play.
    /// </summary>
    void WinPhaseFirst() {
        winScreen.SetActive(false);
        success_w.SetActive(false);
        star_w.SetActive(false);

        coin_w.SetActive(false);
        coinText_w.SetActive(false);

        damage_w.SetActive(false);
        damageBG_w.SetActive(false);
        damageBar_w.SetActive(false);

        oil_w.SetActive(false);
        oilBG_w.SetActive(false);
        oilBar_w.SetActive(false);

        rightMenus_w.SetActive(false);

        // BrakeDown also lights the brake flares and sets the brake sprite on every panel. GasUp
        // clears dripOil.
        BrakeDown();
        GasUp();

        Invoke("WinPhase2", 0.3f);
    }
    /// <summary>
    /// Shows the success text first; each later phase adds one more group 0.3 s apart.
    /// </summary>
    void WinPhase2() {
        success_w.SetActive(true);
        Invoke("WinPhase3", 0.3f);
    }
    /// <summary>
    /// Picks the star sprite from GetStar: 0 hits gives 3stars, 1 gives 2, 2 gives 1, and 3 or more
    /// gives nostar.
    /// </summary>
    void WinPhase3() {
        switch (GetStar()) {
            case 0:
                star_w.GetComponent<Image>().sprite = Resources.Load<Sprite>("Hud/nostar");
                break;
            case 1:
                star_w.GetComponent<Image>().sprite = Resources.Load<Sprite>("Hud/1star");
                break;
            case 2:
                star_w.GetComponent<Image>().sprite = Resources.Load<Sprite>("Hud/2star");
                break;
            case 3:
                star_w.GetComponent<Image>().sprite = Resources.Load<Sprite>("Hud/3star");
                break;
            default:
                break;
        }

        // Writes this run's star count under "Star" plus the level number, for example "Star7" = 2
        // after one hit on level 7.
        int levelNo = PlayerPrefs.GetInt("LevelToOpen");
        PlayerPrefs.SetInt("Star" + levelNo.ToString(), GetStar());

        star_w.SetActive(true);
        Invoke("WinPhase4", 0.3f);
    }
    /// <summary>
    /// Shows the coins earned and adds them to the saved Coin total. For example, one hit gives 75,
    /// so a total of 300 becomes 375.
    /// </summary>
    void WinPhase4() {
        coinText_w.GetComponent<Text>().text = CalculatePoint().ToString();
        PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + CalculatePoint());
        coin_w.SetActive(true);
        coinText_w.SetActive(true);
        Invoke("WinPhase5", 0.3f);
    }
    /// <summary>
    /// Sets the damage fill width before the damage row becomes visible, so it never shows a stale
    /// width.
    /// </summary>
    void WinPhase5() {
        UpdateWinDamage();
        damageBar_w.SetActive(true);
        damageBG_w.SetActive(true);
        damage_w.SetActive(true);
        Invoke("WinPhase6", 0.3f);
    }
    /// <summary>
    /// Sets the oil fill width from the saved Oil value before revealing the oil row.
    /// </summary>
    void WinPhase6() {
        UpdateWinOil();
        oilBar_w.SetActive(true);
        oilBG_w.SetActive(true);
        oil_w.SetActive(true);
        Invoke("WinPhase7", 0.3f);
    }
    /// <summary>
    /// The last step of the chain. It reveals the right-hand group; nothing is scheduled after it.
    /// </summary>
    void WinPhase7() {
        rightMenus_w.SetActive(true);
    }

    /// <summary>
    /// Reads the saved damage value of the slot in chosenCar (set by InstantiateCar) and turns it
    /// into the width of the win-screen damage fill. Slots outside 1 to 5 count as 0.
    /// </summary>
    void UpdateWinDamage() {
        int damage;
        switch (chosenCar) {
            case 1:
                damage = PlayerPrefs.GetInt("Car1Duration");
                break;
            case 2:
                damage = PlayerPrefs.GetInt("Car2Duration");
                break;
            case 3:
                damage = PlayerPrefs.GetInt("Car3Duration");
                break;
            case 4:
                damage = PlayerPrefs.GetInt("Car4Duration");
                break;
            case 5:
                damage = PlayerPrefs.GetInt("Car5Duration");
                break;
            default:
                damage = 0;
                break;
        }
        // A value n from 0 to 100 becomes an x scale of n/100; for example, 63 gives 0.63. Any
        // other value leaves the fill's scale unchanged.
        switch (damage) {
            case 100:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(1, 1, 1);
                break;
            case 99:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.99f, 1, 1);
                break;
            case 98:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.98f, 1, 1);
                break;
            case 97:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.97f, 1, 1);
                break;
            case 96:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.96f, 1, 1);
                break;
            case 95:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.95f, 1, 1);
                break;
            case 94:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.94f, 1, 1);
                break;
            case 93:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.93f, 1, 1);
                break;
            case 92:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.92f, 1, 1);
                break;
            case 91:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.91f, 1, 1);
                break;
            case 90:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.9f, 1, 1);
                break;
            case 89:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.89f, 1, 1);
                break;
            case 88:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.88f, 1, 1);
                break;
            case 87:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.87f, 1, 1);
                break;
            case 86:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.86f, 1, 1);
                break;
            case 85:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.85f, 1, 1);
                break;
            case 84:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.84f, 1, 1);
                break;
            case 83:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.83f, 1, 1);
                break;
            case 82:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.82f, 1, 1);
                break;
            case 81:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.81f, 1, 1);
                break;
            case 80:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.8f, 1, 1);
                break;
            case 79:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.79f, 1, 1);
                break;
            case 78:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.78f, 1, 1);
                break;
            case 77:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.77f, 1, 1);
                break;
            case 76:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.76f, 1, 1);
                break;
            case 75:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.75f, 1, 1);
                break;
            case 74:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.74f, 1, 1);
                break;
            case 73:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.73f, 1, 1);
                break;
            case 72:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.72f, 1, 1);
                break;
            case 71:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.71f, 1, 1);
                break;
            case 70:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.7f, 1, 1);
                break;
            case 69:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.69f, 1, 1);
                break;
            case 68:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.68f, 1, 1);
                break;
            case 67:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.67f, 1, 1);
                break;
            case 66:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.66f, 1, 1);
                break;
            case 65:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.65f, 1, 1);
                break;
            case 64:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.64f, 1, 1);
                break;
            case 63:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.63f, 1, 1);
                break;
            case 62:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.62f, 1, 1);
                break;
            case 61:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.61f, 1, 1);
                break;
            case 60:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.6f, 1, 1);
                break;
            case 59:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.59f, 1, 1);
                break;
            case 58:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.58f, 1, 1);
                break;
            case 57:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.57f, 1, 1);
                break;
            case 56:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.56f, 1, 1);
                break;
            case 55:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.55f, 1, 1);
                break;
            case 54:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.54f, 1, 1);
                break;
            case 53:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.53f, 1, 1);
                break;
            case 52:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.52f, 1, 1);
                break;
            case 51:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.51f, 1, 1);
                break;
            case 50:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.5f, 1, 1);
                break;
            case 49:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.49f, 1, 1);
                break;
            case 48:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.48f, 1, 1);
                break;
            case 47:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.47f, 1, 1);
                break;
            case 46:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.46f, 1, 1);
                break;
            case 45:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.45f, 1, 1);
                break;
            case 44:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.44f, 1, 1);
                break;
            case 43:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.43f, 1, 1);
                break;
            case 42:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.42f, 1, 1);
                break;
            case 41:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.41f, 1, 1);
                break;
            case 40:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.4f, 1, 1);
                break;
            case 39:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.39f, 1, 1);
                break;
            case 38:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.38f, 1, 1);
                break;
            case 37:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.37f, 1, 1);
                break;
            case 36:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.36f, 1, 1);
                break;
            case 35:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.35f, 1, 1);
                break;
            case 34:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.34f, 1, 1);
                break;
            case 33:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.33f, 1, 1);
                break;
            case 32:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.32f, 1, 1);
                break;
            case 31:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.31f, 1, 1);
                break;
            case 30:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.3f, 1, 1);
                break;
            case 29:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.29f, 1, 1);
                break;
            case 28:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.28f, 1, 1);
                break;
            case 27:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.27f, 1, 1);
                break;
            case 26:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.26f, 1, 1);
                break;
            case 25:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.25f, 1, 1);
                break;
            case 24:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.24f, 1, 1);
                break;
            case 23:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.23f, 1, 1);
                break;
            case 22:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.22f, 1, 1);
                break;
            case 21:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.21f, 1, 1);
                break;
            case 20:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.2f, 1, 1);
                break;
            case 19:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.19f, 1, 1);
                break;
            case 18:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.18f, 1, 1);
                break;
            case 17:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.17f, 1, 1);
                break;
            case 16:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.16f, 1, 1);
                break;
            case 15:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.15f, 1, 1);
                break;
            case 14:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.14f, 1, 1);
                break;
            case 13:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.13f, 1, 1);
                break;
            case 12:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.12f, 1, 1);
                break;
            case 11:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.11f, 1, 1);
                break;
            case 10:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.1f, 1, 1);
                break;
            case 9:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.09f, 1, 1);
                break;
            case 8:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.08f, 1, 1);
                break;
            case 7:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.07f, 1, 1);
                break;
            case 6:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.06f, 1, 1);
                break;
            case 5:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.05f, 1, 1);
                break;
            case 4:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.04f, 1, 1);
                break;
            case 3:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.03f, 1, 1);
                break;
            case 2:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.02f, 1, 1);
                break;
            case 1:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.01f, 1, 1);
                break;
            case 0:
                damageBar_w.GetComponent<Image>().transform.localScale = new Vector3(0, 1, 1);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Sets the win-screen oil fill width to Oil/100 on x; for example, 42 gives 0.42. Oil values
    /// outside 0 to 100 leave the fill's scale unchanged.
    /// </summary>
    void UpdateWinOil() {
        switch (PlayerPrefs.GetInt("Oil")) {
            case 100:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(1, 1, 1);
                break;
            case 99:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.99f, 1, 1);
                break;
            case 98:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.98f, 1, 1);
                break;
            case 97:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.97f, 1, 1);
                break;
            case 96:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.96f, 1, 1);
                break;
            case 95:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.95f, 1, 1);
                break;
            case 94:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.94f, 1, 1);
                break;
            case 93:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.93f, 1, 1);
                break;
            case 92:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.92f, 1, 1);
                break;
            case 91:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.91f, 1, 1);
                break;
            case 90:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.9f, 1, 1);
                break;
            case 89:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.89f, 1, 1);
                break;
            case 88:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.88f, 1, 1);
                break;
            case 87:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.87f, 1, 1);
                break;
            case 86:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.86f, 1, 1);
                break;
            case 85:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.85f, 1, 1);
                break;
            case 84:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.84f, 1, 1);
                break;
            case 83:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.83f, 1, 1);
                break;
            case 82:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.82f, 1, 1);
                break;
            case 81:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.81f, 1, 1);
                break;
            case 80:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.8f, 1, 1);
                break;
            case 79:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.79f, 1, 1);
                break;
            case 78:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.78f, 1, 1);
                break;
            case 77:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.77f, 1, 1);
                break;
            case 76:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.76f, 1, 1);
                break;
            case 75:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.75f, 1, 1);
                break;
            case 74:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.74f, 1, 1);
                break;
            case 73:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.73f, 1, 1);
                break;
            case 72:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.72f, 1, 1);
                break;
            case 71:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.71f, 1, 1);
                break;
            case 70:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.7f, 1, 1);
                break;
            case 69:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.69f, 1, 1);
                break;
            case 68:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.68f, 1, 1);
                break;
            case 67:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.67f, 1, 1);
                break;
            case 66:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.66f, 1, 1);
                break;
            case 65:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.65f, 1, 1);
                break;
            case 64:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.64f, 1, 1);
                break;
            case 63:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.63f, 1, 1);
                break;
            case 62:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.62f, 1, 1);
                break;
            case 61:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.61f, 1, 1);
                break;
            case 60:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.6f, 1, 1);
                break;
            case 59:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.59f, 1, 1);
                break;
            case 58:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.58f, 1, 1);
                break;
            case 57:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.57f, 1, 1);
                break;
            case 56:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.56f, 1, 1);
                break;
            case 55:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.55f, 1, 1);
                break;
            case 54:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.54f, 1, 1);
                break;
            case 53:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.53f, 1, 1);
                break;
            case 52:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.52f, 1, 1);
                break;
            case 51:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.51f, 1, 1);
                break;
            case 50:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.5f, 1, 1);
                break;
            case 49:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.49f, 1, 1);
                break;
            case 48:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.48f, 1, 1);
                break;
            case 47:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.47f, 1, 1);
                break;
            case 46:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.46f, 1, 1);
                break;
            case 45:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.45f, 1, 1);
                break;
            case 44:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.44f, 1, 1);
                break;
            case 43:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.43f, 1, 1);
                break;
            case 42:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.42f, 1, 1);
                break;
            case 41:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.41f, 1, 1);
                break;
            case 40:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.4f, 1, 1);
                break;
            case 39:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.39f, 1, 1);
                break;
            case 38:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.38f, 1, 1);
                break;
            case 37:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.37f, 1, 1);
                break;
            case 36:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.36f, 1, 1);
                break;
            case 35:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.35f, 1, 1);
                break;
            case 34:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.34f, 1, 1);
                break;
            case 33:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.33f, 1, 1);
                break;
            case 32:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.32f, 1, 1);
                break;
            case 31:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.31f, 1, 1);
                break;
            case 30:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.3f, 1, 1);
                break;
            case 29:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.29f, 1, 1);
                break;
            case 28:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.28f, 1, 1);
                break;
            case 27:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.27f, 1, 1);
                break;
            case 26:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.26f, 1, 1);
                break;
            case 25:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.25f, 1, 1);
                break;
            case 24:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.24f, 1, 1);
                break;
            case 23:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.23f, 1, 1);
                break;
            case 22:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.22f, 1, 1);
                break;
            case 21:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.21f, 1, 1);
                break;
            case 20:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.2f, 1, 1);
                break;
            case 19:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.19f, 1, 1);
                break;
            case 18:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.18f, 1, 1);
                break;
            case 17:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.17f, 1, 1);
                break;
            case 16:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.16f, 1, 1);
                break;
            case 15:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.15f, 1, 1);
                break;
            case 14:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.14f, 1, 1);
                break;
            case 13:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.13f, 1, 1);
                break;
            case 12:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.12f, 1, 1);
                break;
            case 11:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.11f, 1, 1);
                break;
            case 10:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.1f, 1, 1);
                break;
            case 9:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.09f, 1, 1);
                break;
            case 8:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.08f, 1, 1);
                break;
            case 7:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.07f, 1, 1);
                break;
            case 6:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.06f, 1, 1);
                break;
            case 5:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.05f, 1, 1);
                break;
            case 4:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.04f, 1, 1);
                break;
            case 3:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.03f, 1, 1);
                break;
            case 2:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.02f, 1, 1);
                break;
            case 1:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0.01f, 1, 1);
                break;
            case 0:
                oilBar_w.GetComponent<Image>().transform.localScale = new Vector3(0, 1, 1);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Coins awarded on a win: 0 hits gives 100, 1 gives 75, 2 gives 50, and 3 or more gives 0.
    /// </summary>
    int CalculatePoint() {
        switch (hitCount) {
            case 0:
                return 100;
            case 1:
                return 75;
            case 2:
                return 50;
            case 3:
                return 0;
            default:
                return 0;
        }
    }


    /// <summary>
    /// Writes "Hit: n/3" in white, yellow, red and red for 0 to 3 hits. Any other count, including
    /// negative ones, shows "Hit: 0/3" in white.
    /// </summary>
    public void UpdateHitCountHud() {
        switch (hitCount) {
            case 0:
                hitCountHud.color = Color.white;
                hitCountHud.text = "Hit: 0/3";
                break;
            case 1:
                hitCountHud.color = Color.yellow;
                hitCountHud.text = "Hit: 1/3";
                break;
            case 2:
                hitCountHud.color = Color.red;
                hitCountHud.text = "Hit: 2/3";
                break;
            case 3:
                hitCountHud.color = Color.red;
                hitCountHud.text = "Hit: 3/3";
                break;
            default:
                hitCountHud.color = Color.white;
                hitCountHud.text = "Hit: 0/3";
                break;
        }
    }

    /// <summary>
    /// Enables or disables every LensFlare in brakes and reverses to match brakeLit and reverseLit.
    /// It is called after each change to either flag and loops over both arrays, so InitLights must
    /// have filled them first.
    /// </summary>
    void CheckReverseAndBrake() {
        if (brakeLit) {
            for (int i = 0; i < brakes.Length; i++) 
            {
                brakes[i].enabled = true;
            }
        } else if (!brakeLit) {
            for (int i = 0; i < brakes.Length; i++) 
            {
                brakes[i].enabled = false;
            }
        }

        //REVERSE
        if (reverseLit) {
            for (int i = 0; i < reverses.Length; i++) 
            {
                reverses[i].enabled = true;
            }
        } else if (!reverseLit) {
            for (int i = 0; i < reverses.Length; i++) 
            {
                reverses[i].enabled = false;
            }
        }
    }

    /// <summary>
    /// Runs each frame in order: the rear camera swap, the touch wheel angle, steering for the
    /// current control mode, the oil drip, and the loss check. For cameras 2, 3 and 4, reversing
    /// hides the current camera and shows backCamera; leaving reverse swaps them back. Cameras 1
    /// and 5 are left alone.
    /// </summary>
    void Update() {
        if (carController.GetComponent<CarInput>().reverse) {
            if (chosenCamera != 1 && chosenCamera != 5) {
                switch (chosenCamera) {
                    case 2:
                        driverCam.SetActive(false);
                        backCamera.SetActive(true);
                        break;
                    case 3:
                        hoodCam.SetActive(false);
                        backCamera.SetActive(true);
                        break;
                    case 4:
                        groundCam.SetActive(false);
                        backCamera.SetActive(true);
                        break;
                    default:
                        break;
                }
            }
        } else if (!carController.GetComponent<CarInput>().reverse) {
            if (chosenCamera != 1 && chosenCamera != 5) {
                switch (chosenCamera) {
                    case 2:
                        driverCam.SetActive(true);
                        backCamera.SetActive(false);
                        break;
                    case 3:
                        hoodCam.SetActive(true);
                        backCamera.SetActive(false);
                        break;
                    case 4:
                        groundCam.SetActive(true);
                        backCamera.SetActive(false);
                        break;
                    default:
                        break;
                }
            }
        }


        // Touch wheel: while held and Interactable, pointer movement around wheelCenter turns
        // wheelAngle. After release, the wheel returns to the centre. This block runs in every
        // control mode, but in modes 3 to 6 the wheel image is disabled and its angle is not used
        // for steering.
        if (isHold == true)
        {
            if (Interactable == true)
            {
                canvasGroup.alpha = activeAlpha;
                // Vector2.Angle is unsigned, from 0 to 180 degrees away from straight up. The side
                // of the centre the touch is on (checked below) decides the direction.
                wheelNewAngle = Vector2.Angle(Vector2.up, touchPos - wheelCenter);
                // Touches within centerDeadZoneRadius of the centre change nothing, because the
                // angle swings wildly near the centre. wheelTempAngle is still updated below, so
                // leaving the zone causes no jump.
                if (Vector2.Distance(touchPos,wheelCenter)>centerDeadZoneRadius)
                {
                    // On the right half, a growing angle means a clockwise turn. For example,
                    // moving from 30 to 50 degrees adds 20. On the left half, the same growth
                    // means an anticlockwise turn, so the delta is subtracted.
                    if (touchPos.x > wheelCenter.x)
                    {
                        wheelAngle += wheelNewAngle - wheelTempAngle;
                    }
                    else
                    {
                        wheelAngle -= wheelNewAngle - wheelTempAngle;
                    }
                }
                // Keeps wheelAngle within plus or minus maxAngle (500 by default), so GetInput
                // stays between -1 and 1.
                if (wheelAngle>maxAngle)
                {
                    wheelAngle = maxAngle;
                }
                else if (wheelAngle<-maxAngle)
                {
                    wheelAngle = -maxAngle;
                }
                // The current angle becomes the reference for the next frame's delta, so each
                // frame adds only the movement since the last frame.
                wheelTempAngle = wheelNewAngle;
            }
        }
        else
        {
            // The return speed is a fixed wheelFreeSpeed per frame, not scaled by Time.deltaTime.
            // From 25 with speed 10 it goes 25, 15, 5, and then snaps to 0 because 10 exceeds 5.
            canvasGroup.alpha = defaultAlpha;
            if (!Mathf.Approximately(0,wheelAngle))
            {
                // The snap returns from Update, so on that one frame the steering input, oil drip
                // and loss check below do not run.
                if (Mathf.Abs(wheelFreeSpeed) > Mathf.Abs(wheelAngle))
                {
                    wheelAngle = 0;
                    return;
                }
                if (wheelAngle > 0)
                {
                    wheelAngle -= wheelFreeSpeed;
                }
                else
                {
                    wheelAngle += wheelFreeSpeed;
                }
            }
        }
        // A negative z rotation turns a UI element clockwise, so a positive wheelAngle shows as a
        // right turn.
        wheelRect.eulerAngles = new Vector3(0, 0, -wheelAngle);

        // Modes 1 and 2 steer from the touch wheel. For example, a wheelAngle of 250 gives a steer
        // of 0.5 and turns the car's wheel mesh by -135 degrees. Setting localEulerAngles here
        // also zeroes the mesh's x and y.
        if (chosenControl == 1 || chosenControl == 2) {
            inputScript.Steer(GetInput());
            steeringWheelGO.transform.localEulerAngles = new Vector3(0, 0, -GetInput() * 270);
        }   else if (chosenControl == 3 || chosenControl == 4) {
            // Modes 3 and 4 steer from device tilt. Twice the x acceleration is clamped to -1..1,
            // so a tilt of 0.25 gives 0.5, and 0.5 or more gives full lock.
            inputScript.Steer(Mathf.Clamp(Input.acceleration.x * 2, -1, 1));
            steeringWheelGO.transform.localEulerAngles = new Vector3(0, 0, -Mathf.Clamp(Input.acceleration.x * 2, -1, 1) * 270);
            
        }   else if (chosenControl == 5 || chosenControl == 6) {
                // Modes 5 and 6 move arrowSteer at 5 units per second, so full lock takes 0.2 s.
                // With neither arrow held it returns toward 0, and the clamp stops it at 0 instead
                // of overshooting. Left wins when both arrows are held.
                if (!LeftDown && !RightDown) {
                    if (arrowSteer < 0) {
                        arrowSteer = Mathf.Clamp(arrowSteer + Time.deltaTime * 5, -1, 0);
                    } else if (arrowSteer > 0) {
                        arrowSteer = Mathf.Clamp(arrowSteer - Time.deltaTime * 5, 0, 1);
                    }
                } else if (LeftDown || RightDown) {
                    if (LeftDown) {
                        arrowSteer = Mathf.Clamp(arrowSteer - Time.deltaTime * 5, -1, 1);
                    } else if (RightDown) {
                        arrowSteer = Mathf.Clamp(arrowSteer + Time.deltaTime * 5, -1, 1);
                    }
                }

            // Only z changes here; the mesh's own x and y rotations are kept.
            steeringWheelGO.transform.localEulerAngles = new Vector3(steeringWheelGO.transform.localEulerAngles.x,
                steeringWheelGO.transform.localEulerAngles.y, -arrowSteer * 270);
            inputScript.Steer(arrowSteer);
        }

        // Only time with the gas held counts, because dripTime is never reset. The first frame
        // with gas removes a point at once, since dripRate starts at 0; after that, one point goes
        // for each further three seconds of held gas.
        if (dripOil) {
            dripTime += Time.deltaTime;
            if (dripTime > dripRate) {
                PlayerPrefs.SetInt("Oil", PlayerPrefs.GetInt("Oil") - 1);
                UpdateInGameOilBar();
                // The next drip is three seconds past the current time. For example, a drip at
                // dripTime 3.02 schedules the next one for dripTime above 6.02.
                dripRate = dripTime + 3;
            }
        }

		// Three or more hits end the run once; lostCalled stops this from repeating on later
		// frames.
		if (hitCount >= 3 && !lostCalled) {
			LostGame();
		}
    }

    /// <summary>
    /// Public entry to the won state. CheckGameState starts WinPhase1 from here.
    /// </summary>
    public void WinGame() {
        gameState = GameState.won;
        CheckGameState();
    }

    /// <summary>
    /// Starts the loss. lostCalled is set first so Update cannot start it again, the lose overlay
    /// and an interstitial are shown, and LostGame2 follows after two half-second Invokes, one
    /// second in total.
    /// </summary>
    public void LostGame() {
        lostCalled = true;
        loseScreen.SetActive(true);
        AdmobPlugin.ShowInterstitial();
        LoseBool = true;
        Invoke("LostDelay", 0.5f);
    }

    /// <summary>
    /// The second half-second wait, in the same way as WinDelay on the win side.
    /// </summary>
    void LostDelay() {
        Invoke("LostGame2", 0.5f);
    }

    /// <summary>
    /// Removes the overlay, switches to the lost state (lose menu shown, panel and HUD hidden),
    /// hides the small title and slows the game to 0.01.
    /// </summary>
    public void LostGame2() {
        loseScreen.SetActive(false);
        gameState = GameState.lost;
        CheckGameState();

        levelInfo2Small.enabled = false;

        // At 0.01 the game runs a hundred times slower, not frozen. Invoke delays and
        // Time.deltaTime-based steering both stretch accordingly until a button resets timeScale.
        Time.timeScale = 0.01f;
    }

    /// <summary>
    /// Sets the HUD oil fill height to Oil/100 on y; for example, 37 gives 0.37. It is called from
    /// Awake and after each drip. A value outside 0 to 100 leaves the fill's scale unchanged.
    /// </summary>
    void UpdateInGameOilBar() {
        switch (PlayerPrefs.GetInt("Oil")) {
            case 100:
                inGameOilBar.transform.localScale = new Vector3(1, 1, 1);
                break;
            case 99:
                inGameOilBar.transform.localScale = new Vector3(1, 0.99f, 1);
                break;
            case 98:
                inGameOilBar.transform.localScale = new Vector3(1, 0.98f, 1);
                break;
            case 97:
                inGameOilBar.transform.localScale = new Vector3(1, 0.97f, 1);
                break;
            case 96:
                inGameOilBar.transform.localScale = new Vector3(1, 0.96f, 1);
                break;
            case 95:
                inGameOilBar.transform.localScale = new Vector3(1, 0.95f, 1);
                break;
            case 94:
                inGameOilBar.transform.localScale = new Vector3(1, 0.94f, 1);
                break;
            case 93:
                inGameOilBar.transform.localScale = new Vector3(1, 0.93f, 1);
                break;
            case 92:
                inGameOilBar.transform.localScale = new Vector3(1, 0.92f, 1);
                break;
            case 91:
                inGameOilBar.transform.localScale = new Vector3(1, 0.91f, 1);
                break;
            case 90:
                inGameOilBar.transform.localScale = new Vector3(1, 0.9f, 1);
                break;
            case 89:
                inGameOilBar.transform.localScale = new Vector3(1, 0.89f, 1);
                break;
            case 88:
                inGameOilBar.transform.localScale = new Vector3(1, 0.88f, 1);
                break;
            case 87:
                inGameOilBar.transform.localScale = new Vector3(1, 0.87f, 1);
                break;
            case 86:
                inGameOilBar.transform.localScale = new Vector3(1, 0.86f, 1);
                break;
            case 85:
                inGameOilBar.transform.localScale = new Vector3(1, 0.85f, 1);
                break;
            case 84:
                inGameOilBar.transform.localScale = new Vector3(1, 0.84f, 1);
                break;
            case 83:
                inGameOilBar.transform.localScale = new Vector3(1, 0.83f, 1);
                break;
            case 82:
                inGameOilBar.transform.localScale = new Vector3(1, 0.82f, 1);
                break;
            case 81:
                inGameOilBar.transform.localScale = new Vector3(1, 0.81f, 1);
                break;
            case 80:
                inGameOilBar.transform.localScale = new Vector3(1, 0.8f, 1);
                break;
            case 79:
                inGameOilBar.transform.localScale = new Vector3(1, 0.79f, 1);
                break;
            case 78:
                inGameOilBar.transform.localScale = new Vector3(1, 0.78f, 1);
                break;
            case 77:
                inGameOilBar.transform.localScale = new Vector3(1, 0.77f, 1);
                break;
            case 76:
                inGameOilBar.transform.localScale = new Vector3(1, 0.76f, 1);
                break;
            case 75:
                inGameOilBar.transform.localScale = new Vector3(1, 0.75f, 1);
                break;
            case 74:
                inGameOilBar.transform.localScale = new Vector3(1, 0.74f, 1);
                break;
            case 73:
                inGameOilBar.transform.localScale = new Vector3(1, 0.73f, 1);
                break;
            case 72:
                inGameOilBar.transform.localScale = new Vector3(1, 0.72f, 1);
                break;
            case 71:
                inGameOilBar.transform.localScale = new Vector3(1, 0.71f, 1);
                break;
            case 70:
                inGameOilBar.transform.localScale = new Vector3(1, 0.7f, 1);
                break;
            case 69:
                inGameOilBar.transform.localScale = new Vector3(1, 0.69f, 1);
                break;
            case 68:
                inGameOilBar.transform.localScale = new Vector3(1, 0.68f, 1);
                break;
            case 67:
                inGameOilBar.transform.localScale = new Vector3(1, 0.67f, 1);
                break;
            case 66:
                inGameOilBar.transform.localScale = new Vector3(1, 0.66f, 1);
                break;
            case 65:
                inGameOilBar.transform.localScale = new Vector3(1, 0.65f, 1);
                break;
            case 64:
                inGameOilBar.transform.localScale = new Vector3(1, 0.64f, 1);
                break;
            case 63:
                inGameOilBar.transform.localScale = new Vector3(1, 0.63f, 1);
                break;
            case 62:
                inGameOilBar.transform.localScale = new Vector3(1, 0.62f, 1);
                break;
            case 61:
                inGameOilBar.transform.localScale = new Vector3(1, 0.61f, 1);
                break;
            case 60:
                inGameOilBar.transform.localScale = new Vector3(1, 0.6f, 1);
                break;
            case 59:
                inGameOilBar.transform.localScale = new Vector3(1, 0.59f, 1);
                break;
            case 58:
                inGameOilBar.transform.localScale = new Vector3(1, 0.58f, 1);
                break;
            case 57:
                inGameOilBar.transform.localScale = new Vector3(1, 0.57f, 1);
                break;
            case 56:
                inGameOilBar.transform.localScale = new Vector3(1, 0.56f, 1);
                break;
            case 55:
                inGameOilBar.transform.localScale = new Vector3(1, 0.55f, 1);
                break;
            case 54:
                inGameOilBar.transform.localScale = new Vector3(1, 0.54f, 1);
                break;
            case 53:
                inGameOilBar.transform.localScale = new Vector3(1, 0.53f, 1);
                break;
            case 52:
                inGameOilBar.transform.localScale = new Vector3(1, 0.52f, 1);
                break;
            case 51:
                inGameOilBar.transform.localScale = new Vector3(1, 0.51f, 1);
                break;
            case 50:
                inGameOilBar.transform.localScale = new Vector3(1, 0.5f, 1);
                break;
            case 49:
                inGameOilBar.transform.localScale = new Vector3(1, 0.49f, 1);
                break;
            case 48:
                inGameOilBar.transform.localScale = new Vector3(1, 0.48f, 1);
                break;
            case 47:
                inGameOilBar.transform.localScale = new Vector3(1, 0.47f, 1);
                break;
            case 46:
                inGameOilBar.transform.localScale = new Vector3(1, 0.46f, 1);
                break;
            case 45:
                inGameOilBar.transform.localScale = new Vector3(1, 0.45f, 1);
                break;
            case 44:
                inGameOilBar.transform.localScale = new Vector3(1, 0.44f, 1);
                break;
            case 43:
                inGameOilBar.transform.localScale = new Vector3(1, 0.43f, 1);
                break;
            case 42:
                inGameOilBar.transform.localScale = new Vector3(1, 0.42f, 1);
                break;
            case 41:
                inGameOilBar.transform.localScale = new Vector3(1, 0.41f, 1);
                break;
            case 40:
                inGameOilBar.transform.localScale = new Vector3(1, 0.4f, 1);
                break;
            case 39:
                inGameOilBar.transform.localScale = new Vector3(1, 0.39f, 1);
                break;
            case 38:
                inGameOilBar.transform.localScale = new Vector3(1, 0.38f, 1);
                break;
            case 37:
                inGameOilBar.transform.localScale = new Vector3(1, 0.37f, 1);
                break;
            case 36:
                inGameOilBar.transform.localScale = new Vector3(1, 0.36f, 1);
                break;
            case 35:
                inGameOilBar.transform.localScale = new Vector3(1, 0.35f, 1);
                break;
            case 34:
                inGameOilBar.transform.localScale = new Vector3(1, 0.34f, 1);
                break;
            case 33:
                inGameOilBar.transform.localScale = new Vector3(1, 0.33f, 1);
                break;
            case 32:
                inGameOilBar.transform.localScale = new Vector3(1, 0.32f, 1);
                break;
            case 31:
                inGameOilBar.transform.localScale = new Vector3(1, 0.31f, 1);
                break;
            case 30:
                inGameOilBar.transform.localScale = new Vector3(1, 0.3f, 1);
                break;
            case 29:
                inGameOilBar.transform.localScale = new Vector3(1, 0.29f, 1);
                break;
            case 28:
                inGameOilBar.transform.localScale = new Vector3(1, 0.28f, 1);
                break;
            case 27:
                inGameOilBar.transform.localScale = new Vector3(1, 0.27f, 1);
                break;
            case 26:
                inGameOilBar.transform.localScale = new Vector3(1, 0.26f, 1);
                break;
            case 25:
                inGameOilBar.transform.localScale = new Vector3(1, 0.25f, 1);
                break;
            case 24:
                inGameOilBar.transform.localScale = new Vector3(1, 0.24f, 1);
                break;
            case 23:
                inGameOilBar.transform.localScale = new Vector3(1, 0.23f, 1);
                break;
            case 22:
                inGameOilBar.transform.localScale = new Vector3(1, 0.22f, 1);
                break;
            case 21:
                inGameOilBar.transform.localScale = new Vector3(1, 0.21f, 1);
                break;
            case 20:
                inGameOilBar.transform.localScale = new Vector3(1, 0.2f, 1);
                break;
            case 19:
                inGameOilBar.transform.localScale = new Vector3(1, 0.19f, 1);
                break;
            case 18:
                inGameOilBar.transform.localScale = new Vector3(1, 0.18f, 1);
                break;
            case 17:
                inGameOilBar.transform.localScale = new Vector3(1, 0.17f, 1);
                break;
            case 16:
                inGameOilBar.transform.localScale = new Vector3(1, 0.16f, 1);
                break;
            case 15:
                inGameOilBar.transform.localScale = new Vector3(1, 0.15f, 1);
                break;
            case 14:
                inGameOilBar.transform.localScale = new Vector3(1, 0.14f, 1);
                break;
            case 13:
                inGameOilBar.transform.localScale = new Vector3(1, 0.13f, 1);
                break;
            case 12:
                inGameOilBar.transform.localScale = new Vector3(1, 0.12f, 1);
                break;
            case 11:
                inGameOilBar.transform.localScale = new Vector3(1, 0.11f, 1);
                break;
            case 10:
                inGameOilBar.transform.localScale = new Vector3(1, 0.1f, 1);
                break;
            case 9:
                inGameOilBar.transform.localScale = new Vector3(1, 0.09f, 1);
                break;
            case 8:
                inGameOilBar.transform.localScale = new Vector3(1, 0.08f, 1);
                break;
            case 7:
                inGameOilBar.transform.localScale = new Vector3(1, 0.07f, 1);
                break;
            case 6:
                inGameOilBar.transform.localScale = new Vector3(1, 0.06f, 1);
                break;
            case 5:
                inGameOilBar.transform.localScale = new Vector3(1, 0.05f, 1);
                break;
            case 4:
                inGameOilBar.transform.localScale = new Vector3(1, 0.04f, 1);
                break;
            case 3:
                inGameOilBar.transform.localScale = new Vector3(1, 0.03f, 1);
                break;
            case 2:
                inGameOilBar.transform.localScale = new Vector3(1, 0.02f, 1);
                break;
            case 1:
                inGameOilBar.transform.localScale = new Vector3(1, 0.01f, 1);
                break;
            case 0:
                inGameOilBar.transform.localScale = new Vector3(1, 0, 1);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Reads the saved damage of the slot in the ChosenCar key (slots outside 1 to 5 count as 0)
    /// and scales the HUD damage fill on y.
    /// </summary>
    public void UpdateInGameDamageBar() {
        int damage;
        switch (PlayerPrefs.GetInt("ChosenCar")) {
            case 1:
                damage = PlayerPrefs.GetInt("Car1Duration");
                break;
            case 2:
                damage = PlayerPrefs.GetInt("Car2Duration");
                break;
            case 3:
                damage = PlayerPrefs.GetInt("Car3Duration");
                break;
            case 4:
                damage = PlayerPrefs.GetInt("Car4Duration");
                break;
            case 5:
                damage = PlayerPrefs.GetInt("Car5Duration");
                break;
            default:
                damage = 0;
                break;
        }

        // Only multiples of 5 from 0 to 100 have a case; for example, 85 gives 0.85. A value such
        // as 83 falls to default and leaves the fill as it was.
        switch (damage) {
            case 100:
                inGameDamageBar.transform.localScale = new Vector3(1, 1, 1);
                break;
            case 95:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.95f, 1);
                break;
            case 90:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.90f, 1);
                break;
            case 85:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.85f, 1);
                break;
            case 80:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.8f, 1);
                break;
            case 75:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.75f, 1);
                break;
            case 70:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.7f, 1);
                break;
            case 65:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.65f, 1);
                break;
            case 60:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.6f, 1);
                break;
            case 55:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.55f, 1);
                break;
            case 50:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.5f, 1);
                break;
            case 45:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.45f, 1);
                break;
            case 40:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.4f, 1);
                break;
            case 35:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.35f, 1);
                break;
            case 30:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.3f, 1);
                break;
            case 25:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.25f, 1);
                break;
            case 20:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.2f, 1);
                break;
            case 15:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.15f, 1);
                break;
            case 10:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.1f, 1);
                break;
            case 5:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.05f, 1);
                break;
            case 0:
                inGameDamageBar.transform.localScale = new Vector3(1, 0.0f, 1);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Cycles cameras 1 to 2 to 3 to 4 to 5 and back to 1, storing each choice under the Camera
    /// key, then shows the new camera. With a stored value outside 1 to 5 nothing matches and the
    /// camera stays as it is.
    /// </summary>
    public void CameraButton() {
        switch (chosenCamera) {
            case 1:
                chosenCamera = 2;
                PlayerPrefs.SetInt("Camera", 2);
                break;
            case 2:
                chosenCamera = 3;
                PlayerPrefs.SetInt("Camera", 3);
                break;
            case 3:
                chosenCamera = 4;
                PlayerPrefs.SetInt("Camera", 4);
                break;
            case 4:
                chosenCamera = 5;
                // Cameras 5 and 1 take no part in the reverse swap, so an active backCamera is
                // switched off here; UpdateCurrentCam does not touch it.
                backCamera.SetActive(false);
                PlayerPrefs.SetInt("Camera", 5);
                break;
            case 5:
                chosenCamera = 1;
                backCamera.SetActive(false);
                PlayerPrefs.SetInt("Camera", 1);
                break;

            default:
                break;
        }
        // Applied even when the switch matched nothing. In that case UpdateCurrentCam's default
        // shows the main camera.
        UpdateCurrentCam();
    }
    /// <summary>
    /// Finds the six control panels by tag and caches their Gear, Handbrake, Gas and Brake images.
    /// Only panels 1 and 2 have a Steer image, stored as wheel1 and wheel2. FindGameObjectWithTag
    /// returns only active objects, so this must run before UpdateControl deactivates the panels.
    /// </summary>
    void InitControls() {
        control1 = GameObject.FindGameObjectWithTag("Control1");
        wheel1 = control1.transform.FindChild("Steer").GetComponent<Image>();
        gearImage1 = control1.transform.FindChild("Gear").GetComponent<Image>();
        handbrakeImage1 = control1.transform.FindChild("Handbrake").GetComponent<Image>();
        gasImage1 = control1.transform.FindChild("Gas").GetComponent<Image>();
        brakeImage1 = control1.transform.FindChild("Brake").GetComponent<Image>();

        control2 = GameObject.FindGameObjectWithTag("Control2");
        wheel2 = control2.transform.FindChild("Steer").GetComponent<Image>();
        gearImage2 = control2.transform.FindChild("Gear").GetComponent<Image>();
        handbrakeImage2 = control2.transform.FindChild("Handbrake").GetComponent<Image>();
        gasImage2 = control2.transform.FindChild("Gas").GetComponent<Image>();
        brakeImage2 = control2.transform.FindChild("Brake").GetComponent<Image>();

        control3 = GameObject.FindGameObjectWithTag("Control3");
        gearImage3 = control3.transform.FindChild("Gear").GetComponent<Image>();
        handbrakeImage3 = control3.transform.FindChild("Handbrake").GetComponent<Image>();
        gasImage3 = control3.transform.FindChild("Gas").GetComponent<Image>();
        brakeImage3 = control3.transform.FindChild("Brake").GetComponent<Image>();

        control4 = GameObject.FindGameObjectWithTag("Control4");
        gearImage4 = control4.transform.FindChild("Gear").GetComponent<Image>();
        handbrakeImage4 = control4.transform.FindChild("Handbrake").GetComponent<Image>();
        gasImage4 = control4.transform.FindChild("Gas").GetComponent<Image>();
        brakeImage4 = control4.transform.FindChild("Brake").GetComponent<Image>();

        control5 = GameObject.FindGameObjectWithTag("Control5");
        gearImage5 = control5.transform.FindChild("Gear").GetComponent<Image>();
        handbrakeImage5 = control5.transform.FindChild("Handbrake").GetComponent<Image>();
        gasImage5 = control5.transform.FindChild("Gas").GetComponent<Image>();
        brakeImage5 = control5.transform.FindChild("Brake").GetComponent<Image>();

        control6 = GameObject.FindGameObjectWithTag("Control6");
        gearImage6 = control6.transform.FindChild("Gear").GetComponent<Image>();
        handbrakeImage6 = control6.transform.FindChild("Handbrake").GetComponent<Image>();
        gasImage6 = control6.transform.FindChild("Gas").GetComponent<Image>();
        brakeImage6 = control6.transform.FindChild("Brake").GetComponent<Image>();
    }

    /// <summary>
    /// Shows only the panel chosen by the Control key, records it as currentControl and
    /// chosenControl, and lets CheckControl pick the steering image. Both wheel images are
    /// re-enabled first, so a mode of 1 or 2 shows its wheel even after a mode from 3 to 6 disabled
    /// them.
    /// </summary>
    void UpdateControl() {
        wheel1.enabled = true;
        wheel2.enabled = true;

        switch (PlayerPrefs.GetInt("Control")) {
            case 1:
                control1.SetActive(true);
                control2.SetActive(false);
                control3.SetActive(false);
                control4.SetActive(false);
                control5.SetActive(false);
                control6.SetActive(false);
                currentControl = control1;
                chosenControl = 1;
                CheckControl();
                break;
            case 2:
                control1.SetActive(false);
                control2.SetActive(true);
                control3.SetActive(false);
                control4.SetActive(false);
                control5.SetActive(false);
                control6.SetActive(false);
                currentControl = control2;
                chosenControl = 2;
                CheckControl();
                break;
            case 3:
                control1.SetActive(false);
                control2.SetActive(false);
                control3.SetActive(true);
                control4.SetActive(false);
                control5.SetActive(false);
                control6.SetActive(false);
                currentControl = control3;
                chosenControl = 3;
                CheckControl();
                break;
            case 4:
                control1.SetActive(false);
                control2.SetActive(false);
                control3.SetActive(false);
                control4.SetActive(true);
                control5.SetActive(false);
                control6.SetActive(false);
                currentControl = control4;
                chosenControl = 4;
                CheckControl();
                break;
            case 5:
                control1.SetActive(false);
                control2.SetActive(false);
                control3.SetActive(false);
                control4.SetActive(false);
                control5.SetActive(true);
                control6.SetActive(false);
                currentControl = control5;
                chosenControl = 5;
                CheckControl();
                break;
            case 6:
                control1.SetActive(false);
                control2.SetActive(false);
                control3.SetActive(false);
                control4.SetActive(false);
                control5.SetActive(false);
                control6.SetActive(true);
                currentControl = control6;
                chosenControl = 6;
                CheckControl();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// cameraMain is found by the MainCamera tag, so it must be active at this point. The other
    /// four are children of the spawned car and follow it through the hierarchy.
    /// </summary>
    void InitCamerasGO() {
        cameraMain = GameObject.FindGameObjectWithTag("MainCamera");
        driverCam = car.transform.FindChild("DriverCam").gameObject;
        hoodCam = car.transform.FindChild("HoodCam").gameObject;
        topCam = car.transform.FindChild("TopCam").gameObject;
        groundCam = car.transform.FindChild("GroundCam").gameObject;
    }

    /// <summary>
    /// The follow camera and the top camera's Camera3 component are given the car's transform as
    /// target, because the car is created at run time.
    /// </summary>
    void InitCameraTargets() {
        cameraMain.GetComponent<CamSmoothFollowJS>().target = car.transform;
        topCam.transform.GetComponentInChildren<Camera3>().target = car.transform;
    }

    /// <summary>
    /// Activates exactly one of the five cameras for chosenCamera. Any value outside 1 to 5,
    /// including the 0 that GetInt returns for a missing key, shows the main camera. backCamera is
    /// left to the reverse logic.
    /// </summary>
    void UpdateCurrentCam() {
        switch (chosenCamera) {
            case 1:
                cameraMain.SetActive(true);
                driverCam.SetActive(false);
                hoodCam.SetActive(false);
                groundCam.SetActive(false);
                topCam.SetActive(false);
                break;
            case 2:
                cameraMain.SetActive(false);
                driverCam.SetActive(true);
                hoodCam.SetActive(false);
                groundCam.SetActive(false);
                topCam.SetActive(false);
                break;
            case 3:
                cameraMain.SetActive(false);
                driverCam.SetActive(false);
                hoodCam.SetActive(true);
                groundCam.SetActive(false);
                topCam.SetActive(false);
                break;
            case 4:
                cameraMain.SetActive(false);
                driverCam.SetActive(false);
                hoodCam.SetActive(false);
                groundCam.SetActive(true);
                topCam.SetActive(false);
                break;
            case 5:
                cameraMain.SetActive(false);
                driverCam.SetActive(false);
                hoodCam.SetActive(false);
                groundCam.SetActive(false);
                topCam.SetActive(true);
                break;

            default:
                cameraMain.SetActive(true);
                driverCam.SetActive(false);
                hoodCam.SetActive(false);
                groundCam.SetActive(false);
                topCam.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// The ChosenCar key (1 to 5) selects a save slot. The matching static MenuManager.GetCarN
    /// value (1 to 12) selects the prefab "Cars/CarN", which is spawned at carPos.
    /// instantiatedCarType records the prefab number and chosenCar records the slot.
    /// </summary>
    void InstantiateCar() {
        switch (PlayerPrefs.GetInt("ChosenCar")) {
            case 1:
                // For example, slot 1 with a GetCar1 value of 7 spawns "Cars/Car7" and sets
                // instantiatedCarType to 7.
                switch (MenuManager.GetCar1) {
                    case 1:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car1"), carPos.position, carPos.rotation);
                        instantiatedCarType = 1;
                        break;

                    case 2:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car2"), carPos.position, carPos.rotation);
                        instantiatedCarType = 2;
                        break;

                    case 3:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car3"), carPos.position, carPos.rotation);
                        instantiatedCarType = 3;
                        break;

                    case 4:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car4"), carPos.position, carPos.rotation);
                        instantiatedCarType = 4;
                        break;

                    case 5:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car5"), carPos.position, carPos.rotation);
                        instantiatedCarType = 5;
                        break;

                    case 6:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car6"), carPos.position, carPos.rotation);
                        instantiatedCarType = 6;
                        break;

                    case 7:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car7"), carPos.position, carPos.rotation);
                        instantiatedCarType = 7;
                        break;

                    case 8:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car8"), carPos.position, carPos.rotation);
                        instantiatedCarType = 8;
                        break;

                    case 9:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car9"), carPos.position, carPos.rotation);
                        instantiatedCarType = 9;
                        break;

                    case 10:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car10"), carPos.position, carPos.rotation);
                        instantiatedCarType = 10;
                        break;

                    case 11:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car11"), carPos.position, carPos.rotation);
                        instantiatedCarType = 11;
                        break;

                    case 12:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car12"), carPos.position, carPos.rotation);
                        instantiatedCarType = 12;
                        break;


                    default:
                        break;
                }
                // The slot is recorded after the inner switch, so it is set for slot 1 whatever
                // GetCar1 held.
                chosenCar = 1;
                break;

            case 2:
                switch (MenuManager.GetCar2) {
                    case 1:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car1"), carPos.position, carPos.rotation);
                        instantiatedCarType = 1;
                        break;

                    case 2:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car2"), carPos.position, carPos.rotation);
                        instantiatedCarType = 2;
                        break;

                    case 3:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car3"), carPos.position, carPos.rotation);
                        instantiatedCarType = 3;
                        break;

                    case 4:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car4"), carPos.position, carPos.rotation);
                        instantiatedCarType = 4;
                        break;

                    case 5:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car5"), carPos.position, carPos.rotation);
                        instantiatedCarType = 5;
                        break;

                    case 6:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car6"), carPos.position, carPos.rotation);
                        instantiatedCarType = 6;
                        break;

                    case 7:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car7"), carPos.position, carPos.rotation);
                        instantiatedCarType = 7;
                        break;

                    case 8:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car8"), carPos.position, carPos.rotation);
                        instantiatedCarType = 8;
                        break;

                    case 9:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car9"), carPos.position, carPos.rotation);
                        instantiatedCarType = 9;
                        break;

                    case 10:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car10"), carPos.position, carPos.rotation);
                        instantiatedCarType = 10;
                        break;

                    case 11:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car11"), carPos.position, carPos.rotation);
                        instantiatedCarType = 11;
                        break;

                    case 12:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car12"), carPos.position, carPos.rotation);
                        instantiatedCarType = 12;
                        break;


                    default:
                        break;
                }
                chosenCar = 2;
                break;

            case 3:
                switch (MenuManager.GetCar3) {
                    case 1:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car1"), carPos.position, carPos.rotation);
                        instantiatedCarType = 1;
                        break;

                    case 2:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car2"), carPos.position, carPos.rotation);
                        instantiatedCarType = 2;
                        break;

                    case 3:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car3"), carPos.position, carPos.rotation);
                        instantiatedCarType = 3;
                        break;

                    case 4:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car4"), carPos.position, carPos.rotation);
                        instantiatedCarType = 4;
                        break;

                    case 5:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car5"), carPos.position, carPos.rotation);
                        instantiatedCarType = 5;
                        break;

                    case 6:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car6"), carPos.position, carPos.rotation);
                        instantiatedCarType = 6;
                        break;

                    case 7:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car7"), carPos.position, carPos.rotation);
                        instantiatedCarType = 7;
                        break;

                    case 8:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car8"), carPos.position, carPos.rotation);
                        instantiatedCarType = 8;
                        break;

                    case 9:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car9"), carPos.position, carPos.rotation);
                        instantiatedCarType = 9;
                        break;

                    case 10:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car10"), carPos.position, carPos.rotation);
                        instantiatedCarType = 10;
                        break;

                    case 11:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car11"), carPos.position, carPos.rotation);
                        instantiatedCarType = 11;
                        break;

                    case 12:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car12"), carPos.position, carPos.rotation);
                        instantiatedCarType = 12;
                        break;


                    default:
                        break;
                }
                chosenCar = 3;
                break;

            case 4:
                switch (MenuManager.GetCar4) {
                    case 1:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car1"), carPos.position, carPos.rotation);
                        instantiatedCarType = 1;
                        break;

                    case 2:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car2"), carPos.position, carPos.rotation);
                        instantiatedCarType = 2;
                        break;

                    case 3:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car3"), carPos.position, carPos.rotation);
                        instantiatedCarType = 3;
                        break;

                    case 4:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car4"), carPos.position, carPos.rotation);
                        instantiatedCarType = 4;
                        break;

                    case 5:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car5"), carPos.position, carPos.rotation);
                        instantiatedCarType = 5;
                        break;

                    case 6:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car6"), carPos.position, carPos.rotation);
                        instantiatedCarType = 6;
                        break;

                    case 7:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car7"), carPos.position, carPos.rotation);
                        instantiatedCarType = 7;
                        break;

                    case 8:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car8"), carPos.position, carPos.rotation);
                        instantiatedCarType = 8;
                        break;

                    case 9:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car9"), carPos.position, carPos.rotation);
                        instantiatedCarType = 9;
                        break;

                    case 10:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car10"), carPos.position, carPos.rotation);
                        instantiatedCarType = 10;
                        break;

                    case 11:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car11"), carPos.position, carPos.rotation);
                        instantiatedCarType = 11;
                        break;

                    case 12:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car12"), carPos.position, carPos.rotation);
                        instantiatedCarType = 12;
                        break;


                    default:
                        break;
                }
                chosenCar = 4;
                break;

            case 5:
                switch (MenuManager.GetCar5) {
                    case 1:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car1"), carPos.position, carPos.rotation);
                        instantiatedCarType = 1;
                        break;

                    case 2:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car2"), carPos.position, carPos.rotation);
                        instantiatedCarType = 2;
                        break;

                    case 3:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car3"), carPos.position, carPos.rotation);
                        instantiatedCarType = 3;
                        break;

                    case 4:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car4"), carPos.position, carPos.rotation);
                        instantiatedCarType = 4;
                        break;

                    case 5:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car5"), carPos.position, carPos.rotation);
                        instantiatedCarType = 5;
                        break;

                    case 6:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car6"), carPos.position, carPos.rotation);
                        instantiatedCarType = 6;
                        break;

                    case 7:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car7"), carPos.position, carPos.rotation);
                        instantiatedCarType = 7;
                        break;

                    case 8:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car8"), carPos.position, carPos.rotation);
                        instantiatedCarType = 8;
                        break;

                    case 9:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car9"), carPos.position, carPos.rotation);
                        instantiatedCarType = 9;
                        break;

                    case 10:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car10"), carPos.position, carPos.rotation);
                        instantiatedCarType = 10;
                        break;

                    case 11:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car11"), carPos.position, carPos.rotation);
                        instantiatedCarType = 11;
                        break;

                    case 12:
                        car = Instantiate(Resources.Load<GameObject>("Cars/Car12"), carPos.position, carPos.rotation);
                        instantiatedCarType = 12;
                        break;


                    default:
                        break;
                }
                chosenCar = 5;
                break;


            default:
                break;
        }

        // Every car prefab must have Body/BodyMesh/steeringWheel, which Update rotates.
        // carController is taken from the same root object that holds CarInput.
        steeringWheelGO = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("steeringWheel").gameObject;
        carController = car.GetComponent<EVP.VehicleController>();
    }

    /// <summary>
    /// Stars on a win: 0 hits gives 3, 1 gives 2, 2 gives 1, and 3 or more gives 0. WinPhase3 uses
    /// the result for both the sprite and the saved Star key.
    /// </summary>
    int GetStar() {
        switch (hitCount) {
            case 0:
                return 3;
            case 1:
                return 2;
            case 2:
                return 1;
            case 3:
                return 0;
            default:
                return 0;
        }
    }


    //BUTTONS
    public void ResumeButton() {
        // Returns to play. UpdateControl and CheckControl reselect the panel and steering image
        // from the Control key, and ChangeWheel then rebinds the touch wheel to that image and
        // reads its centre again. Time is restored to full speed last.
        levelInfo2Small.gameObject.SetActive(true);
        gameState = GameState.playing;
        CheckGameState();
        UpdateControl();
        CheckControl();
        ChangeWheel();
        Time.timeScale = 1;
    }
    /// <summary>
    /// Shows the pause menu, releases every held input and slows time to 0.01. The small title
    /// object is hidden here and restored by ResumeButton.
    /// </summary>
    public void PauseButton() {
        levelInfo2Small.gameObject.SetActive(false);
        gameState = GameState.paused;
        CheckGameState();
        // The control panel is now hidden, so the player can no longer release a held button.
        GasUp();
        BrakeUp();
        LeftArrowUp();
        RightArrowUp();
        isHold = false;
        // 0.01 rather than 0. Any Invoke still pending, such as the random ambience, waits a
        // hundred times longer until ResumeButton resets the scale.
        Time.timeScale = 0.01f;
    }
    /// <summary>
    /// Mutes audio and moves to the next level: 25 goes to the main menu instead, and lower levels
    /// add 1 to LevelToOpen and reload the Game scene after a one-second loading screen.
    /// </summary>
    public void NextLevelButton() {
        AudioListener.volume = 0;
        // Level 25 has no next level, and UnlockLevel unlocks nothing beyond it.
        if (PlayerPrefs.GetInt("LevelToOpen") == 25) {
            MainMenuButton();
        } else {
            PlayerPrefs.SetInt("LevelToOpen", PlayerPrefs.GetInt("LevelToOpen") + 1);
            loadingScreen.SetActive(true);
            // This runs from the win menu, where timeScale is still 1, so the delay is one real
            // second.
            Invoke("NextLevel2", 1f);
        }
    }
    /// <summary>
    /// Reloading the same Game scene runs Awake again, which loads the incremented LevelToOpen.
    /// </summary>
    void NextLevel2() {
        Application.LoadLevel("Game");
    }
    /// <summary>
    /// Saves Level(n+1) = 1 for the current level n from 1 to 24; for example, finishing level 7
    /// sets "Level8" to 1. Other values unlock nothing.
    /// </summary>
    void UnlockLevel() {
        switch (PlayerPrefs.GetInt("LevelToOpen")) {
            case 01:
                PlayerPrefs.SetInt("Level2", 1);
                break;
            case 02:
                PlayerPrefs.SetInt("Level3", 1);
                break;
            case 03:
                PlayerPrefs.SetInt("Level4", 1);
                break;
            case 04:
                PlayerPrefs.SetInt("Level5", 1);
                break;
            case 05:
                PlayerPrefs.SetInt("Level6", 1);
                break;
            case 06:
                PlayerPrefs.SetInt("Level7", 1);
                break;
            case 07:
                PlayerPrefs.SetInt("Level8", 1);
                break;
            case 08:
                PlayerPrefs.SetInt("Level9", 1);
                break;
            case 09:
                PlayerPrefs.SetInt("Level10", 1);
                break;
            case 10:
                PlayerPrefs.SetInt("Level11", 1);
                break;
            case 11:
                PlayerPrefs.SetInt("Level12", 1);
                break;
            case 12:
                PlayerPrefs.SetInt("Level13", 1);
                break;
            case 13:
                PlayerPrefs.SetInt("Level14", 1);
                break;
            case 14:
                PlayerPrefs.SetInt("Level15", 1);
                break;
            case 15:
                PlayerPrefs.SetInt("Level16", 1);
                break;
            case 16:
                PlayerPrefs.SetInt("Level17", 1);
                break;
            case 17:
                PlayerPrefs.SetInt("Level18", 1);
                break;
            case 18:
                PlayerPrefs.SetInt("Level19", 1);
                break;
            case 19:
                PlayerPrefs.SetInt("Level20", 1);
                break;
            case 20:
                PlayerPrefs.SetInt("Level21", 1);
                break;
            case 21:
                PlayerPrefs.SetInt("Level22", 1);
                break;
            case 22:
                PlayerPrefs.SetInt("Level23", 1);
                break;
            case 23:
                PlayerPrefs.SetInt("Level24", 1);
                break;
            case 24:
                PlayerPrefs.SetInt("Level25", 1);
                break;

            default:
                break;
        }
    }
    /// <summary>
    /// Mutes audio, shows the loading screen and reloads the Game scene one second later with the
    /// same LevelToOpen. An interstitial is shown as well.
    /// </summary>
    public void RetryButton() {
        AudioListener.volume = 0;
        loadingScreen.SetActive(true);
        // Retry can be pressed from the lose menu, where timeScale is 0.01. Invoke counts scaled
        // time, so without this reset the one-second delay would take about 100 seconds.
        Time.timeScale = 1;
        Invoke("RetryButton2", 1f);
        AdmobPlugin.ShowInterstitial();
    }
    /// <summary>
    /// Loading Game again runs Awake from the start, which resets hitCount, the time scale and the
    /// state.
    /// </summary>
    void RetryButton2() {
        Application.LoadLevel("Game");
    }
    /// <summary>
    /// Like RetryButton, but loads the Menu scene. It resets timeScale first for the same Invoke
    /// reason.
    /// </summary>
    public void MainMenuButton() {
        AudioListener.volume = 0;
        loadingScreen.SetActive(true);
        Time.timeScale = 1;
        Invoke("MainMenuButton2", 1f);
        AdmobPlugin.ShowInterstitial();
    }
    void MainMenuButton2() {
        Application.LoadLevel("Menu");
    }

    //KONTROL
    public void GasDown() {
        // Gas pressed: oil starts draining in Update, every panel shows the pressed sprite and
        // CarInput receives the press.
        dripOil = true;
		gasPressed = true;
        gasImage1.sprite = gasDown;
        gasImage2.sprite = gasDown;
        gasImage3.sprite = gasDown;
        gasImage4.sprite = gasDown;
        gasImage5.sprite = gasDown;
        gasImage6.sprite = gasDown;
        inputScript.GasDown();
    }
    
    /// <summary>
    /// Gas released: the drip stops (dripTime keeps its total), the sprites revert and CarInput is
    /// told. PauseButton and WinPhaseFirst also call this.
    /// </summary>
    public void GasUp() {
        dripOil = false;
		gasPressed = false;
        gasImage1.sprite = gas;
        gasImage2.sprite = gas;
        gasImage3.sprite = gas;
        gasImage4.sprite = gas;
        gasImage5.sprite = gas;
        gasImage6.sprite = gas;
        inputScript.GasUp();
    }
    /// <summary>
    /// Brake pressed: the sprites switch on every panel, the brake flares light and CarInput
    /// receives the press.
    /// </summary>
    public void BrakeDown() {
        brakeImage1.sprite = brakeDown;
        brakeImage2.sprite = brakeDown;
        brakeImage3.sprite = brakeDown;
        brakeImage4.sprite = brakeDown;
        brakeImage5.sprite = brakeDown;
        brakeImage6.sprite = brakeDown;
        brakeLit = true;
        inputScript.BrakeDown();
        CheckReverseAndBrake();
    }
    /// <summary>
    /// Brake released: the sprites revert, the brake flares go dark and CarInput is told.
    /// PauseButton calls this to release a held brake.
    /// </summary>
    public void BrakeUp() {
        brakeImage1.sprite = brake;
        brakeImage2.sprite = brake;
        brakeImage3.sprite = brake;
        brakeImage4.sprite = brake;
        brakeImage5.sprite = brake;
        brakeImage6.sprite = brake;
        brakeLit = false;
        inputScript.BrakeUp();
        CheckReverseAndBrake();
    }
    /// <summary>
    /// Applies the brake and lights the brake flares without changing any button sprite.
    /// </summary>
    public void LogicBrakeDown() {
        brakeLit = true;
        inputScript.BrakeDown();
        CheckReverseAndBrake();
    }

    /// <summary>
    /// Changes gear through CarInput, then reads the new gear: -1 shows the R sprite and lights the
    /// reverse flares, 0 shows D and turns them off. Any other gear shows D and leaves reverseLit
    /// as it was.
    /// </summary>
    public void Gear() {
        inputScript.Gear();
        switch (inputScript.gear) {
            case 0:
                gearImage1.sprite = gearD;
                gearImage2.sprite = gearD;
                gearImage3.sprite = gearD;
                gearImage4.sprite = gearD;
                gearImage5.sprite = gearD;
                gearImage6.sprite = gearD;
                reverseLit = false;
                break;
            case -1:
                gearImage1.sprite = gearR;
                gearImage2.sprite = gearR;
                gearImage3.sprite = gearR;
                gearImage4.sprite = gearR;
                gearImage5.sprite = gearR;
                gearImage6.sprite = gearR;
                reverseLit = true;
                break;
            default:
                gearImage1.sprite = gearD;
                gearImage2.sprite = gearD;
                gearImage3.sprite = gearD;
                gearImage4.sprite = gearD;
                gearImage5.sprite = gearD;
                gearImage6.sprite = gearD;
                break;
        }
        // The same rear camera swap that Update does every frame. Doing it here changes the view
        // on the gear press itself instead of one frame later.
        if (carController.GetComponent<CarInput>().reverse) {
            if (chosenCamera != 1 && chosenCamera != 5) {
                switch (chosenCamera) {
                    case 2:
                        driverCam.SetActive(false);
                        backCamera.SetActive(true);
                        break;
                    case 3:
                        hoodCam.SetActive(false);
                        backCamera.SetActive(true);
                        break;
                    case 4:
                        groundCam.SetActive(false);
                        backCamera.SetActive(true);
                        break;
                    default:
                        break;
                }
            }
        } else if (!carController.GetComponent<CarInput>().reverse) {
            if (chosenCamera != 1 && chosenCamera != 5) {
                switch (chosenCamera) {
                    case 2:
                        driverCam.SetActive(true);
                        backCamera.SetActive(false);
                        break;
                    case 3:
                        hoodCam.SetActive(true);
                        backCamera.SetActive(false);
                        break;
                    case 4:
                        groundCam.SetActive(true);
                        backCamera.SetActive(false);
                        break;
                    default:
                        break;
                }
            }
        }

        // Applies the new reverseLit to the flares; the brake flares are re-applied unchanged.
        CheckReverseAndBrake();
    }
    /// <summary>
    /// The sprite is chosen from inputScript.handBrake as read before inputScript.Handbrake() runs:
    /// 0 shows handbrakeOn, 1 shows handbrakeOff, and any other value shows handbrakeOn.
    /// </summary>
    public void Handbrake() {
        switch (inputScript.handBrake) {
            case 0:
                handbrakeImage1.sprite = handbrakeOn;
                handbrakeImage2.sprite = handbrakeOn;
                handbrakeImage3.sprite = handbrakeOn;
                handbrakeImage4.sprite = handbrakeOn;
                handbrakeImage5.sprite = handbrakeOn;
                handbrakeImage6.sprite = handbrakeOn;
                break;
            case 1:
                handbrakeImage1.sprite = handbrakeOff;
                handbrakeImage2.sprite = handbrakeOff;
                handbrakeImage3.sprite = handbrakeOff;
                handbrakeImage4.sprite = handbrakeOff;
                handbrakeImage5.sprite = handbrakeOff;
                handbrakeImage6.sprite = handbrakeOff;
                break;
            default:
                handbrakeImage1.sprite = handbrakeOn;
                handbrakeImage2.sprite = handbrakeOn;
                handbrakeImage3.sprite = handbrakeOn;
                handbrakeImage4.sprite = handbrakeOn;
                handbrakeImage5.sprite = handbrakeOn;
                handbrakeImage6.sprite = handbrakeOn;
                break;
        }
        inputScript.Handbrake();
    }

    /// <summary>
    /// Held states of the two arrow buttons, set and cleared by the arrow handlers. Update reads
    /// them in control modes 5 and 6.
    /// </summary>
    bool LeftDown, RightDown;
    /// <summary>
    /// Arrow steering value kept between -1 and 1; Update moves it and passes it to
    /// inputScript.Steer.
    /// </summary>
    float arrowSteer;

	// Use this for initialization
	void Start()
    {
		// Prepares the interstitial that the win, loss, retry and main-menu paths show with
		// ShowInterstitial.
		AdmobPlugin.CreateInterstitial("YOUR_ADMOB_INTERSTITIAL_ID", false);

        // Start runs after Awake, so steeringWheel has already been set by CheckControl through
        // UpdateControl.
        wheelRect = steeringWheel.rectTransform;
        canvasGroup = steeringWheel.GetComponent<CanvasGroup>();
        // The centre is read once here, in the same units as the pointer positions. ChangeWheel
        // reads it again after a resume.
        wheelCenter = wheelRect.position;
        canvasGroup.alpha = defaultAlpha;
        SetupListeners();
        
		// Found by tag, so the object tagged DangerCheck must be active at Start. backCamera
		// itself is a child found by name and switched off until a reverse.
		backCamera = GameObject.FindGameObjectWithTag ("DangerCheck").transform.FindChild ("BackCamera").gameObject;
		backCamera.SetActive (false);

        // Both sources were created and given clips in Awake, which always runs before Start.
        selfAudioSource.Play();
        cityAmbiance.Play();
	}

    /// <summary>
    /// Rebinds the touch wheel to the current steeringWheel: it reads the rect, canvas group and
    /// centre again, resets the alpha and replaces the event entries. ResumeButton calls this after
    /// CheckControl may have changed the image.
    /// </summary>
    void ChangeWheel() {
        wheelRect = steeringWheel.rectTransform;
        canvasGroup = steeringWheel.GetComponent<CanvasGroup>();
        wheelCenter = wheelRect.position;
        canvasGroup.alpha = defaultAlpha;
        SetupListeners();
    }

    /// <summary>
    /// This call replaces the wheel's trigger entries, so ChangeWheel on resume adds no second set.
    /// The hold ends on PointerUp, which also comes after a tap with no drag.
    /// </summary>
    void SetupListeners()
    {
        // The wheel image must carry both an EventTrigger and a CanvasGroup; both are fetched with
        // GetComponent and used without checks.
        eventTrigger = steeringWheel.gameObject.GetComponent<EventTrigger>();
        eventTrigger.triggers.Clear();
        EventTrigger.TriggerEvent pointerDownCallback = new EventTrigger.TriggerEvent();
        // Pointer down starts the hold and records the start angle as wheelTempAngle, so the first
        // Update delta is zero and the wheel does not jump to the finger.
        pointerDownCallback.AddListener((data) => {
            PointerEventData d = (PointerEventData)data;
            data.Use();
            isHold = true;
            touchPos = d.position;
            wheelTempAngle = Vector2.Angle(Vector2.up, d.position - wheelCenter);
        });

        eventTrigger.triggers.Add(new EventTrigger.Entry { callback = pointerDownCallback, eventID = EventTriggerType.PointerDown });

        EventTrigger.TriggerEvent dragCallback= new EventTrigger.TriggerEvent();
        // Drag only stores the new pointer position. Update turns it into a change of angle on the
        // next frame.
        dragCallback.AddListener((data) => {
            PointerEventData d = (PointerEventData)data;
            data.Use();
            touchPos = d.position;
        });
        eventTrigger.triggers.Add(new EventTrigger.Entry { callback = dragCallback, eventID = EventTriggerType.Drag });

        EventTrigger.TriggerEvent pointerUpCallback = new EventTrigger.TriggerEvent();
        // Ending the hold lets Update return the wheel to the centre at wheelFreeSpeed per frame.
        pointerUpCallback.AddListener((data) => {
            isHold = false;
        });
        eventTrigger.triggers.Add(new EventTrigger.Entry { callback = pointerUpCallback, eventID = EventTriggerType.PointerUp });
    }




    /// <summary>
    /// The four arrow handlers only set or clear flags. Update reads them each frame, and
    /// PauseButton clears both so a hidden arrow cannot stay held.
    /// </summary>
    public void LeftArrowDown() {
        LeftDown = true;
    }
    public void LeftArrowUp() {
        LeftDown = false;
    }

    public void RightArrowDown() {
        RightDown = true;
    }
    public void RightArrowUp() {
        RightDown = false;
    }

    /// <summary>
    /// Sets steeringWheel from the Control key. Modes 1 and 2 use their own panel's wheel image.
    /// Modes 3 to 6 disable both wheel images and still point steeringWheel at wheel1, so Start and
    /// ChangeWheel always have an image to bind. Other values leave it unchanged.
    /// </summary>
    public void CheckControl()
    {
        switch (PlayerPrefs.GetInt("Control"))
        {
            case 1:
                steeringWheel = wheel1;
                break;

            case 2:
                steeringWheel = wheel2;
                break;

            // Tilt and arrow modes hide both touch wheels. wheel1 is still assigned, so the
            // listener setup has an image to attach to.
            case 3:
                wheel1.enabled = false;
                wheel2.enabled = false;
                steeringWheel = wheel1;
                break;

            case 4:
                wheel1.enabled = false;
                wheel2.enabled = false;
                steeringWheel = wheel1;
                break;

            case 5:
                wheel1.enabled = false;
                wheel2.enabled = false;
                steeringWheel = wheel1;
                break;

            case 6:
                wheel1.enabled = false;
                wheel2.enabled = false;
                steeringWheel = wheel1;
                break;

            default:
                break; 
        }
    }
    #region Public Variables
    /// <summary>
    /// steeringWheel is the image actually bound to touch input; CheckControl reassigns it, so a
    /// value set in the Inspector is replaced during Awake.
    /// </summary>
    public Image steeringWheel;
    public Image wheel1;
    public Image wheel2;
    /// <summary>
    /// Degrees of wheel image rotation at full lock, and the divisor in GetInput. With 500, a
    /// wheelAngle of 125 steers at 0.25.
    /// </summary>
    public float maxAngle = 500;
    /// <summary>
    /// Degrees per frame the released wheel turns back toward 0. It is not scaled by
    /// Time.deltaTime, so the return takes longer on a slower frame rate.
    /// </summary>
    public float wheelFreeSpeed = 10;
    /// <summary>
    /// Distance from wheelCenter, in pointer position units, inside which pointer movement does not
    /// turn the wheel.
    /// </summary>
    public float centerDeadZoneRadius = 5;
    /// <summary>
    /// The CanvasGroup alpha used when the wheel is idle; activeAlpha replaces it while the wheel
    /// is held and Interactable.
    /// </summary>
    public float defaultAlpha = 0.5f;
    public float activeAlpha = 1f;
    /// <summary>
    /// Current touch wheel rotation in degrees, kept between -maxAngle and maxAngle. Update drives
    /// it and GetInput divides it by maxAngle.
    /// </summary>
    [HideInInspector]
    public float wheelAngle;
    /// <summary>
    /// When false, a held wheel neither turns nor brightens, and since isHold stays true the return
    /// to centre does not run either, so the wheel keeps its angle.
    /// </summary>
    public bool Interactable = true;
    #endregion

    #region Private Variables
    /// <summary>
    /// Taken from the current steeringWheel by Start and ChangeWheel; Update writes its eulerAngles
    /// every frame.
    /// </summary>
    RectTransform wheelRect;
    CanvasGroup canvasGroup;
    /// <summary>
    /// Angle of the pointer on the previous frame. The difference from wheelNewAngle gives the turn
    /// since then.
    /// </summary>
    float wheelTempAngle;
    float wheelNewAngle;
    /// <summary>
    /// True from pointer down to pointer up, and also cleared by PauseButton. It picks the held
    /// branch or the return-to-centre branch in Update.
    /// </summary>
    bool isHold; 
    Vector2 wheelCenter;
    Vector2 touchPos;
    EventTrigger eventTrigger;
    #endregion

    /// <summary>
    /// Gives the touch wheel's steer value from -1 to 1. For example, -500 over 500 gives full left
    /// lock, -1.
    /// </summary>
    public float GetInput()
    {
        return wheelAngle/maxAngle;
    }
}
