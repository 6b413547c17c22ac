/*
 * Runs the main menu scene. Awake caches every canvas, level button, star, label and status widget
 * by tag or by child-name path, and writes first-start defaults to PlayerPrefs once. It also
 * copies the five inspector car types into static fields and paints each car preview with its
 * stored material. Start then shows only the main menu canvas and refreshes the status displays.
 * Update keeps the coin label current, offers a coin key in development builds and spins the car
 * stand. PlayerPrefs is the shared store: the first-start seeding, the 100-coin rewarded-video
 * callback and the debug key write to it, and the menu reads from it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class MenuManager : MonoBehaviour {

    //Car Used When In Gameplay
    public static int GetCar1, GetCar2, GetCar3, GetCar4, GetCar5;

    //MenuState....
    private MenuStates menuState;

    //Canvases
    [HideInInspector]
    public GameObject mainMenuCanvas, settingsCanvas, level_1_10_Canvas, level_11_20_Canvas, level_21_25_Canvas;
    [HideInInspector]
    public GameObject carLockSign;
    /// <summary>
    /// Both are found by object name in Awake; carPosTransform is the one Update spins, so anything
    /// parented under it turns with it.
    /// </summary>
    [HideInInspector]
    public Transform carPosTransform, sceneTransform;
    /// <summary>
    /// Awake hides this right after finding it, and GameObject.Find skips inactive objects, so this
    /// field is the only way to reach it again.
    /// </summary>
    [HideInInspector]
    public GameObject negativeInfo;
	private GameObject lockImage;
    private GameObject visual1, visual2, visual3, visual4, visual5;
	private Image oilStatusImage;
    private Image damageStatusImage;
    /// <summary>
    /// Found by name and hidden in Awake, so like negativeInfo it can only be reached through this
    /// field afterwards.
    /// </summary>
    private GameObject loadingScreen;
    //Different Levels..
    private Image level1, level2, level3, level4, level5, level6, level7, level8, level9, level10;
    private Image level11, level12, level13, level14, level15, level16, level17, level18, level19, level20;
    private Image level21, level22, level23, level24, level25;
    private Image level1star, level2star, level3star, level4star, level5star, level6star, level7star, level8star, level9star, level10star;
    private Image level11star, level12star, level13star, level14star, level15star, level16star, level17star, level18star, level19star, level20star;
    private Image level21star, level22star, level23star, level24star, level25star;
    private Text level1text, level2text, level3text, level4text, level5text, level6text, level7text, level8text, level9text, level10text;
    private Text level11text, level12text, level13text, level14text, level15text, level16text, level17text, level18text, level19text, level20text;
    private Text level21text, level22text, level23text, level24text, level25text;
    private Text fuelText, oilStatus, coinText, serviceText, damageStatus;

    //Audios
    private AudioClip click, negative, positive;

    //Car Color Image On The Menu
    private Image carColorImage;
    /// <summary>
    /// Found by the tags "Acquired" and "Buy" respectively.
    /// </summary>
    private GameObject bought, buy;
    private Text buyCoinText;
    /// <summary>
    /// Found by the tag "reklamtik".
    /// </summary>
    private GameObject watchVideoButton;

    //New Control System
    private GameObject control1, control2, control3, control4, control5, control6;

    /// <summary>
    /// Gray with alpha 125 of 255, set in Awake; as a Color its channels come to about 0.46 and its
    /// alpha to about 0.49.
    /// </summary>
    private Color grayColor;
    /// <summary>
    /// Awake sizes each array for two renderers; PaintVisual always reads index 0 and reads index 1
    /// only for car types 1 and 4.
    /// </summary>
    private Renderer[] visual1renderer, visual2renderer, visual3renderer, visual4renderer, visual5renderer;

    private Color lightGreen, lightMetallic, mint, orange, pink, purple;
    

    //Public Variables Declaration Part...
    [Range(1, 12)]
    public int Car1Type = 1;
    [Range(1, 12)]
    public int Car2Type = 1;
    [Range(1, 12)]
    public int Car3Type = 1;
    [Range(1, 12)]
    public int Car4Type = 1;
    [Range(1, 12)]
    public int Car5Type = 1;
    /// <summary>
    /// Hidden in the Inspector, so these are not edited by hand there; the Car1Type to Car5Type
    /// fields above, limited to 1–12 by the Range slider, are the ones set in the editor.
    /// </summary>
    [HideInInspector]
    public int Car1, Car2, Car3, Car4, Car5, CarToShow, ChosenCar;
    [HideInInspector]
    public int Car1Duration, Car2Duration, Car3Duration, Car4Duration, Car5Duration;
    [HideInInspector]
    public int Oil, Audio, Control, Coin, Level;
    [HideInInspector]
    public int Star1, Star2, Star3, Star4, Star5;
    [HideInInspector]
    public int Star6, Star7, Star8, Star9, Star10;
    [HideInInspector]
    public int Star11, Star12, Star13, Star14, Star15;
    [HideInInspector]
    public int Star16, Star17, Star18, Star19, Star20;
    [HideInInspector]
    public int Star21, Star22, Star23, Star24, Star25;
    [HideInInspector]
    public int Car1Texture, Car2Texture, Car3Texture, Car4Texture, Car5Texture;


    /// <summary>
    /// AudioListener.volume is global, so enabling this component unmutes all game audio, and
    /// disabling it mutes everything until other code sets the volume again.
    /// </summary>
    private void OnEnable()
    {
        AudioListener.volume = 1;
    }
    private void OnDisable()
    {
        AudioListener.volume = 0;
    }

    public void ShowOguryAd()
    {
    }
   
    /// <summary>
    /// Awake runs before Start, while the canvases are still active. The tag and name lookups below
    /// need that, because FindGameObjectWithTag and GameObject.Find return only active objects.
    /// </summary>
    void Awake()
    {
        // Frees assets left over from a previous scene before this scene loads its own clips and
        // materials.
        Resources.UnloadUnusedAssets();

        // The Inited key records that defaults were written. It is set only after InitInformation
        // returns, so a first start that throws partway seeds again next time. Existing saves are
        // never overwritten.
        if (PlayerPrefs.HasKey("Inited") == false)
        {
            InitInformation();
            PlayerPrefs.SetInt("Inited", 1);
        }

        // Static copies of the inspector choices, so other code can read the car models without a
        // reference to this instance; they keep their values after this scene unloads.
        GetCar1 = Car1Type;
        GetCar2 = Car2Type;
        GetCar3 = Car3Type;
        GetCar4 = Car4Type;
        GetCar5 = Car5Type;

        visual1renderer = new Renderer[2];
        visual2renderer = new Renderer[2];
        visual3renderer = new Renderer[2];
        visual4renderer = new Renderer[2];
        visual5renderer = new Renderer[2];
        grayColor = new Color32(118, 118, 118, 125);

        //Canvas
        mainMenuCanvas = GameObject.FindGameObjectWithTag("MainMenuCanvas");
        // Transform.FindChild returns null for a missing name, so a renamed child anywhere in such
        // a chain throws NullReferenceException at the next call. The names in these paths must
        // match the scene hierarchy exactly.
        lockImage = mainMenuCanvas.transform.FindChild("Middle").FindChild("Lock").gameObject; lockImage.SetActive(false);
        settingsCanvas = GameObject.FindGameObjectWithTag("SettingsCanvas");
        negativeInfo = GameObject.Find("NegativeInfo"); negativeInfo.SetActive(false);
        control1 = settingsCanvas.transform.FindChild("SettingsPanel").FindChild("Control").FindChild("Control1").gameObject;
        control2 = settingsCanvas.transform.FindChild("SettingsPanel").FindChild("Control").FindChild("Control2").gameObject;
        control3 = settingsCanvas.transform.FindChild("SettingsPanel").FindChild("Control").FindChild("Control3").gameObject;
        control4 = settingsCanvas.transform.FindChild("SettingsPanel").FindChild("Control").FindChild("Control4").gameObject;
        control5 = settingsCanvas.transform.FindChild("SettingsPanel").FindChild("Control").FindChild("Control5").gameObject;
        control6 = settingsCanvas.transform.FindChild("SettingsPanel").FindChild("Control").FindChild("Control6").gameObject;

        // Each level canvas holds a Panel with LevelN buttons and StarN images; the numbering
        // continues across canvases as 1–10, 11–20 and 21–25.
        level_1_10_Canvas = GameObject.FindGameObjectWithTag("Level_1_10");
        level1 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level1").gameObject.GetComponent<Image>();
        level2 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level2").gameObject.GetComponent<Image>();
        level3 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level3").gameObject.GetComponent<Image>();
        level4 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level4").gameObject.GetComponent<Image>();
        level5 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level5").gameObject.GetComponent<Image>();
        level6 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level6").gameObject.GetComponent<Image>();
        level7 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level7").gameObject.GetComponent<Image>();
        level8 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level8").gameObject.GetComponent<Image>();
        level9 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level9").gameObject.GetComponent<Image>();
        level1star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star1").gameObject.GetComponent<Image>();
        level2star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star2").gameObject.GetComponent<Image>();
        level3star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star3").gameObject.GetComponent<Image>();
        level4star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star4").gameObject.GetComponent<Image>();
        level5star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star5").gameObject.GetComponent<Image>();
        level6star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star6").gameObject.GetComponent<Image>();
        level7star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star7").gameObject.GetComponent<Image>();
        level8star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star8").gameObject.GetComponent<Image>();
        level9star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star9").gameObject.GetComponent<Image>();
        level10star = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Star10").gameObject.GetComponent<Image>();
        level10 = level_1_10_Canvas.transform.FindChild("Panel").FindChild("Level10").gameObject.GetComponent<Image>();

        level_11_20_Canvas = GameObject.FindGameObjectWithTag("Level_11_20");
        level11 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level11").gameObject.GetComponent<Image>();
        level12 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level12").gameObject.GetComponent<Image>();
        level13 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level13").gameObject.GetComponent<Image>();
        level14 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level14").gameObject.GetComponent<Image>();
        level15 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level15").gameObject.GetComponent<Image>();
        level16 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level16").gameObject.GetComponent<Image>();
        level17 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level17").gameObject.GetComponent<Image>();
        level18 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level18").gameObject.GetComponent<Image>();
        level19 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level19").gameObject.GetComponent<Image>();
        level20 = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Level20").gameObject.GetComponent<Image>();
        level11star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star11").gameObject.GetComponent<Image>();
        level12star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star12").gameObject.GetComponent<Image>();
        level13star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star13").gameObject.GetComponent<Image>();
        level14star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star14").gameObject.GetComponent<Image>();
        level15star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star15").gameObject.GetComponent<Image>();
        level16star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star16").gameObject.GetComponent<Image>();
        level17star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star17").gameObject.GetComponent<Image>();
        level18star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star18").gameObject.GetComponent<Image>();
        level19star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star19").gameObject.GetComponent<Image>();
        level20star = level_11_20_Canvas.transform.FindChild("Panel").FindChild("Star20").gameObject.GetComponent<Image>();

        // This canvas is found by the tag Level_21_30, so the scene object must carry exactly that
        // tag.
        level_21_25_Canvas = GameObject.FindGameObjectWithTag("Level_21_30");
        level21 = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Level21").gameObject.GetComponent<Image>();
        level22 = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Level22").gameObject.GetComponent<Image>();
        level23 = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Level23").gameObject.GetComponent<Image>();
        level24 = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Level24").gameObject.GetComponent<Image>();
        level25 = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Level25").gameObject.GetComponent<Image>();
        level21star = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Star21").gameObject.GetComponent<Image>();
        level22star = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Star22").gameObject.GetComponent<Image>();
        level23star = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Star23").gameObject.GetComponent<Image>();
        level24star = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Star24").gameObject.GetComponent<Image>();
        level25star = level_21_25_Canvas.transform.FindChild("Panel").FindChild("Star25").gameObject.GetComponent<Image>();

        // Each button's label is its child named Text. These lookups start from the button images
        // found above, so they must come after them.
        level1text = level1.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level2text = level2.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level3text = level3.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level4text = level4.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level5text = level5.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level6text = level6.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level7text = level7.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level8text = level8.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level9text = level9.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level10text = level10.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level11text = level11.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level12text = level12.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level13text = level13.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level14text = level14.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level15text = level15.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level16text = level16.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level17text = level17.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level18text = level18.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level19text = level19.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level20text = level20.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level21text = level21.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level22text = level22.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level23text = level23.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level24text = level24.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level25text = level25.transform.FindChild("Text").gameObject.GetComponent<Text>();

        loadingScreen = GameObject.Find("Loading"); loadingScreen.SetActive(false);
        carPosTransform = GameObject.Find("CarPos").GetComponent<Transform>();
        sceneTransform = GameObject.Find("Scene").GetComponent<Transform>();
        fuelText = GameObject.FindGameObjectWithTag("FuelText").GetComponent<Text>();
        oilStatus = GameObject.FindGameObjectWithTag("OilStatus").GetComponent<Text>();
        serviceText = GameObject.FindGameObjectWithTag("ServiceText").GetComponent<Text>();
        damageStatus = GameObject.FindGameObjectWithTag("DamageStatus").GetComponent<Text>();
		// Not looked up by name: the Image comes from the parent of the oilStatus text, and
		// damageStatusImage likewise from damageStatus, so each text must sit directly under an
		// object carrying an Image.
		oilStatusImage = oilStatus.transform.parent.gameObject.GetComponent<Image>();
        damageStatusImage = damageStatus.transform.parent.gameObject.GetComponent<Image>();
        coinText = GameObject.FindGameObjectWithTag("CoinText").GetComponent<Text>();
        carColorImage = GameObject.FindGameObjectWithTag("CarTexture").GetComponent<Image>();
        bought = GameObject.FindGameObjectWithTag("Acquired");
        buy = GameObject.FindGameObjectWithTag("Buy");
        buyCoinText = GameObject.FindGameObjectWithTag("BuyCoinText").GetComponent<Text>();
        watchVideoButton = GameObject.FindGameObjectWithTag("reklamtik");
        // Resources.Load paths are relative to a Resources folder and carry no file extension; a
        // missing clip gives null rather than an exception.
        click = Resources.Load<AudioClip>("Audio/click");
        negative = Resources.Load<AudioClip>("Audio/negative");
        positive = Resources.Load<AudioClip>("Audio/positive");
        // These run last in Awake, after every reference above is cached; UpdateCarTexture needs
        // the visual renderer arrays created earlier in this method.
        InitAllCars();
        VisibleCarToShow();
        UpdateCarTexture();
        UpdateLevels();
        UpdateControlSection();
    }

    void Start()
    {
        AdmobPlugin.CreateInterstitial("ca-app-pub-XXXXXXXXXXXXXXXX/NNNNNNNNNN", false);
        //Playing The First State Of This Scene...
        menuState = MenuStates.MainMenu;
        CheckMenuState();

        UpdateStars();
        UpdateOilSprites();
        UpdateCoinText();
        UpdateDamageBar();
        UpdateColorSprites();
        
        UpdateAcquiredAndBuy();

        // Invoke finds the method by its name string three seconds after Start, so renaming that
        // method breaks this call without a compile error.
        Invoke("ShowOguryAd", 3);
    }

    public void ShowRewardedAd()
    {
        // When no rewarded video is ready, nothing happens at all: no callback runs and no coins
        // are given.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            // HandleShowResult is called once the ad closes, with the result of that showing.
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                // Read, add and write back: an absent Coin key reads as 0, so the first reward
                // leaves 100. Only the stored value changes here; the Coin field is not touched.
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + 100);
                break;
            // Skipped and Failed give nothing, so only a finished video pays out.
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    public void ExitGameButton()
    {
        // Application.Quit has no effect while running in the editor.
        Application.Quit();
    }

    /// <summary>
    /// One value per canvas; CheckMenuState compares menuState with each value to decide which
    /// canvas stays active.
    /// </summary>
    private enum MenuStates
    {
        MainMenu,
        Settings,
        Level_1_10,
        Level_11_20,
        Level_21_25
    }

    /// <summary>
    /// Shows the canvas of the current menu state and hides the other four.
    /// </summary>
    private void CheckMenuState()
    {
        mainMenuCanvas.SetActive(menuState == MenuStates.MainMenu);
        settingsCanvas.SetActive(menuState == MenuStates.Settings);
        level_1_10_Canvas.SetActive(menuState == MenuStates.Level_1_10);
        level_11_20_Canvas.SetActive(menuState == MenuStates.Level_11_20);
        level_21_25_Canvas.SetActive(menuState == MenuStates.Level_21_25);
    }

    /// <summary>
    /// First-start values: level 1 open, car 1 owned, chosen and shown, every car and the oil full,
    /// the first control scheme and the first camera.
    /// </summary>
    private void InitInformation()
    {
        // Any level key that is never set reads as 0 through GetInt, so only Level1 starts with a
        // value.
        PlayerPrefs.SetInt("Level1", 1);
        PlayerPrefs.SetInt("Car1", 1);
        PlayerPrefs.SetInt("ChosenCar", 1);
        PlayerPrefs.SetInt("CarToShow", 1);
        PlayerPrefs.SetInt("Car1Duration", 100);
        PlayerPrefs.SetInt("Car2Duration", 100);
        PlayerPrefs.SetInt("Car3Duration", 100);
        PlayerPrefs.SetInt("Car4Duration", 100);
        PlayerPrefs.SetInt("Car5Duration", 100);
        PlayerPrefs.SetInt("Oil", 100);
        PlayerPrefs.SetInt("Control", 1);
        PlayerPrefs.SetInt("Camera", 1);
    }

    /// <summary>
    /// Paints each of the five visuals with its stored texture, for example 7 gives the material
    /// "CarMaterial/07". The painted slot per model is the one GameManager.UpdateCarTexture uses.
    /// </summary>
    private void UpdateCarTexture()
    {
        // GetInt returns 0 for an unset texture key, which builds the path CarMaterial/00.
        PaintVisual(visual1renderer, Car1Type, PlayerPrefs.GetInt("Car1Texture"));
        PaintVisual(visual2renderer, Car2Type, PlayerPrefs.GetInt("Car2Texture"));
        PaintVisual(visual3renderer, Car3Type, PlayerPrefs.GetInt("Car3Texture"));
        PaintVisual(visual4renderer, Car4Type, PlayerPrefs.GetInt("Car4Texture"));
        PaintVisual(visual5renderer, Car5Type, PlayerPrefs.GetInt("Car5Texture"));
    }

    private void PaintVisual(Renderer[] renderers, int carType, int texture)
    {
        // The texture number is padded to two digits, so 7 loads CarMaterial/07 and 12 loads
        // CarMaterial/12. Resources.Load gives null if no such material exists, and that null is
        // still written into the slot.
        Material material = Resources.Load<Material>("CarMaterial/" + texture.ToString("00"));
        // Each case fixes which renderer and which material slot carry the paint for that model.
        // Types 3, 7, 8, 9, 11 and 12 fall to default, which is slot 0 of the first renderer. A
        // slot beyond the renderer's material count throws IndexOutOfRangeException in PaintSlot.
        switch (carType)
        {
            // Type 1 paints slot 0 on both renderers; it is one of only two types that touch the
            // second renderer.
            case 1:
                PaintSlot(renderers[0], 0, material);
                PaintSlot(renderers[1], 0, material);
                break;
            case 2:
                PaintSlot(renderers[0], 5, material);
                break;
            case 4:
                PaintSlot(renderers[0], 4, material);
                PaintSlot(renderers[1], 1, material);
                break;
            case 5:
                PaintSlot(renderers[0], 3, material);
                break;
            case 6:
                PaintSlot(renderers[0], 1, material);
                break;
            case 10:
                PaintSlot(renderers[0], 4, material);
                break;
            default:
                PaintSlot(renderers[0], 0, material);
                break;
        }
    }

    private void PaintSlot(Renderer renderer, int slot, Material material)
    {
        // materials hands out a copy, so the changed array has to be assigned back.
        Material[] mats = renderer.materials;
        // Only the requested slot changes; every other material in the copy goes back unchanged.
        mats[slot] = material;
        renderer.materials = mats;
    }

    void Update()
    {
        // The coin key is a developer's shortcut, so it works only in a development build.
        if (Input.GetKeyDown(KeyCode.A) && Debug.isDebugBuild)
        {
            // Sets rather than adds: the balance becomes exactly 15000 whatever it was before.
            PlayerPrefs.SetInt("Coin", 15000);
        }

        // UpdateCoinText is called on every frame, not only after the coin writes in this class.
        UpdateCoinText();
        
        // Spins the car stand 20 degrees per second around Y, whatever the frame rate. At 60 fps
        // deltaTime is about 0.0167, so each frame adds about 0.33 degrees and a full turn takes
        // 18 seconds. X and Z are written back unchanged.
        carPosTransform.eulerAngles = new Vector3(carPosTransform.eulerAngles.x,
                                                   carPosTransform.eulerAngles.y + 20 * Time.deltaTime,
                                                   carPosTransform.eulerAngles.z);
    }
}
