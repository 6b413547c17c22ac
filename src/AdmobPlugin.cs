/*
 * Wraps Google Mobile Ads banner and interstitial ads behind static calls that share one
 * persistent GameObject carrying this component. Each static entry point runs Init on first use
 * and then forwards to the matching instance method. The banner's state is held in bannerView and
 * visibleInUnity. An interstitial is created once with its id and loaded at once, and Update shows
 * it when it has loaded and auto-show is on. When the ad is closed, InterAdClosed destroys it and
 * preloads a replacement with the stored id and auto-show off.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class AdmobPlugin : MonoBehaviour
{

    /// <summary>
    /// Set by Init; the static entry points check it so the host object is created only once.
    /// </summary>
    public static Boolean isInited = false;

    /// <summary>
    /// The component the static methods forward to; it is null until Init runs.
    /// </summary>
    public static AdmobPlugin instance;

    /// <summary>
    /// Side of the screen of the current banner, set by m_CreateBanner from the requested
    /// AdPosition; for example, TopRight gives Top.
    /// </summary>
    public AdPos _adPos;

    public enum AdPos {Top, Bottom};


    public InterstitialAd interstitial;
    public BannerView bannerView;

    /// <summary>
    /// Records whether the banner should be on screen; create, show, hide and destroy set it even
    /// when no banner exists.
    /// </summary>
    [HideInInspector]
    public bool visibleInUnity = false;

    /// <summary>
    /// While true, Update shows the interstitial as soon as it reports loaded; InterAdClosed clears
    /// it.
    /// </summary>
    [HideInInspector]
    public bool InterLoadAfterCreated = false;

    /// <summary>
    /// Set true when a close starts a new request, and back to false when a load succeeds.
    /// </summary>
    [HideInInspector]
    public bool requestNewInter = false;

    /// <summary>
    /// When true, m_ShowInterstitial also turns auto-show on; InterAdClosed resets it.
    /// </summary>
    [HideInInspector]
    public bool isInterLoaded = false;

    private int bannerX = 350;


    private int bannerY = 55;


    /// <summary>
    /// Interstitial unit id stored by m_CreateInterstitial, so InterAdClosed and m_ShowInterstitial
    /// can request a replacement ad.
    /// </summary>
    [HideInInspector]
    public string interId = string.Empty;

    void Start()
    {
    }


    /// <summary>
    /// Builds the host GameObject at the origin and publishes its component as instance; it must
    /// run before any instance method is reached through the static API.
    /// </summary>
    static void Init()
    {
        GameObject api = new GameObject("AdmobPlugin");

        api.transform.position = Vector3.zero;

        api.AddComponent<AdmobPlugin>();
        instance = api.GetComponent<AdmobPlugin>();		
		// Keeps the ad object and its event handlers alive when scenes change.
		DontDestroyOnLoad(AdmobPlugin.instance);
		AdmobPlugin.isInited = true;
    }

    public static void CreateBanner(AdPosition adPos, String bannerId, bool isLoadAfterCreated)
    {
        if (!isInited)
        {
            Init();
        }
        instance.m_CreateBanner(adPos, bannerId, isLoadAfterCreated);
    }

    public static void CreateInterstitial(string InterstitialId, bool isLoadAfterCreated)
    {
        if (!isInited)
        {
            Init();
        }
        instance.m_CreateInterstitial(InterstitialId, isLoadAfterCreated);
    }

    public static void ShowInterstitial()
    {
        if (!isInited)
        {
            Init();
        }
        instance.m_ShowInterstitial();
    }

    /// <summary>
    /// On first use this only creates the host object and returns, since no banner can exist yet.
    /// </summary>
    public static void HideBanner()
    {
        if (!isInited)
        {
            Init();
            return;
        }
        instance.m_HideBanner();
    }

    public static void ShowBanner()
    {
        if (!isInited)
        {
            Init();
            return;
        }
        instance.m_ShowBanner();
    }

    public static void DestroyBanner()
    {
        if (!isInited)
        {
            Init();
            return;
        }
        instance.m_DestroyBanner();
    }



    /// <summary>
    /// Replaces any existing banner, maps the position, and creates and loads a standard-size
    /// banner, hiding it at once unless isLoadAfterCreated.
    /// </summary>
    public void m_CreateBanner(AdPosition adPos, String bannerId, bool isLoadAfterCreated)
    {

        // Destroying the old view first leaves at most one banner alive.
        if (bannerView != null)
        {
            bannerView.Destroy();
        }

        // Any AdPosition not in the switch falls back to Bottom, and _adPos then keeps its
        // previous value.
        AdPosition selectedAdPos = AdPosition.Bottom;

        switch (adPos)
        {
            case AdPosition.Bottom:
                selectedAdPos = AdPosition.Bottom;
                _adPos = AdPos.Bottom;
                break;
            case AdPosition.BottomLeft:
                selectedAdPos = AdPosition.BottomLeft;
                _adPos = AdPos.Bottom;
                break;
            case AdPosition.BottomRight:
                selectedAdPos = AdPosition.BottomRight;
                _adPos = AdPos.Bottom;
                break;
            case AdPosition.Top:
                selectedAdPos = AdPosition.Top;
                _adPos = AdPos.Top;
                break;
            case AdPosition.TopLeft:
                selectedAdPos = AdPosition.TopLeft;
                _adPos = AdPos.Top;
                break;
            case AdPosition.TopRight:
                selectedAdPos = AdPosition.TopRight;
                _adPos = AdPos.Top;
                break;
        }

        bannerView = new BannerView(bannerId, AdSize.Banner, selectedAdPos);


        AdRequest request = new AdRequest.Builder().Build();

        bannerView.LoadAd(request);

        if (isLoadAfterCreated) { visibleInUnity = true; }
        else
        {
            bannerView.Hide();
            visibleInUnity = false;
        }

    }

    /// <summary>
    /// Clearing the reference turns later native Show and Hide calls into no-ops.
    /// </summary>
    public void m_DestroyBanner()
    {

        if (bannerView != null)
        {
            bannerView.Destroy();
            bannerView = null;
        }

        visibleInUnity = false;

    }

    public void m_HideBanner()
    {

        if (bannerView != null)
        {
            bannerView.Hide();
        }

        visibleInUnity = false;
    }

    public void m_ShowBanner()
    {


        if (bannerView != null)
        {
            bannerView.Show();
        }

        visibleInUnity = true;

    }



    /// <summary>
    /// With no current ad, this stores the id, creates and starts loading an interstitial, records
    /// auto-show and hooks the close and load events. If an ad already exists, the id is ignored;
    /// when isLoadAfterCreated is true it sets auto-show and adds another pair of handlers.
    /// </summary>
    public void m_CreateInterstitial(string InterId, bool isLoadAfterCreated)
    {
        if (interstitial == null)
        {
             
            interId = InterId;
            interstitial = new InterstitialAd(InterId);

            // Create an empty ad request.
            AdRequest request = new AdRequest.Builder().Build();

            // Load the interstitial with the request.
            interstitial.LoadAd(request);

            InterLoadAfterCreated = isLoadAfterCreated;

            // A close goes to InterAdClosed, which replaces this ad with a newly loading one.
            interstitial.OnAdClosed += (object sender, EventArgs e) =>
            {
                InterAdClosed();

            };

            interstitial.OnAdLoaded += (object sender, EventArgs e) =>
            {
                
                requestNewInter = false;

            };
        }
        else
        {

			if(isLoadAfterCreated)
			{
				InterLoadAfterCreated = isLoadAfterCreated;
				
				interstitial.OnAdClosed += (object sender, EventArgs e) =>
				{
					InterAdClosed();
	
				};
				
				interstitial.OnAdLoaded += (object sender, EventArgs e) =>
				{
					
					requestNewInter = false;
	
				}; 
			}
        }

    }

    /// <summary>
    /// Shows the ad if it has loaded, otherwise leaves it loading. With no ad, it creates one with
    /// the stored id and auto-show on, so Update shows it when ready.
    /// </summary>
    public void m_ShowInterstitial()
    {


        if (interstitial != null)
        {

            if (interstitial.IsLoaded())
            {

                interstitial.Show();

            }

            // Called when the ad is closed. The handler that m_CreateInterstitial added runs first
            // and replaces interstitial, so this one goes on only while the closed ad is still the
            // current one, and InterAdClosed runs once a close.
            interstitial.OnAdClosed += (object sender, EventArgs e) =>
            {
                if (sender == interstitial) InterAdClosed();


            };

            // Called when an ad request has successfully loaded
            interstitial.OnAdLoaded += (object sender, EventArgs e) =>
            {
                requestNewInter = false;

            };



        }
        else
        {
            // Uses the last id given; interId stays empty if CreateInterstitial was never called.
            m_CreateInterstitial(interId, true);
        }

        if (isInterLoaded)
        {
            InterLoadAfterCreated = true;
        }

    }

    void InterAdClosed()
    {
        Debug.Log("Reklam Kapandı");
        isInterLoaded = false;
        interstitial.Destroy();
        // Clearing the field before m_CreateInterstitial makes that call take its create branch.
        interstitial = null;
        InterLoadAfterCreated = false;
        requestNewInter = true;
        m_CreateInterstitial(interId, false);
    }


    /// <summary>
    /// Showing the ad does not clear InterLoadAfterCreated; the close handler does, so the ad is
    /// shown again each frame until it is closed.
    /// </summary>
    private void Update()
    {


        if ((interstitial != null) && (interstitial.IsLoaded()) && (InterLoadAfterCreated))
        {

            interstitial.Show();

        }

    }

    private void OnGUI()
    {


    }

    /// <summary>
    /// Fills a 1x1 texture with the colour and sets it as the box background of the current GUI
    /// skin; that change persists for later boxes.
    /// </summary>
    private void DrawQuad(Rect position, Color color)
    {
        Texture2D texture = new Texture2D(1, 1);
        texture.SetPixel(0, 0, color);
        texture.Apply();
        GUI.skin.box.normal.background = texture;

        GUI.Box(position, GUIContent.none);
    }


}
