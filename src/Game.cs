using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class Game : MonoBehaviour {

	//
	// START
	// Modify This Area !
	//
	private const string PROJECT_NAME = "Texass 777";
	private const string PROJECT_ID = "texas777";
	private const string PROJECT_VERSION = "1.0";
	private const string COMMON_FONT = "Fonts/Rambla-Bold";
	private const string NUMBER_FONT = "Fonts/Digital-7MonoA";
	private const string APPLE_ID = "YOUR_APPLE_ID";
	private const string APP_ID = "com.starlight.texas777";
	private const string CROSS_URL = "http://cross.zensavik.example/cross/?title=starlight."+ PROJECT_ID;
	private const string REVIEW_URL_IOS = "http://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id=" + APPLE_ID + "&pageNumber=0&sortOrdering=2&type=Purple+Software&mt=8";
	private const string REVIEW_URL_ANDROID = "market://details?id=" + APP_ID;
	private const string FACEBOOK_URL = "http://www.facebook.com/midalio";
	private const string DEVELOPER_URL_IOS = "itms-apps://itunes.com/apps/sample-games";
	private const string DEVELOPER_URL_ANDROID = "market://search?q=pub:Sample Games";

	private float S_WIDTH;    // device's width
	private float S_HEIGHT;   // device's height
	private float W_WIDTH;    // world's width
	private float W_HEIGHT;   // world's height

	private const int CREDITS = 300;
	private const int HOURLY_REWARD = 50;
	private const int DAILY_REWARD = 250;
	private const int AD_REWARD = 30;

	private const int MACHINE = 1;
	private const int REEL_SIZE = 3;
	private const int PAYLINES = 1;
	private const int MAXBET = 3;
	private const int MULTIPLE = 3;
	//
	// END
	//

	//
	// Sound
	//
	public AudioClip buttonSound;
	public AudioClip stopSound;
	public AudioClip winSound;
	public AudioClip loseSound;
	public AudioClip adjustSound;
	public AudioClip creditSound;
	public AudioClip[] reelSound;
	private AudioSource audioSource;
	private AudioSource reelSource;

	//
	// Object
	//
	private GameObject gameView;
	private GameObject freeView;
	private GameObject infoView;
	private GameObject bannerView;
	private bool isSound;
	private bool isNoAD;
	private bool isReview;
	private bool isSpinning;
	private bool isFreeView;
	private bool isRunLineEffect;

	private int spin_count;
	private int lucky_timer;

	private GameObject creditNumber_game;
	private GameObject creditNumber_free;
	private GameObject winNumber;
	private GameObject betNumber;
	private GameObject freeCredit;
	private GameObject payTable;
	private ArrayList[] paylineImages;

	//
	// FreeCredits
	//
	private System.DateTime hourly;
	private System.DateTime daily;
	private System.DateTime ad;
	private long ticks;
	private Text hourlyText;
	private Text dailyText;
	private Text adText;
	private Text hourlyGetText;
	private Text dailyGetText;
	private Text adWatchText;
	private bool isHourly;
	private bool isDaily;
	private bool isAdAvailable;
	private bool isAdTimed;

	private string bannerLink;
	private bool isBanner = false;
	
	//
	// Game
	//
	private int _credit;
	private int _bet;
	private int _win;
	private int[][] reel;
	private int[][] paylines;

	private int[][] reel_index;
	private int[][][] reel_item;
	private int[][] reel_adjust;
	private int[][] win_type;
	private int[][][] win_position;
	private int[] win_machine;
	private int[][] reel_status;
	private int[] machine_status;
	private List<int[]> identicals;

	//
	// MonetizationS
	//
	[SerializeField]
	private string iosGameId;
	[SerializeField]
	private string androidGameId;
	[SerializeField]
	private bool enableTestMode;
	
	[DllImport ("__Internal")]
	public static extern void _ShowAlertView(string title, string message, string buttonOKText);

	[DllImport ("__Internal")]
	public static extern void _ShowConfirmView(string title, string message, string buttonNoText, string buttonYesText);

	[DllImport ("__Internal")]
	private static extern void _InAppInit();

	[DllImport ("__Internal")]
	private static extern void _BuyItem(string strProductId);

	[DllImport ("__Internal")]
	private static extern void _RestoreCompletedTransactions();

	private string[] achievementID = new string[] {
		"YOUR_ACHIEVEMENT_ID_1", "YOUR_ACHIEVEMENT_ID_2", "YOUR_ACHIEVEMENT_ID_3", "YOUR_ACHIEVEMENT_ID_4",
		"YOUR_ACHIEVEMENT_ID_5", "YOUR_ACHIEVEMENT_ID_6", "YOUR_ACHIEVEMENT_ID_7", "YOUR_ACHIEVEMENT_ID_8",
		"YOUR_ACHIEVEMENT_ID_9", "YOUR_ACHIEVEMENT_ID_10", "YOUR_ACHIEVEMENT_ID_11"
	};

	//
	// Awake, Start, Update
	//
	void Awake() {
		Physics.gravity = new Vector3(0, 0, 0);

		S_WIDTH = Screen.width;
		S_HEIGHT = Screen.height;
		Camera.main.orthographicSize = 568f;
		
		W_WIDTH = 1136f * (S_WIDTH / S_HEIGHT);
		W_HEIGHT = 1136f;

		Application.targetFrameRate = 60;
		if(S_HEIGHT > 1000) Time.fixedDeltaTime = 0.005f;
		else Time.fixedDeltaTime = 0.005f;
		
		audioSource = (this.gameObject).AddComponent<AudioSource>();
		audioSource.playOnAwake = false;
		
		reelSource = (this.gameObject).AddComponent<AudioSource>();
		reelSource.playOnAwake = false;
		reelSource.volume = 1f;
		reelSource.loop = true;
		reelSource.clip = reelSound[0];

		//Google play service active
		GooglePlayGames.PlayGamesPlatform.Activate();
		Social.localUser.Authenticate(HandleAuthenticated); // reward board

		//Register TapjoyUnity callbacks
		TapjoyUnity.Tapjoy.OnConnectSuccess += HandleConnectSuccess;
		TapjoyUnity.Tapjoy.OnConnectFailure += HandleConnectFail;
		if(!TapjoyUnity.Tapjoy.IsConnected)
			TapjoyUnity.Tapjoy.Connect();
	}
	//Called when Tapjoy is successfully connected
	public void HandleConnectSuccess() {
		Debug.Log("Tapjoy connect successful.");
	}

	//Called when Tapjoy fails to connect
	public void HandleConnectFail() {
		Debug.Log ("Tapjoy connect fail.");
	}
	void Start () {
		isSound = bool.Parse( SecurityPlayerPrefs.GetString("isSound", true.ToString()) );
		isReview = bool.Parse( SecurityPlayerPrefs.GetString("isReview", false.ToString()) );
		isNoAD = false;

		hourly = System.DateTime.Parse( SecurityPlayerPrefs.GetString("hourly", System.DateTime.UtcNow.AddMinutes(10).ToString()) );
		daily = System.DateTime.Parse( SecurityPlayerPrefs.GetString("daily", System.DateTime.UtcNow.AddHours(1).ToString()) );
		ad = System.DateTime.Parse( SecurityPlayerPrefs.GetString("ad", System.DateTime.UtcNow.ToString()) );
		SecurityPlayerPrefs.SetString("hourly", hourly.ToString());
		SecurityPlayerPrefs.SetString("daily",  daily.ToString());
		SecurityPlayerPrefs.SetString("ad",  ad.ToString());

		spin_count = SecurityPlayerPrefs.GetInt("SpinCount", 0);
		_credit = SecurityPlayerPrefs.GetInt("Credit", CREDITS);
		_bet = SecurityPlayerPrefs.GetInt("Bet", MAXBET);
		_win = 0;
		lucky_timer = 0;
		isSpinning = false;

		reel = new int[REEL_SIZE][];
		reel[0] = new int[] {
			1,0,3,0,51,0,2,0,60,0,4,0,63,0,50,0,3,0,72,0,4,0
		};
		reel[1] = new int[] {
			1,0,4,0,71,0,50,0,2,0,62,0,4,0,70,0,3,0,53,0,2,0
		};
		reel[2] = new int[] {
			1,0,60,0,4,0,73,0,3,0,50,0,2,0,61,0,52,0,3,0,70,0
		};

		paylines = new int[PAYLINES][];
		paylines[0] = new int[] {1,1,1};

		reel_item = new int[MACHINE][][];

		reel_index = new int[MACHINE][];
		reel_status = new int[MACHINE][];
		reel_adjust = new int[MACHINE][];
		win_type = new int[MACHINE][];
		win_position = new int[MACHINE][][];
		win_machine = new int[MACHINE];
		machine_status = new int[MACHINE];

		for(int m=0; m<MACHINE; m++) {
			reel_item[m] = new int[REEL_SIZE][];

			string[] index = SecurityPlayerPrefs.GetString("Reel" + (m+1), "6|16|4").Split( new char[] { '|' });
			reel_index[m] = new int[REEL_SIZE];
			reel_index[m][0] = int.Parse(index[0]);
			reel_index[m][1] = int.Parse(index[1]);
			reel_index[m][2] = int.Parse(index[2]);

			reel_status[m] = new int[REEL_SIZE];
			reel_adjust[m] = new int[REEL_SIZE];
			win_type[m] = new int[PAYLINES];
			win_position[m] = new int[PAYLINES][];
		}

		identicals = new List<int[]>();

		gameView = GameObject.Find("GameView");
		freeView = GameObject.Find("FreeView");
		infoView = GameObject.Find("InfoView");
		bannerView = GameObject.Find("BannerView");

		paylineImages = new ArrayList[MACHINE];
		for(int i=0; i<MACHINE; i++){
			paylineImages[i] = new ArrayList();
		}

		initFreeView();
		initInfoView();
		initGameView();

		int count = SecurityPlayerPrefs.GetInt("OpenCount", 0);
		if(count > 0) {
			StartCoroutine( wwwBannerInfo() );	
#if UNITY_ANDROID
#else
            if (!UnityEngine.iOS.Device.RequestStoreReview() && spin_count > 50)
            {
                onReview();
            }
#endif
        }
            
        SecurityPlayerPrefs.SetInt("OpenCount", count+1);

		// Initialize Advertisement SDK.
		string gameId = null;
		#if UNITY_IOS
		gameId = iosGameId;
		#elif UNITY_ANDROID
		gameId = androidGameId;
		#elif UNITY_STANDALONE_OSX

		#else
		Debug.Log("Unsupported platform for Advertisements.");
		#endif
		if (string.IsNullOrEmpty (gameId)) {
			Debug.LogError ("Failed to initialize Unity Ads. Game ID is null or empty.");
		} else if (!Advertisement.isSupported) {
			Debug.LogWarning ("Unable to initialize Unity Ads. Platform not supported.");
		} else if (Advertisement.isInitialized) {
			Debug.Log ("Unity Ads is already initialized.");
		} else {
			Debug.Log (string.Format ("Initialize Unity Ads using Game ID {0} with Test Mode {1}.", gameId, (this.enableTestMode ? "enabled" : "disabled")));
			Advertisement.Initialize (gameId, this.enableTestMode);
		}
	}
	private void HandleAuthenticated(bool success) {
		Debug.Log("HandleAuthenticated: " + success);
	}
	private void HandleAchievement(bool success) {
		Debug.Log("AchievementReport: " + (success ? "Success" : "Fail"));
	}
	
	private void initFreeView() {
		GameObject background = new GameObject();
		background.AddComponent<Image> ().canvasRenderer.SetColor (new Color (0f, 0f, 0f, 0.5f));
		RectTransform rt = background.GetComponent<RectTransform> ();
		rt.offsetMin = new Vector2 (-0.5f * W_WIDTH, -0.5f * W_HEIGHT);
		rt.offsetMax = new Vector2 (0.5f * W_WIDTH, 0.5f * W_HEIGHT);
		background.transform.SetParent (freeView.transform, false);
		background.transform.localPosition = new Vector3 (0, 0, 0);

		GameObject popup = new GameObject();
		popup.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/popup_freecredits"));
		popup.GetComponent<Image>().type = Image.Type.Sliced;
		popup.GetComponent<RectTransform> ().offsetMax = new Vector2(270, 425);
		popup.GetComponent<RectTransform> ().offsetMin = new Vector2(-270, -425);
		popup.transform.SetParent(background.transform, false);
		popup.transform.localPosition = Vector3.zero;

		GameObject close = new GameObject();
		close.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/bt_close"));
		close.GetComponent<Image>().SetNativeSize();
		close.AddComponent<Button>().image = close.GetComponent<Image>();
		close.GetComponent<Button>().onClick.AddListener(() => { closeFreeCredits(); });
		close.transform.SetParent(background.transform, false);
		close.transform.localPosition = new Vector3(
			popup.GetComponent<RectTransform>().rect.size.x/2,
			popup.GetComponent<RectTransform>().rect.size.y/2 - 60, 0);

		GameObject credit = new GameObject();
		credit.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/number_bg"));
		credit.GetComponent<Image>().type = Image.Type.Sliced;
		credit.GetComponent<RectTransform>().offsetMax = new Vector2(126, 28);
		credit.GetComponent<RectTransform>().offsetMin = new Vector2(-126, -28);
		credit.transform.SetParent(popup.transform, false);
		credit.transform.localPosition = new Vector3(0, 250, 0);

		creditNumber_free = new GameObject();
		creditNumber_free.AddComponent<Text>().font = (Resources.Load(NUMBER_FONT) as Font);
		creditNumber_free.GetComponent<Text>().text = string.Empty;
		creditNumber_free.GetComponent<Text>().alignment = TextAnchor.MiddleRight;
		creditNumber_free.GetComponent<Text>().color = Color.red;
		creditNumber_free.GetComponent<Text>().fontSize = 45;
		creditNumber_free.AddComponent<Number>().SetNumber(_credit);
		creditNumber_free.GetComponent<Number>().SetAudio(audioSource, creditSound);
		creditNumber_free.AddComponent<Outline>().effectColor = new Color(150f/255f, 0, 0);
		creditNumber_free.GetComponent<RectTransform> ().offsetMax = new Vector2(105, 50);
		creditNumber_free.GetComponent<RectTransform> ().offsetMin = new Vector2(-105, -50);
		creditNumber_free.transform.SetParent(credit.transform, false);
		creditNumber_free.transform.localPosition = new Vector3(0, 5, 0);

		GameObject label = new GameObject();
		label.AddComponent<Text>().font = (Resources.Load(COMMON_FONT) as Font);
		label.GetComponent<Text>().text = "CURRENT CREDITS";
		label.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		label.GetComponent<Text>().fontSize = 25;
		label.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f);
		label.GetComponent<RectTransform> ().offsetMax = new Vector2(100, 50);
		label.GetComponent<RectTransform> ().offsetMin = new Vector2(-100, -50);
		label.transform.SetParent(credit.transform, false);
		label.transform.localPosition = new Vector3(0, 42, 0);

		label = new GameObject();
		label.AddComponent<Text>().font = (Resources.Load(COMMON_FONT) as Font);
		label.GetComponent<Text>().text = "Collect free 50 CREDITS every 4 hours!";
		label.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		label.GetComponent<Text>().fontSize = 30;
		label.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f);
		label.GetComponent<RectTransform> ().offsetMax = new Vector2(250, 50);
		label.GetComponent<RectTransform> ().offsetMin = new Vector2(-250, -50);
		label.transform.SetParent(popup.transform, false);
		label.transform.localPosition = new Vector3(0, 140, 0);
		
		GameObject hourlyObject = new GameObject("HourlyObject");
		hourlyObject.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/bt_blue"));
		hourlyObject.GetComponent<Image>().type = Image.Type.Sliced;
		hourlyObject.GetComponent<RectTransform>().offsetMax = new Vector2(158, 30);
		hourlyObject.GetComponent<RectTransform>().offsetMin = new Vector2(-158, -30);
		hourlyObject.AddComponent<Button>().image = hourlyObject.GetComponent<Image>();
		hourlyObject.GetComponent<Button>().onClick.AddListener(() => { getHourly(); });
		hourlyObject.transform.localPosition = new Vector3(0, 60, 0);
		hourlyObject.transform.SetParent(popup.transform, false);
		
		ticks = System.DateTime.UtcNow.Ticks;
		GameObject hourlyTextObject = new GameObject();
		hourlyText = hourlyTextObject.AddComponent<Text>();
		hourlyText.font = (Resources.Load(NUMBER_FONT) as Font);
		hourlyText.text = new System.TimeSpan(hourly.Ticks - ticks).ToString().Substring(0,8);
		hourlyText.alignment = TextAnchor.MiddleCenter;
		hourlyText.color = new Color(100f/255f, 90f/255f, 90f/255f);
		hourlyText.fontSize = 40;
		hourlyTextObject.AddComponent<Outline>().effectColor = new Color(100f/255f, 90f/255f, 90f/255f, 0.3f);
		hourlyTextObject.GetComponent<RectTransform>().offsetMax = new Vector2(200, 50);
		hourlyTextObject.GetComponent<RectTransform>().offsetMin = new Vector2(-200, -50);
		hourlyTextObject.transform.SetParent(hourlyObject.transform, false);
		hourlyTextObject.transform.localPosition = new Vector3(0, 5, 0); 
		
		GameObject hourlyGetTextObject = new GameObject();
		hourlyGetText = hourlyGetTextObject.AddComponent<Text>();
		hourlyGetText.font = (Resources.Load(COMMON_FONT) as Font);
		hourlyGetText.text = "Get 50 Credits";
		hourlyGetText.alignment = TextAnchor.MiddleCenter;
		hourlyGetText.color = Color.white;
		hourlyGetText.fontSize = 35;
		hourlyGetTextObject.AddComponent<Outline>().effectColor = Color.black;
		hourlyGetTextObject.GetComponent<RectTransform>().offsetMax = new Vector2(200, 50);
		hourlyGetTextObject.GetComponent<RectTransform>().offsetMin = new Vector2(-200, -50);
		hourlyGetTextObject.transform.SetParent(hourlyObject.transform, false);
		hourlyGetTextObject.transform.localPosition = new Vector3(0, 0, 0);
		
		if(hourly.Ticks < ticks) {
			isHourly = true;
			hourlyText.enabled = false;
			hourlyGetText.enabled = true;
		}
		else {
			isHourly = false;
			hourlyText.enabled = true;
			hourlyGetText.enabled = false;
			hourlyObject.GetComponent<Button>().interactable = false;
		}

		label = new GameObject();
		label.AddComponent<Text>().font = (Resources.Load(COMMON_FONT) as Font);
		label.GetComponent<Text>().text = "Collect free 250 CREDITS every day!";
		label.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		label.GetComponent<Text>().fontSize = 30;
		label.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f);
		label.GetComponent<RectTransform> ().offsetMax = new Vector2(250, 50);
		label.GetComponent<RectTransform> ().offsetMin = new Vector2(-250, -50);
		label.transform.SetParent(popup.transform, false);
		label.transform.localPosition = new Vector3(0, -40, 0);

		GameObject dailyObject = new GameObject("DailyObject");
		dailyObject.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/bt_blue"));
		dailyObject.GetComponent<Image>().type = Image.Type.Sliced;
		dailyObject.GetComponent<RectTransform>().offsetMax = new Vector2(158, 30);
		dailyObject.GetComponent<RectTransform>().offsetMin = new Vector2(-158, -30);
		dailyObject.AddComponent<Button>().image = dailyObject.GetComponent<Image>();
		dailyObject.GetComponent<Button>().onClick.AddListener(() => { getDaily(); });
		dailyObject.transform.localPosition = new Vector3(0, -120, 0);
		dailyObject.transform.SetParent(popup.transform, false);
		
		GameObject dailyTextObject = new GameObject();
		dailyText = dailyTextObject.AddComponent<Text>();
		dailyText.font = (Resources.Load(NUMBER_FONT) as Font);
		dailyText.text = new System.TimeSpan(daily.Ticks - ticks).ToString().Substring(0,8);
		dailyText.alignment = TextAnchor.MiddleCenter;
		dailyText.color = new Color(100f/255f, 90f/255f, 90f/255f);
		dailyText.fontSize = 40;
		dailyTextObject.AddComponent<Outline>().effectColor = new Color(100f/255f, 90f/255f, 90f/255f, 0.3f);
		dailyTextObject.GetComponent<RectTransform>().offsetMax = new Vector2(200, 50);
		dailyTextObject.GetComponent<RectTransform>().offsetMin = new Vector2(-200, -50);
		dailyTextObject.transform.SetParent(dailyObject.transform, false);
		dailyTextObject.transform.localPosition = new Vector3(0, 5, 0); 
		
		GameObject dailyGetTextObject = new GameObject();
		dailyGetText = dailyGetTextObject.AddComponent<Text>();
		dailyGetText.font = (Resources.Load(COMMON_FONT) as Font);
		dailyGetText.text = "Get 250 Credits";
		dailyGetText.alignment = TextAnchor.MiddleCenter;
		dailyGetText.color = Color.white;
		dailyGetText.fontSize = 35;
		dailyGetTextObject.AddComponent<Outline>().effectColor = Color.black;
		dailyGetTextObject.GetComponent<RectTransform>().offsetMax = new Vector2(200, 50);
		dailyGetTextObject.GetComponent<RectTransform>().offsetMin = new Vector2(-200, -50);
		dailyGetTextObject.transform.SetParent(dailyObject.transform, false);
		dailyGetTextObject.transform.localPosition = new Vector3(0, 0, 0);
		
		if(daily.Ticks < ticks) {
			isDaily = true;
			dailyText.enabled = false;
			dailyGetText.enabled = true;
		}
		else {
			isDaily = false;
			dailyText.enabled = true;
			dailyGetText.enabled = false;
			dailyObject.GetComponent<Button>().interactable = false;
		}
		
		label = new GameObject();
		label.AddComponent<Text>().font = (Resources.Load(COMMON_FONT) as Font);
		label.GetComponent<Text>().text = "Watch a Video ad\nand get free 30 CREDITS!";
		label.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		label.GetComponent<Text>().fontSize = 30;
		label.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f);
		label.GetComponent<RectTransform> ().offsetMax = new Vector2(200, 50);
		label.GetComponent<RectTransform> ().offsetMin = new Vector2(-200, -50);
		label.transform.SetParent(popup.transform, false);
		label.transform.localPosition = new Vector3(0, -230, 0);
		
		GameObject adObject = new GameObject("RewardAds");
		adObject.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/bt_green"));
		adObject.GetComponent<Image>().type = Image.Type.Sliced;
		adObject.GetComponent<RectTransform>().offsetMax = new Vector2(158, 30);
		adObject.GetComponent<RectTransform>().offsetMin = new Vector2(-158, -30);
		adObject.AddComponent<Button>().image = adObject.GetComponent<Image>();
		adObject.GetComponent<Button>().onClick.AddListener(() => { onRewardAds(); });
		adObject.transform.localPosition = new Vector3(0, -320, 0);
		adObject.transform.SetParent(popup.transform, false);
		
		GameObject adTextObject = new GameObject();
		adText = adTextObject.AddComponent<Text>();
		adText.font = (Resources.Load(COMMON_FONT) as Font);
		adText.text = "Next Ad in " + new System.TimeSpan(ad.Ticks - ticks).ToString().Substring(3,5);
		adText.alignment = TextAnchor.MiddleLeft;
		adText.color = new Color(100f/255f, 90f/255f, 90f/255f);
		adText.fontSize = 35;
		adTextObject.GetComponent<RectTransform>().offsetMax = new Vector2(130, 50);
		adTextObject.GetComponent<RectTransform>().offsetMin = new Vector2(-130, -50);
		adTextObject.transform.SetParent(adObject.transform, false);
		adTextObject.transform.localPosition = new Vector3(0, 5, 0); 
		
		GameObject adGetTextObject = new GameObject();
		adWatchText = adGetTextObject.AddComponent<Text>();
		adWatchText.font = (Resources.Load(COMMON_FONT) as Font);
		adWatchText.text = "WATCH AD & GET " + AD_REWARD;
		adWatchText.alignment = TextAnchor.MiddleCenter;
		adWatchText.color = Color.white;
		adWatchText.fontSize = 33;
		adGetTextObject.AddComponent<Outline>().effectColor = Color.black;
		adGetTextObject.GetComponent<RectTransform>().offsetMax = new Vector2(200, 50);
		adGetTextObject.GetComponent<RectTransform>().offsetMin = new Vector2(-200, -50);
		adGetTextObject.transform.SetParent(adObject.transform, false);
		adGetTextObject.transform.localPosition = new Vector3(0, 0, 0);
		
		if(ad.Ticks < ticks) {
			isAdTimed = true;
			adText.enabled = false;
			adWatchText.enabled = true;
			adObject.GetComponent<Button>().interactable = true;
		}
		else {
			isAdTimed = false;
			adText.enabled = true;
			adWatchText.enabled = false;
			adObject.GetComponent<Button>().interactable = false;
		}
		
		freeView.transform.localPosition = new Vector3(-W_WIDTH, 0);
		isFreeView = false;
	}
	private void initInfoView() {
		GameObject background = new GameObject();
		background.AddComponent<Image> ().canvasRenderer.SetColor (new Color (0f, 0f, 0f, 0.5f));
		RectTransform rt = background.GetComponent<RectTransform> ();
		rt.offsetMin = new Vector2 (-0.5f * W_WIDTH, -0.5f * W_HEIGHT);
		rt.offsetMax = new Vector2 (0.5f * W_WIDTH, 0.5f * W_HEIGHT);
		background.transform.SetParent (infoView.transform, false);
		background.transform.localPosition = new Vector3 (0, 0, 0);

		GameObject popup = new GameObject();
		popup.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/popup_empty"));
		popup.GetComponent<Image>().type = Image.Type.Sliced;
		popup.GetComponent<RectTransform> ().offsetMax = new Vector2(270, 370);
		popup.GetComponent<RectTransform> ().offsetMin = new Vector2(-270, -370);
		popup.transform.SetParent(background.transform, false);
		popup.transform.localPosition = Vector3.zero;

		GameObject close = new GameObject();
		close.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/bt_close"));
		close.GetComponent<Image>().SetNativeSize();
		close.AddComponent<Button>().image = close.GetComponent<Image>();
		close.GetComponent<Button>().onClick.AddListener(() => { closeSetting(); });
		close.transform.SetParent(background.transform, false);
		close.transform.localPosition = new Vector3(
			popup.GetComponent<RectTransform>().rect.size.x/2,
			popup.GetComponent<RectTransform>().rect.size.y/2, 0);
		
		GameObject label = new GameObject();
		label.AddComponent<Text>().font = (Resources.Load(COMMON_FONT) as Font);
		label.GetComponent<Text>().text = "Check your Achievements!";
		label.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		label.GetComponent<Text>().fontSize = 30;
		label.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f);
		label.GetComponent<RectTransform> ().offsetMax = new Vector2(250, 50);
		label.GetComponent<RectTransform> ().offsetMin = new Vector2(-250, -50);
		label.transform.SetParent(popup.transform, false);
		label.transform.localPosition = new Vector3(0, 275, 0);

		GameObject nextButton = new GameObject();
		nextButton.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/bt_blue"));
		nextButton.GetComponent<Image>().type = Image.Type.Sliced;
		nextButton.GetComponent<RectTransform>().offsetMax = new Vector2(158, 30);
		nextButton.GetComponent<RectTransform>().offsetMin = new Vector2(-158, -30);
		nextButton.AddComponent<Button>().image = nextButton.GetComponent<Image>();
		nextButton.GetComponent<Button>().onClick.AddListener(() => { onAchievement(); });
		nextButton.transform.localPosition = new Vector3(0, 210, 0);
		nextButton.transform.SetParent(popup.transform, false);
		
		GameObject moreText = new GameObject();
		moreText.AddComponent<Text>().font = (Resources.Load(COMMON_FONT) as Font);
		moreText.GetComponent<Text>().text = "Achievements";
		moreText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		moreText.GetComponent<Text>().color = Color.white;
		moreText.GetComponent<Text>().fontSize = 35;
		moreText.AddComponent<Outline>().effectColor = Color.black;
		moreText.GetComponent<RectTransform>().offsetMax = new Vector2(200, 50);
		moreText.GetComponent<RectTransform>().offsetMin = new Vector2(-200, -50);
		moreText.transform.SetParent(nextButton.transform, false);
		moreText.transform.localPosition = new Vector3(0, 0, 0);

		label = new GameObject();
		label.AddComponent<Text>().font = (Resources.Load(COMMON_FONT) as Font);
		label.GetComponent<Text>().text = "Check your Total Wins and Rank!";
		label.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		label.GetComponent<Text>().fontSize = 30;
		label.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f);
		label.GetComponent<RectTransform> ().offsetMax = new Vector2(250, 50);
		label.GetComponent<RectTransform> ().offsetMin = new Vector2(-250, -50);
		label.transform.SetParent(popup.transform, false);
		label.transform.localPosition = new Vector3(0, 115, 0);

		GameObject moreObject = new GameObject();
		moreObject.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/bt_blue"));
		moreObject.GetComponent<Image>().type = Image.Type.Sliced;
		moreObject.GetComponent<RectTransform>().offsetMax = new Vector2(158, 30);
		moreObject.GetComponent<RectTransform>().offsetMin = new Vector2(-158, -30);
		moreObject.AddComponent<Button>().image = moreObject.GetComponent<Image>();
		moreObject.GetComponent<Button>().onClick.AddListener(() => { onLeaderBoard(); });
		moreObject.transform.localPosition = new Vector3(0, 50, 0);
		moreObject.transform.SetParent(popup.transform, false);
		
		moreText = new GameObject();
		moreText.AddComponent<Text>().font = (Resources.Load(COMMON_FONT) as Font);
		moreText.GetComponent<Text>().text = "Leaderboard";
		moreText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		moreText.GetComponent<Text>().color = Color.white;
		moreText.GetComponent<Text>().fontSize = 35;
		moreText.AddComponent<Outline>().effectColor = Color.black;
		moreText.GetComponent<RectTransform>().offsetMax = new Vector2(200, 50);
		moreText.GetComponent<RectTransform>().offsetMin = new Vector2(-200, -50);
		moreText.transform.SetParent(moreObject.transform, false);
		moreText.transform.localPosition = new Vector3(0, 0, 0);

		moreText = new GameObject();
		moreText.AddComponent<Text>().font = (Resources.Load(COMMON_FONT) as Font);
		moreText.GetComponent<Text>().text = "Are you enjoying 'Texass 777'? Please rate and review 'Texass 777'!";
		moreText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		moreText.GetComponent<Text>().fontSize = 30;
		moreText.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f);
		moreText.GetComponent<RectTransform>().offsetMax = new Vector2(250, 100);
		moreText.GetComponent<RectTransform>().offsetMin = new Vector2(-250, -100);
		moreText.transform.SetParent(popup.transform, false);
		moreText.transform.localPosition = new Vector3(0, -80, 0);
		
		for(int i=0; i<5; i++)
		{
			GameObject star = new GameObject();
			star.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/star"));
			star.GetComponent<Image>().SetNativeSize ();
			star.transform.localPosition = new Vector3((2-i)*50, -160, 0); 
			star.transform.SetParent(popup.transform, false);
		}

		//rates
		GameObject onrating = new GameObject();
		onrating.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/bt_green"));
		onrating.GetComponent<Image>().type = Image.Type.Sliced;
		onrating.GetComponent<RectTransform>().offsetMax = new Vector2(158, 30);
		onrating.GetComponent<RectTransform>().offsetMin = new Vector2(-158, -30);
		onrating.AddComponent<Button>().image = onrating.GetComponent<Image>();
		onrating.GetComponent<Button>().onClick.AddListener(() => { onReview(); });
		onrating.transform.localPosition = new Vector3(0, -230, 0);
		onrating.transform.SetParent(popup.transform, false);
		
		GameObject ratingtext = new GameObject();
		ratingtext.AddComponent<Text>().font = (Resources.Load(COMMON_FONT) as Font);
		ratingtext.GetComponent<Text>().text = "Write Review";
		ratingtext.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		ratingtext.GetComponent<Text>().color = Color.white;
		ratingtext.GetComponent<Text>().fontSize = 35;
		ratingtext.AddComponent<Outline>().effectColor = Color.black;
		ratingtext.GetComponent<RectTransform>().offsetMax = new Vector2(200, 50);
		ratingtext.GetComponent<RectTransform>().offsetMin = new Vector2(-200, -50);
		ratingtext.transform.SetParent(onrating.transform, false);
		ratingtext.transform.localPosition = new Vector3(0, 0, 0);
		
		infoView.transform.localPosition = new Vector3(W_WIDTH, 0);
	}
	private void initGameView() {
		//
		// Common
		//
		GameObject background = new GameObject();
		background.AddComponent<Image> ().canvasRenderer.SetColor (new Color (0f, 0f, 0f, 0f));
		RectTransform rt = background.GetComponent<RectTransform> ();
		rt.offsetMin = new Vector2 (-0.5f * W_WIDTH, -0.5f * W_HEIGHT);
		rt.offsetMax = new Vector2 (0.5f * W_WIDTH, 0.5f * W_HEIGHT);
		background.transform.SetParent (gameView.transform, false);
		background.transform.localPosition = new Vector3 (0, 0, 0);

		GameObject bg = new GameObject();
		bg.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/bg"));
		bg.GetComponent<Image>().SetNativeSize();
		bg.transform.SetParent(background.transform, false);
		bg.transform.localPosition = new Vector3(0, 0, 0);
		
		GameObject optionObject = new GameObject();
		Button optionButton = optionObject.AddComponent<Button>();
		Image optionImage = optionObject.AddComponent<Image>();
		optionImage.sprite = (Resources.Load<Sprite>("Images/bt_setting"));
		optionImage.SetNativeSize();
		optionButton.image = optionImage;
		optionObject.transform.localPosition = new Vector3(W_WIDTH/2 - 35, W_HEIGHT/2 - 35, 0);
		optionObject.transform.SetParent(bg.transform, false);
		optionButton.onClick.AddListener(() => { onSetting(); });

		//
		// Reel
		//
		for(int c=0; c<MACHINE; c++){
			for(int i=0; i<REEL_SIZE; i++){
				GameObject reelBG = new GameObject("Panel");
				reelBG.AddComponent<RectMask2D>();
				reelBG.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/reel"));
				reelBG.GetComponent<Image>().type = Image.Type.Sliced;
				reelBG.GetComponent<RectTransform> ().offsetMax = new Vector2 (85, 140);
				reelBG.GetComponent<RectTransform> ().offsetMin = new Vector2 (-85, -140);
				reelBG.transform.SetParent(bg.transform, false);
				reelBG.transform.localPosition = new Vector3((i-1) * 195, -100, 0);
				
				GameObject reelObject = new GameObject("Reel_"+c+"_"+i);
				reelObject.AddComponent<Reel>().initReel(c, i, reel[i], reel_index[c][i]);
				reelObject.AddComponent<RectTransform> ().offsetMax = new Vector2 (100, 100);
				reelObject.GetComponent<RectTransform> ().offsetMin = new Vector2 (-100, -100);
				reelObject.transform.SetParent(reelBG.transform, false);
				reelObject.transform.localPosition = new Vector3(0, 0, 0);

				GameObject reelFrame = new GameObject("ReelFrame_"+c+"_"+i);
				reelFrame.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/reel_cover"));
				reelFrame.GetComponent<Image>().type = Image.Type.Sliced;
				reelFrame.GetComponent<RectTransform> ().offsetMax = new Vector2 (97, 140);
				reelFrame.GetComponent<RectTransform> ().offsetMin = new Vector2 (-97, -140);
				reelFrame.transform.SetParent(bg.transform, false);
				reelFrame.transform.localPosition = new Vector3((i-1) * 195, -100+(260 * c), 0);
			}
			
			for(int i=0; i<REEL_SIZE; i++){
				GameObject reelEffect = new GameObject("ReelEffect_"+c+"_"+i);
				reelEffect.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/reel_effect"));
				reelEffect.GetComponent<Image>().type = Image.Type.Sliced;
				reelEffect.GetComponent<Image>().color = new Color (1f, 1f, 1f, 0f);
				reelEffect.GetComponent<RectTransform> ().offsetMax = new Vector2 (125, 170);
				reelEffect.GetComponent<RectTransform> ().offsetMin = new Vector2 (-125, -170);
				reelEffect.AddComponent<Effect>();
				reelEffect.transform.SetParent(bg.transform, false);
				reelEffect.transform.localPosition = new Vector3((i-1) * 195, -100+(260 * c), 0);
			}
			
			//Highlight payline image
			paylineImages[c].Clear();
			for(int i=0; i<PAYLINES; i++){
				GameObject payline = new GameObject();
				payline.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/line_" + i);
				payline.GetComponent<Image>().SetNativeSize();
				payline.transform.SetParent(bg.transform, false);
				payline.transform.localPosition = new Vector3(0, -100, 0);
				payline.transform.localScale = Vector3.one * 1.2f;
				paylineImages[c].Add(payline);
			}
		}

		//
		// Number
		//
		{
			GameObject BG = new GameObject();
			BG.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/number_bg"));
			BG.GetComponent<Image>().type = Image.Type.Sliced;
			BG.GetComponent<RectTransform>().offsetMax = new Vector2(32, 28);
			BG.GetComponent<RectTransform>().offsetMin = new Vector2(-32, -28);
			BG.transform.SetParent(bg.transform, false);
			BG.transform.localPosition = new Vector3(215, -305, 0);

			GameObject number = new GameObject();
			number.AddComponent<Text>().font = (Resources.Load(NUMBER_FONT) as Font);
			number.GetComponent<Text>().text = "8";
			number.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
			number.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f, 0.5f);
			number.GetComponent<Text>().fontSize = 45;
			number.GetComponent<RectTransform> ().offsetMax = new Vector2(20, 50);
			number.GetComponent<RectTransform> ().offsetMin = new Vector2(-20, -50);
			number.transform.SetParent(BG.transform, false);
			number.transform.localPosition = new Vector3(0, 5, 0);

			betNumber = new GameObject();
			betNumber.AddComponent<Text>().font = (Resources.Load(NUMBER_FONT) as Font);
			betNumber.GetComponent<Text>().text = string.Empty + _bet;
			betNumber.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
			betNumber.GetComponent<Text>().color = Color.red;
			betNumber.GetComponent<Text>().fontSize = 45;
			betNumber.AddComponent<Outline>().effectColor = new Color(150f/255f, 0, 0);
			betNumber.GetComponent<RectTransform> ().offsetMax = new Vector2(20, 50);
			betNumber.GetComponent<RectTransform> ().offsetMin = new Vector2(-20, -50);
			betNumber.transform.SetParent(BG.transform, false);
			betNumber.transform.localPosition = new Vector3(0, 5, 0);

			GameObject label = new GameObject();
			label.AddComponent<Text>().font = (Resources.Load(COMMON_FONT) as Font);
			label.GetComponent<Text>().text = "BET";
			label.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
			label.GetComponent<Text>().fontSize = 25;
			label.GetComponent<RectTransform> ().offsetMax = new Vector2(100,50);
			label.GetComponent<RectTransform> ().offsetMin = new Vector2(-100,-50);
			label.transform.SetParent(BG.transform, false);
			label.transform.localPosition = new Vector3(0, 40, 0);

			BG = new GameObject();
			BG.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/number_bg"));
			BG.GetComponent<Image>().type = Image.Type.Sliced;
			BG.GetComponent<RectTransform>().offsetMax = new Vector2(75, 28);
			BG.GetComponent<RectTransform>().offsetMin = new Vector2(-75, -28);
			BG.transform.SetParent(bg.transform, false);
			BG.transform.localPosition = new Vector3(80, -305, 0);

			number = new GameObject();
			number.AddComponent<Text>().font = (Resources.Load(NUMBER_FONT) as Font);
			number.GetComponent<Text>().text = "88,888";
			number.GetComponent<Text>().alignment = TextAnchor.MiddleRight;
			number.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f, 0.5f);
			number.GetComponent<Text>().fontSize = 45;
			number.GetComponent<RectTransform> ().offsetMax = new Vector2(60, 50);
			number.GetComponent<RectTransform> ().offsetMin = new Vector2(-60, -50);
			number.transform.SetParent(BG.transform, false);
			number.transform.localPosition = new Vector3(0, 5, 0);

			winNumber = new GameObject();
			winNumber.AddComponent<Text>().font = (Resources.Load(NUMBER_FONT) as Font);
			winNumber.GetComponent<Text>().text = string.Format("{0:#,###0}", _win);
			winNumber.GetComponent<Text>().alignment = TextAnchor.MiddleRight;
			winNumber.GetComponent<Text>().color = Color.red;
			winNumber.GetComponent<Text>().fontSize = 45;
			winNumber.AddComponent<Outline>().effectColor = new Color(150f/255f, 0, 0);
			winNumber.GetComponent<RectTransform> ().offsetMax = new Vector2(60, 50);
			winNumber.GetComponent<RectTransform> ().offsetMin = new Vector2(-60, -50);
			winNumber.transform.SetParent(BG.transform, false);
			winNumber.transform.localPosition = new Vector3(0, 5, 0);

			label = new GameObject();
			label.AddComponent<Text>().font = (Resources.Load(COMMON_FONT) as Font);
			label.GetComponent<Text>().text = "WINNINGS";
			label.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
			label.GetComponent<Text>().fontSize = 25;
			label.GetComponent<RectTransform> ().offsetMax = new Vector2(100,50);
			label.GetComponent<RectTransform> ().offsetMin = new Vector2(-100,-50);
			label.transform.SetParent(BG.transform, false);
			label.transform.localPosition = new Vector3(0, 40, 0);
		
			BG = new GameObject();
			BG.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/number_bg"));
			BG.GetComponent<Image>().type = Image.Type.Sliced;
			BG.GetComponent<RectTransform>().offsetMax = new Vector2(126, 28);
			BG.GetComponent<RectTransform>().offsetMin = new Vector2(-126, -28);
			BG.transform.SetParent(bg.transform, false);
			BG.transform.localPosition = new Vector3(-150, -305, 0);

			number = new GameObject();
			number.AddComponent<Text>().font = (Resources.Load(NUMBER_FONT) as Font);
			number.GetComponent<Text>().text = "888,888,888";
			number.GetComponent<Text>().alignment = TextAnchor.MiddleRight;
			number.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f, 0.5f);
			number.GetComponent<Text>().fontSize = 45;
			number.GetComponent<RectTransform> ().offsetMax = new Vector2(105, 50);
			number.GetComponent<RectTransform> ().offsetMin = new Vector2(-105, -50);
			number.transform.SetParent(BG.transform, false);
			number.transform.localPosition = new Vector3(0, 5, 0);

			creditNumber_game = new GameObject();
			creditNumber_game.AddComponent<Text>().font = (Resources.Load(NUMBER_FONT) as Font);
			creditNumber_game.GetComponent<Text>().text = string.Empty;
			creditNumber_game.GetComponent<Text>().alignment = TextAnchor.MiddleRight;
			creditNumber_game.GetComponent<Text>().color = Color.red;
			creditNumber_game.GetComponent<Text>().fontSize = 45;
			creditNumber_game.AddComponent<Number>().SetNumber(_credit);
			creditNumber_game.GetComponent<Number>().SetAudio(audioSource, creditSound);
			creditNumber_game.AddComponent<Outline>().effectColor = new Color(150f/255f, 0, 0);
			creditNumber_game.GetComponent<RectTransform> ().offsetMax = new Vector2(105, 50);
			creditNumber_game.GetComponent<RectTransform> ().offsetMin = new Vector2(-105, -50);
			creditNumber_game.transform.SetParent(BG.transform, false);
			creditNumber_game.transform.localPosition = new Vector3(0, 5, 0);

			label = new GameObject();
			label.AddComponent<Text>().font = (Resources.Load(COMMON_FONT) as Font);
			label.GetComponent<Text>().text = "CREDITS";
			label.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
			label.GetComponent<Text>().fontSize = 25;
			label.GetComponent<RectTransform> ().offsetMax = new Vector2(100,50);
			label.GetComponent<RectTransform> ().offsetMin = new Vector2(-100,-50);
			label.transform.SetParent(BG.transform, false);
			label.transform.localPosition = new Vector3(0, 40, 0);
		}

		//
		// BUTTON
		//
		{
			GameObject spinObject = new GameObject();
			Button spinButton = spinObject.AddComponent<Button>();
			Image spinImage = spinObject.AddComponent<Image>();
			spinImage.sprite = (Resources.Load<Sprite>("Images/bt_spin"));
			spinImage.SetNativeSize();
			spinButton.image = spinImage;
			spinButton.transition = Selectable.Transition.SpriteSwap;
			
			SpriteState st = new SpriteState();
			st.pressedSprite = Resources.Load<Sprite>("Images/bt_spin_on");
			spinButton.spriteState = st;
			
			spinObject.transform.localPosition = new Vector3(220, -400, 0);
			spinObject.transform.SetParent(bg.transform, false);
			spinButton.onClick.AddListener(() => { startSpin(); });
			
			GameObject maxObject = new GameObject();
			Button maxButton = maxObject.AddComponent<Button>();
			Image maxImage = maxObject.AddComponent<Image>();
			maxImage.sprite = (Resources.Load<Sprite>("Images/bt_betmax"));
			maxImage.SetNativeSize();
			maxButton.image = maxImage;
			maxButton.transition = Selectable.Transition.SpriteSwap;
			
			st = new SpriteState();
			st.pressedSprite = Resources.Load<Sprite>("Images/bt_betmax_on");
			maxButton.spriteState = st;
			
			maxObject.transform.localPosition = new Vector3(100, -400, 0);
			maxObject.transform.SetParent(bg.transform, false);
			maxButton.onClick.AddListener(() => { onMaxBet(); });
			
			GameObject betObject = new GameObject();
			Button betButton = betObject.AddComponent<Button>();
			Image betImage = betObject.AddComponent<Image>();
			betImage.sprite = (Resources.Load<Sprite>("Images/bt_betone"));
			betImage.SetNativeSize();
			betButton.image = betImage;
			betButton.transition = Selectable.Transition.SpriteSwap;
			
			st = new SpriteState();
			st.pressedSprite = Resources.Load<Sprite>("Images/bt_betone_on");
			betButton.spriteState = st;
			
			betObject.transform.localPosition = new Vector3(-10, -400, 0);
			betObject.transform.SetParent(bg.transform, false);
			betButton.onClick.AddListener(() => { onBetOne(); });
			
			GameObject leadObject = new GameObject();
			Button leadButton = leadObject.AddComponent<Button>();
			Image leadImage = leadObject.AddComponent<Image>();
			leadImage.sprite = (Resources.Load<Sprite>("Images/bt_leader"));
			leadImage.SetNativeSize();
			leadButton.image = leadImage;
			leadButton.transition = Selectable.Transition.SpriteSwap;
			
			st = new SpriteState();
			st.pressedSprite = Resources.Load<Sprite>("Images/bt_leader_on");
			leadButton.spriteState = st;
			
			leadObject.transform.localPosition = new Vector3(-120, -400, 0);
			leadObject.transform.SetParent(bg.transform, false);
			leadButton.onClick.AddListener(() => { onSetting(); });

			freeCredit = new GameObject();
			Button freeButton = freeCredit.AddComponent<Button>();
			Image freeImage = freeCredit.AddComponent<Image>();
			freeImage.sprite = (Resources.Load<Sprite>("Images/bt_free"));
			freeImage.SetNativeSize();
			freeButton.image = freeImage;
			freeButton.transition = Selectable.Transition.SpriteSwap;
			
			st = new SpriteState();
			st.pressedSprite = Resources.Load<Sprite>("Images/bt_free_on");
			freeButton.spriteState = st;
			
			freeCredit.transform.localPosition = new Vector3(-230, -400, 0);
			freeCredit.transform.SetParent(bg.transform, false);
			freeButton.onClick.AddListener(() => { onFreeCredits(); });
			freeCredit.AddComponent<Blink>();
			freeCredit.GetComponent<Blink>().startBlink("Images/bt_free_fire");
		}
	}
	
	//
	//
	//
	private void startSpin() {
		if(isSpinning) return;
		
		playSound(buttonSound, 1f, 0f);

		if(_credit < _bet || _credit <= 0) {
			if(!isFreeView) onFreeCredits();
			return;
		}
		
		isSpinning = true;
		_credit -= _bet;
		_win = 0;
		spin_count = SecurityPlayerPrefs.GetInt("SpinCount", 0);
		
		identicals.Clear();

		creditNumber_game.GetComponent<Number>().SetNumber(_credit);
		winNumber.GetComponent<Text>().text = string.Format("{0:#,###0}", _win);

		//
		// rig the game
		//
		if(lucky_timer <= 0) {
			//start
			if(
				spin_count == 0
				|| _credit < _bet * 10
				|| (_credit < 1000 && spin_count < 50 && Random.Range(0,100) < 20)
				|| (_credit < 1000 && Random.Range(0,1000) < 5)
				|| (_credit >= 1000 && _credit < 5000 && Random.Range(0,1000) < 4)
				|| (_credit >= 5000 && Random.Range(0,1000) < 3)
				) {
				lucky_timer = Random.Range(7,15);
			}
		}
		int random_adjust = 30;
		if(lucky_timer > 0) {
			random_adjust += 50;
			lucky_timer--;
		}
		
		for(int i=0; i<MACHINE; i++) {
			reel_index[i][0] = Random.Range(0, reel[0].Length);
			reel_index[i][1] = Random.Range(0, reel[1].Length);
			reel_index[i][2]  = Random.Range(0, reel[2].Length);
			
			for(int j=0; j<REEL_SIZE; j++) GetItem(i, j);
			GetWin(i);

			if(win_machine[i] > _bet * 10 && random_adjust < 50 && Random.Range(0,100) < 100 - random_adjust) {
				int k = Random.Range(0,REEL_SIZE);
				Debug.Log("Change "+(k+1)+ "th reel" );
				int winning_symbol = reel_item[i][k][1 - reel_adjust[i][k]];
				if(winning_symbol > 10  && winning_symbol % 10 == 3 ) {
					reel_index[i][k] += (reel_adjust[i][k] == 0) ? MULTIPLE -1 : reel_adjust[i][k];
				}
				else if(winning_symbol > 10 && winning_symbol % 10 > 0) {
					reel_index[i][k] += (reel_adjust[i][k] == 0) ? winning_symbol % 10 : -2 * reel_adjust[i][k];
				}
				else {
					reel_index[i][k] += -1;
				}
				reel_index[i][k] = (reel_index[i][k] + reel[k].Length) % reel[k].Length;
				GetItem(i,k);
				GetWin(i);
			}
		}
		
		_win = 0;
		for(int i=0; i<MACHINE; i++){
			_win += win_machine[i];
		}
		
		spinReels();
	}
	
	private void GetItem(int machine, int i) {
		int prev = (reel_index[machine][i] - 1 + reel[i].Length) % reel[i].Length;
		int next = (reel_index[machine][i] + 1) % reel[i].Length;

		int index = reel_index[machine][i];
		reel_item[machine][i] = new int[REEL_SIZE];
		reel_item[machine][i][0] = reel[i][prev];
		reel_item[machine][i][1] = reel[i][index];
		reel_item[machine][i][2] = reel[i][next];

		if(reel[i][prev] > 10 && (reel[i][prev] % 10 == 2 || reel[i][prev] % 10 == 3)) reel_adjust[machine][i] = 1;
		else if(reel[i][next] > 10 && (reel[i][next] % 10 == 1 || reel[i][next] % 10 == 3)) reel_adjust[machine][i] = -1;
		else reel_adjust[machine][i] = 0;
	}
	
	private void GetWin(int machine) {
		
		win_position[machine] = new int[PAYLINES][];
		win_type[machine] = new int[PAYLINES];
		win_machine[machine] = 0;
		
		for (int i = 0; i<PAYLINES; i++) {
			int[] position = new int[] { -1, -1, -1 };
			
			int type = 100;
			int prize = 0;
			
			int[] symbol = new int[] {
				reel_item[machine][0][paylines[i][0]-reel_adjust[machine][0]],
				reel_item[machine][1][paylines[i][1]-reel_adjust[machine][1]],
				reel_item[machine][2][paylines[i][2]-reel_adjust[machine][2]] };
			
			if (symbol[0] == 1 && symbol[1] == 1 && symbol[2] == 1 ) {
				prize = (_bet == MAXBET) ? 10000 : 2000 * _bet;
				type = 1;
				position = new int[] {1,1,1};
			}
			else if ((symbol[0] == 2 || symbol[0] == 1) && (symbol[1] == 3 || symbol[1] == 1) && (symbol[2] == 4 || symbol[2] == 1)) {
				prize = (_bet == MAXBET) ? 1199 : 400 * _bet;
				type = 2;
				position = new int[] {1,1,1};
			}
			else if ((symbol[0] == 2 || symbol[0] == 1)  && (symbol[1] == 2 || symbol[1] == 1) && (symbol[2] == 2 || symbol[2] == 1)) {
				prize = 200 * _bet;
				type = 3;
				position = new int[] {1,1,1};
			}
			else if ((symbol[0] == 3 || symbol[0] == 1) && (symbol[1] == 3 || symbol[1] == 1) && (symbol[2] == 3 || symbol[2] == 1)) {
				prize = 150 * _bet;
				type = 4;
				position = new int[] {1,1,1};
			}
			else if ((symbol[0] == 4 || symbol[0] == 1) && (symbol[1] == 4 || symbol[1] == 1) && (symbol[2] == 4 || symbol[2] == 1)) {
				prize = 100 * _bet;
				type = 5;
				position = new int[] {1,1,1};
			}
			else if ((symbol[0] == 2 || symbol[0] == 3 || symbol[0] == 4 || symbol[0] == 1) &&  (symbol[1] == 2 || symbol[1] == 3 || symbol[1] == 4 || symbol[1] == 1)
			         &&  (symbol[2] == 2 || symbol[2] == 3 || symbol[2] == 4 || symbol[2] == 1)) {
				prize = 50 * _bet;
				type = 6;
				position = new int[] {1,1,1};
			}
			else if ((symbol[0] / 10 == 7 || symbol[0] == 1) && (symbol[1] / 10 == 6 || symbol[1] == 1) && (symbol[2] / 10 == 5 || symbol[2] == 1)) {
				prize = 50 * _bet;
				type = 7;
				position = new int[] {1,1,1};
			}
			else if ((symbol[0] / 10 == 5 || symbol[0] == 1) && (symbol[1] / 10 == 5 || symbol[1] == 1) && (symbol[2] / 10 == 5 || symbol[2] == 1)) {
				prize = 40 * _bet;
				type = 8;
				position = new int[] {1,1,1};
			}
			else if ((symbol[0] / 10 == 6 || symbol[0] == 1) && (symbol[1] / 10 == 6 || symbol[1] == 1) && (symbol[2] / 10 == 6 || symbol[2] == 1)) {
				prize = 25 * _bet;
				type = 9;
				position = new int[] {1,1,1};
			}
			else if ((symbol[0] == 2 || symbol[0] / 10 == 7 || symbol[0] == 1) && (symbol[1] == 3 || symbol[1] / 10 == 6 || symbol[1] == 1) && (symbol[2] == 4 || symbol[2] / 10 == 5 || symbol[2] == 1)) {
				prize = 20 * _bet;
				type = 10;
				position = new int[] {1,1,1};
			}
			else if ((symbol[0] / 10 == 7 || symbol[0] == 1) && (symbol[1] / 10 == 7 || symbol[1] == 1) && (symbol[2] / 10 == 7 || symbol[2] == 1)) {
				prize = 10 * _bet;
				type = 11;
				position = new int[] {1,1,1};
			}
			else if ((symbol[0] / 10 == 5 || symbol[0] / 10 == 6 || symbol[0] / 10 == 7 || symbol[0] == 1)
			         && (symbol[1] / 10 == 5 || symbol[1] / 10 == 6 || symbol[1] / 10 == 7 || symbol[1] == 1)
			         && (symbol[2] / 10 == 5 || symbol[2] / 10 == 6 || symbol[2] / 10 == 7 || symbol[2] == 1)) {	
				prize = 5 * _bet;
				type = 12;
				position = new int[] {1,1,1};
			}
			else if ((symbol[0] == 2 || symbol[0] / 10 == 7 || symbol[0] == 1) && (symbol[1] == 2 || symbol[1] / 10 == 7 || symbol[1] == 1) && (symbol[2] == 2 || symbol[2] / 10 == 7 || symbol[2] == 1)) {
				prize = 2 * _bet;
				type = 14;
				position = new int[] {1,1,1};
			}
			else if ((symbol[0] == 3 || symbol[0] / 10 == 6 || symbol[0] == 1) && (symbol[1] == 3 || symbol[1] / 10 == 6 || symbol[1] == 1) && (symbol[2] == 3 || symbol[2] / 10 == 6 || symbol[2] == 1)) {
				prize = 2 * _bet;
				type = 15;
				position = new int[] {1,1,1};
			}
			else if ((symbol[0] == 4 || symbol[0] / 10 == 5 || symbol[0] == 1) && (symbol[1] == 4 || symbol[1] / 10 == 5 || symbol[1] == 1) && (symbol[2] == 4 || symbol[2] / 10 == 5 || symbol[2] == 1)) {
				prize = 2 * _bet;
				type = 16;
				position = new int[] {1,1,1};
			}
			else if (symbol[0] == 1 ||  symbol[1] == 1 ||  symbol[2] == 1) {
				position[0] = (symbol[0] == 1) ? 1 : -1;
				position[1] = (symbol[1] == 1) ? 1 : -1;
				position[2] = (symbol[2] == 1) ? 1 : -1;
				int cnt = (symbol[0] == 1 ? 1 : 0) + (symbol[1] == 1 ? 1 : 0) + (symbol[2] == 1 ? 1 : 0);
				prize = ((cnt == 2) ? 5 : 2) * _bet;
				type = (cnt == 2) ? 13 : 17;
			}
			else if (symbol[0] == 0 && symbol[1] == 0 && symbol[2] == 0) {
				prize = _bet;
				type = 18;
				position = new int[] {1,1,1};
			}
			
			Debug.Log ("Result: (" + symbol[0] + "," + symbol[1] + "," + symbol[2] + ") ("
			           + position[0] + "," + position[1] + "," + position[2] + ")  Win: " + prize);
			
			win_machine[machine] += prize;
			win_position[machine][i] = position;
			win_type[machine][i] = type;
		}
	}
	
	//
	//
	//
	private void spinReels() {
		if(isSound) {
			reelSource.clip = reelSound[Random.Range(0,reelSound.Length)];
			reelSource.Play();
		}

		for(int j=0; j<MACHINE; j++) {
			for(int i=0; i<REEL_SIZE; i++){
				GameObject reel = GameObject.Find("Reel_"+j+"_"+i);	
				reel.GetComponent<Reel>().spinReel (0.2f * i);
				reel_status[j][i] = 1;
			}
			machine_status[j] = 1;
			
			GameObject.Find("Reel_"+j+"_"+0).GetComponent<Reel>().stopReel (Random.Range(20,30) * 0.03f, reel_index[j][0]);
		}
	}
	
	private void onReelBroke(int value) {
		int steps = value / 100;
		int machine = (value - steps*100) / 10;
		int reel = value % 10;
		
		if(reel < 2) {
			int time = Random.Range(5, 8);
			if(reel == 1 && reel_item[machine][0][paylines[0][0]] == 1 && reel_item[machine][1][paylines[0][1]] == 1) {
				time += Random.Range(20,30);
			}
			GameObject.Find("Reel_"+machine+"_"+(reel+1)).GetComponent<Reel>().stopReel(0.03f * (time + steps), reel_index[machine][(reel+1)]);
		}
	}
	
	private void onReelStopped(int value) {
		playSound(stopSound, 1f, 0f);
		
		int machine = value / 10;
		int reel = value % 10;
		
		reel_status[machine][reel] = 0;

		int sum = Mathf.Max (reel_status[machine]);
		
		if(sum == 0) {
			if(isSound) reelSource.Stop();

			machine_status[machine] = 0;
			
			if(Mathf.Max (machine_status) == 0) {
				StartCoroutine(adjustReel(machine, 0));
			}
		}
	}
	
	private IEnumerator adjustReel(int machine, int tag) {
		if(tag < REEL_SIZE) {
			if(reel_adjust[machine][tag] < 0) {
				playSound(adjustSound, 1f, 0f);
				GameObject.Find("Reel_"+machine+"_"+tag).GetComponent<Reel>().startAdjust(reel_adjust[machine][tag]);
				
			}
			else if(reel_adjust[machine][tag] > 0) {
				playSound(adjustSound, 1f, 0f);
				GameObject.Find("Reel_"+machine+"_"+tag).GetComponent<Reel>().startAdjust(reel_adjust[machine][tag]);
			}
			else {
				yield return new WaitForSeconds(0.1f);
				StartCoroutine(adjustReel(machine, tag+1));
			}
		}
		else {
			stopSpin();
		}
	}
	
	private void onReelAdjusted(int value) {
		int machine = value/10;
		int reel = value % 10;

		StartCoroutine(adjustReel(machine, reel+1));
	}
	
	private void stopSpin() {
		if(_win > 0) {
			playSound(winSound, 0.3f, 0f);
		}
		else {
			playSound(loseSound, 1f, 0f);
		}

		updateResult();

		if(_win == 0) {
			isSpinning = false;
		}
		else {
			isRunLineEffect = true;
			int mintype = 100;
			for(int i=0; i<MACHINE; i++)
			{
				if(Mathf.Min (win_type[i]) < 100){
					StartCoroutine(runLineEffect(i, 0));

					//
					// AWESOME 
					//
					if(_win / _bet >= 10) {
						for(int j=0; j<REEL_SIZE; j++) {
							GameObject.Find("ReelEffect_"+i+"_"+j).GetComponent<Effect>().RunEffect(1.5f, 0);
						}
					}
				}
				
				mintype = Mathf.Min(mintype, Mathf.Min(win_type[i]));
			}
						
			string text = string.Empty;
			if(mintype == 1) {
				text = "Images/txt_triple_wild";
			}
			else if(mintype == 2 || mintype == 7 || mintype == 10) {
				 text = "Images/txt_rwb";
			}
			else if(mintype == 3) {
				text = "Images/txt_triple_r";
			}
			else if(mintype == 4) {
				text = "Images/txt_triple_w";
			}
			else if(mintype == 5) {
				text = "Images/txt_triple_b";
			}
			else if(mintype == 6) {
				text = "Images/txt_triple_any";
			}
			else if(mintype < 11) {
				text = "Images/txt_awesome";
			}
			
			//Text.
			if(!text.Equals(string.Empty)) {
				GameObject BigPositive = new GameObject();
				BigPositive.AddComponent<Image>().sprite = (Resources.Load<Sprite>(text));
				BigPositive.GetComponent<Image>().SetNativeSize();
				BigPositive.transform.SetParent(gameView.transform, false);
				BigPositive.transform.localScale = Vector3.zero;
				BigPositive.AddComponent<Effect>().RunPop(1f, 2, 0.75f);
			}
		}
	}
	
	private IEnumerator runLineEffect(int machine, int payline) {
		if(isRunLineEffect){
			if(win_position[machine][payline][0] > -1 || win_position[machine][payline][1] > -1 || win_position[machine][payline][2] > -1) {
				for(int i=0; i<REEL_SIZE; i++){
					if(win_position[machine][payline][i] > -1){
						GameObject.Find("Reel_"+machine+"_"+ i).GetComponent<Reel>().runEffect(paylines[payline][i]-1+win_position[machine][payline][i]-1);
					}
				}
				yield return new WaitForSeconds(0.5f);
				StartCoroutine(runLineEffect(machine, (payline+1) % PAYLINES));
			}
			else {
				StartCoroutine(runLineEffect(machine, (payline+1) % PAYLINES));
			}
		}
		else yield break;
	}
	
	private void onNumberAnimationEnded() {
		if(isSpinning) {
			isSpinning = false;
			isRunLineEffect = false;
			
			for(int i=0; i<MACHINE; i++) {
				for(int j=0; j<REEL_SIZE; j++) {
					GameObject.Find("ReelEffect_"+i+"_"+j).GetComponent<Effect>().StopEffect();
				}
			}

			int rand = Random.Range(0,100);
            if ((rand < 5) || (rand < 10 && _win >= 50)) {
                if (!isReview && spin_count > 30) {
#if UNITY_ANDROID
                    ShowConfirm("Review 'Texass 777'", "Are your enjoying 'Texass 777'? Please rate and review 'Texass 777'!", "REVIEW", "LATER", "Review");
#else
                    if (!UnityEngine.iOS.Device.RequestStoreReview())
                    {
                        ShowConfirm("Review 'Texass 777'", "Are your enjoying 'Texass 777'? Please rate and review 'Texass 777'!", "REVIEW", "LATER", "Review");
                    }
#endif
                    return;
                }
            }
			if(_win >= 50 && Random.Range(0,100) < 30 && !isNoAD) {			
				GoogleMobileAdsScript script = (this.gameObject).GetComponent("GoogleMobileAdsScript") as GoogleMobileAdsScript;
				if(script.isActiveAndEnabled) {
					script.ShowInterstitial();
				}
			}
		}
	}
	
	private void updateResult() {
		_credit += _win;
		
		creditNumber_game.GetComponent<Number>().SetNumberWithAnimation(_credit);
		
		winNumber.GetComponent<Text>().text = string.Format("{0:#,###0}", _win);
		
		SecurityPlayerPrefs.SetInt("Credit", _credit);
		SecurityPlayerPrefs.SetInt("Bet", _bet);
		SecurityPlayerPrefs.SetInt("WinAll", SecurityPlayerPrefs.GetInt("WinAll", 0) + _win);
		SecurityPlayerPrefs.SetInt("SpinCount", SecurityPlayerPrefs.GetInt("SpinCount", 0) + 1);
		for(int i=0; i<MACHINE; i++) {
			SecurityPlayerPrefs.SetString("Reel" + (i+1), string.Empty + (reel_index[i][0]-reel_adjust[i][0]) + "|" + (reel_index[i][1]-reel_adjust[i][1]) + "|" + (reel_index[i][2]-reel_adjust[i][2]));
		}
		
		int maxWinAll = SecurityPlayerPrefs.GetInt("WinAll", _win);
		
		if(_win > 0) {
			Social.ReportScore (maxWinAll, "YOUR_LEADERBOARD_ID", (bool success) => {
				if(success) Debug.Log("ReporotScore: Success" );
				else Debug.Log("ReporotScore: Fail");
			} );
			
			for(int i=0; i<MACHINE; i++){
				for(int j=0; j<win_type[i].Length; j++){
					if(win_type[i][j] <= achievementID.Length){
						Social.ReportProgress(achievementID[win_type[i][j]-1], 100.0f, (bool success) => { } );
					}
				}
			}
		}
	}
	
	private void onMaxBet() {
		if(isSpinning) return;
		playSound(buttonSound, 1f, 0f);
		
		if(_credit <= 0) {
			if(!isFreeView) onFreeCredits();
			return;
		}
		
		_bet = Mathf.Min (MAXBET, _credit);
		betNumber.GetComponent<Text>().text = string.Empty + _bet;

		startSpin();
	}
	
	private void onBetOne() {
		if(isSpinning) return;
		playSound(buttonSound, 1f, 0f);
		
		_bet = 1+_bet%MAXBET;
		betNumber.GetComponent<Text>().text = string.Empty + _bet;
	}
	
	IEnumerator highlightLine (int lines) {
		for (int i = 0; i < MACHINE; i++) {
			for (int j = 0; j < lines; j++) {
				(paylineImages[i][j] as GameObject).GetComponent<Image>().color = new Color(1f,1f,1f,1f);
				(paylineImages[i][j] as GameObject).transform.SetAsLastSibling();
			}
			for (int j = lines; j < paylineImages[i].Count; j++) {
				(paylineImages[i][j] as GameObject).GetComponent<Image>().color = new Color(1f,1f,1f,0.3f);
			}
			yield return new WaitForSeconds(0.3f);
			for (int j = 0; j < lines; j++) {
				(paylineImages[i][j] as GameObject).GetComponent<Image>().color = new Color(1f,1f,1f,0.3f);
			}
		}
	}
	
	private void onCompany() {
		// Company Homepage
		playSound(buttonSound, 1f, 0f);
		Application.OpenURL(DEVELOPER_URL_ANDROID);
	}
	
	private void onNoAd() {
		// NO AD
		playSound(buttonSound, 1f, 0f);
		Debug.Log ("onNoAD");
	}
	
	public void ResultBuyItem(string strResult) {
		if(strResult.Equals("faileIAP")) {
			Debug.Log("IAP failed.");		
		}
		else if(strResult.Equals("cancelIAP")) {
			Debug.Log ("IAP cancled.");		
		}
		else {
			isNoAD = true;
			SecurityPlayerPrefs.SetString("isNoAD", isNoAD.ToString() );
		}
	}
	
	private void onRestore() {
		// RESTORE
		playSound(buttonSound, 1f, 0f);
	}
	
	public void ResultRestoreItem(string strRestoreItemId) {
		if(strRestoreItemId == "com.midalio.texas777.iap.noad") {
			Debug.Log ("Restore completed.");
			isNoAD = true;
			SecurityPlayerPrefs.SetString("isNoAD", isNoAD.ToString() );
		}
		else {
			Debug.Log ("Restore failed.");
		}
	}
	
	//
	// Banner
	//
	private IEnumerator wwwBannerInfo() {
		// Wait for the page to fetch
		string url = CROSS_URL + "&platform=" + ((Application.platform == RuntimePlatform.IPhonePlayer) ? "ios" : "android" ) + "&lang=" + Language();
		WWW www = new WWW(url);
		yield return www;
		
		string bannerInfo = www.text;
		
		string[] bannerInfoArray = bannerInfo.Split(new char[] {'|'});
		if(bannerInfoArray.Length >= 2 && bannerInfoArray[0].Length > 0){
			string imageUrl = bannerInfoArray[0];
			bannerLink = bannerInfoArray[1];
			
			string[] urlArray = imageUrl.Split(new char[] {'/'});
			string fileName = urlArray[urlArray.Length -1];
			string filePath = Application.temporaryCachePath +  "/" + fileName;

			if(System.IO.File.Exists(filePath)) {
				byte[] bytes = System.IO.File.ReadAllBytes(filePath);
				Texture2D texture = new Texture2D(2,2, TextureFormat.ARGB32, false);
				texture.LoadImage(bytes);
				if(!isBanner) showBanner(texture);
			}
			else {
				StartCoroutine( wwwBannerImage(imageUrl) );
			}
		}
	}
	
	private IEnumerator wwwBannerImage(string imageUrl) {
		// Wait for the page to fetch
		WWW www = new WWW(imageUrl);
		yield return www;
		if(!string.IsNullOrEmpty(www.error)) yield break;
		Texture2D texture = www.texture;
		
		string[] urlArray = imageUrl.Split(new char[] {'/'});
		string fileName = urlArray[urlArray.Length -1];
		string suffix = fileName.Substring(Mathf.Max(0, fileName.Length - 3)).ToLower();
		string filePath = Application.temporaryCachePath +  "/" + fileName;
		
		byte[] bytes = (suffix.Equals("png")) ? texture.EncodeToPNG() : texture.EncodeToJPG();
		System.IO.File.WriteAllBytes(filePath, bytes);
		
		if(!isBanner) showBanner(texture);
	}
	
	private void showBanner(Texture2D texture) {
		isBanner = true;
		
		GameObject background = new GameObject("BlackScreen");
		background.AddComponent<Image> ().color = new Color (0f, 0f, 0f, 0.3f);
		background.GetComponent<RectTransform> ().offsetMin = new Vector2 (-0.5f * W_WIDTH, -0.5f * W_HEIGHT);
		background.GetComponent<RectTransform> ().offsetMax = new Vector2 ( 0.5f * W_WIDTH,  0.5f * W_HEIGHT);
		background.transform.localPosition = new Vector3 (0, 0, 0);
		background.transform.SetParent (bannerView.transform, false);
		
		GameObject bannerBG = new GameObject("Banner");
		Button bannerButton = bannerBG.AddComponent<Button>();
		Image bannerImage = bannerBG.AddComponent<Image>();
		
		bannerImage.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector3(0.5f,0.5f));
		bannerImage.SetNativeSize();
		bannerButton.image = bannerImage;
		bannerBG.transform.localPosition = new Vector3(0, 0, 0);
		bannerBG.transform.SetParent(bannerView.transform, false);
		bannerButton.onClick.AddListener(() => { onBannerClick(); });
		
		if(texture.width * 1.1f > W_WIDTH || texture.height * 1.1f > W_HEIGHT) {
			float ratio = 1f / Mathf.Max(texture.width * 1.1f / W_WIDTH, texture.height * 1.1f / W_HEIGHT);
			bannerBG.transform.localScale = new Vector3(ratio, ratio, 1);
		}
		
		GameObject bannerClose = new GameObject("BannerClose");
		bannerButton = bannerClose.AddComponent<Button>();
		bannerImage = bannerClose.AddComponent<Image>();
		bannerImage.sprite = Resources.Load<Sprite>("Images/bt_close");
		bannerImage.SetNativeSize();
		bannerButton.image = bannerImage;
		bannerClose.transform.localPosition = new Vector3((texture.width / 2) -10, (texture.height / 2) - 10, 0);
		bannerClose.transform.SetParent(bannerBG.transform, false);
		bannerButton.onClick.AddListener(() => { closeBanner(); });

		SecurityPlayerPrefs.SetString("banner", System.DateTime.UtcNow.ToString() );
	}
	
	private void closeBanner() {
		playSound(buttonSound, 1f, 0f);
		
		GameObject removeSelf = GameObject.Find("BlackScreen");
		GameObject.Destroy(removeSelf);
		
		removeSelf = GameObject.Find("Banner");
		GameObject.Destroy(removeSelf);
		
		isBanner = false;
	}
	
	private void onBannerClick() {
		Application.OpenURL(bannerLink);
		
		closeBanner();
	}
	
	// sfx
	private void playSound(AudioClip clip, float volume = 1f, float delay = 0f) {
		if(isSound) {
			if(delay > 0f) {
				audioSource.clip = clip;
				audioSource.PlayDelayed(delay);
			} else {
				audioSource.PlayOneShot(clip, volume);
			}
		}
	}
	
	private void ResultConfirmView(string strResult) {
		if(strResult.Equals("Review")) {
			isReview = true;
			SecurityPlayerPrefs.SetString("isReview", isReview.ToString());
			onReview();
		}
	}
		
	//
	// for Modals
	//
	private void onFreeCredits() {
		Debug.Log("onFreeCredits");
		playSound(buttonSound, 1f, 0f);
		
		creditNumber_free.GetComponent<Number>().SetNumber(_credit);
		isFreeView = true;
		freeView.transform.localPosition = Vector3.zero;
		
		if(!isNoAD) {
			GoogleMobileAdsScript script = (this.gameObject).GetComponent("GoogleMobileAdsScript") as GoogleMobileAdsScript;
			if(script.isActiveAndEnabled) {
				script.ShowInterstitial();
			}
		}
	}
	
	private void closeFreeCredits() {
		playSound(buttonSound, 1f, 0f);
		
		isFreeView = false;
		freeView.transform.localPosition = new Vector3(-W_WIDTH, 0);
		
		int rand = Random.Range(0,100);
		
		if(rand < 5 && !isReview && spin_count > 50) {
			ShowConfirm("Review 'Texass 777'", "Are your enjoying 'Texass 777'? Please rate and review 'Texass 777'!", "REVIEW", "LATER", "Review");
		}
	}
	
	private void onSetting() {
		Debug.Log("onSetting");
		playSound(buttonSound, 1f, 0f);
		
		infoView.transform.localPosition = Vector3.zero;
		
		if(!isNoAD) {
			GoogleMobileAdsScript script = (this.gameObject).GetComponent("GoogleMobileAdsScript") as GoogleMobileAdsScript;
			if(script.isActiveAndEnabled) {
				script.ShowInterstitial();
			}
		}	
	}
	
	private void closeSetting() {
		playSound(buttonSound, 1f, 0f);
		
		infoView.transform.localPosition = new Vector3(W_WIDTH, 0);
		
		int rand = Random.Range(0,100);
		
		if(rand < 5 && !isReview && spin_count > 50) {
			ShowConfirm("Review 'Texass 777'", "Are your enjoying 'Texass 777'? Please rate and review 'Texass 777'!", "REVIEW", "LATER", "Review");
		}
	}

	private void ShowConfirm( string title, string body, string ok, string cancel, string arg ) {
		GameObject background = new GameObject();
		background.AddComponent<Image> ().canvasRenderer.SetColor (new Color (0f, 0f, 0f, 0.5f));
		RectTransform rt = background.GetComponent<RectTransform> ();
		rt.offsetMin = new Vector2 (-0.5f * W_WIDTH, -0.5f * W_HEIGHT);
		rt.offsetMax = new Vector2 (0.5f * W_WIDTH, 0.5f * W_HEIGHT);
		background.transform.SetParent (gameView.transform, false);
		background.transform.localPosition = new Vector3 (0, 0, 0);
		
		GameObject popup = new GameObject();
		popup.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/popup_empty"));
		popup.GetComponent<Image>().type = Image.Type.Sliced;
		popup.GetComponent<RectTransform> ().offsetMax = new Vector2(270, 160);
		popup.GetComponent<RectTransform> ().offsetMin = new Vector2(-270, -160);
		popup.transform.SetParent(background.transform, false);
		popup.transform.localPosition = Vector3.zero;
		
		GameObject subject = new GameObject();
		subject.AddComponent<Text>().font = (Resources.Load(COMMON_FONT) as Font);
		subject.GetComponent<Text>().text = title;
		subject.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		subject.GetComponent<Text>().fontSize = 40;
		subject.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f);
		subject.GetComponent<RectTransform> ().offsetMax = new Vector2(250, 100);
		subject.GetComponent<RectTransform> ().offsetMin = new Vector2(-250, -100);
		subject.transform.SetParent(popup.transform, false);
		subject.transform.localPosition = new Vector3(0, 100, 0);
		
		subject = new GameObject();
		subject.AddComponent<Text>().font = (Resources.Load(COMMON_FONT) as Font);
		subject.GetComponent<Text>().text = body;
		subject.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		subject.GetComponent<Text>().fontSize = 30;
		subject.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f);
		subject.GetComponent<RectTransform> ().offsetMax = new Vector2(250, 100);
		subject.GetComponent<RectTransform> ().offsetMin = new Vector2(-250, -100);
		subject.transform.SetParent(popup.transform, false);
		subject.transform.localPosition = new Vector3(0, 10, 0);
		
		GameObject okBtn = new GameObject();
		okBtn.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/bt_green"));
		okBtn.GetComponent<Image>().type = Image.Type.Sliced;
		okBtn.GetComponent<RectTransform>().offsetMax = new Vector2(110, 30);
		okBtn.GetComponent<RectTransform>().offsetMin = new Vector2(-110, -30);
		okBtn.AddComponent<Button>().image = okBtn.GetComponent<Image>();
		okBtn.GetComponent<Button>().onClick.AddListener( () => {
			ResultConfirmView("Review");
			Destroy(background);
		});
		okBtn.transform.localPosition = new Vector3(120, -100, 0);
		okBtn.transform.SetParent(popup.transform, false);
		
		subject = new GameObject();
		subject.AddComponent<Text>().font = (Resources.Load(COMMON_FONT) as Font);
		subject.GetComponent<Text>().text = ok;
		subject.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		subject.GetComponent<Text>().color = Color.white;
		subject.GetComponent<Text>().fontSize = 35;
		subject.AddComponent<Outline>().effectColor = Color.black;
		subject.GetComponent<RectTransform>().offsetMax = new Vector2(200, 50);
		subject.GetComponent<RectTransform>().offsetMin = new Vector2(-200, -50);
		subject.transform.SetParent(okBtn.transform, false);
		subject.transform.localPosition = new Vector3(0, 0, 0);
		
		GameObject noBtn = new GameObject();
		noBtn.AddComponent<Image>().sprite = (Resources.Load<Sprite>("Images/bt_gray"));
		noBtn.GetComponent<Image>().type = Image.Type.Sliced;
		noBtn.GetComponent<RectTransform>().offsetMax = new Vector2(110, 30);
		noBtn.GetComponent<RectTransform>().offsetMin = new Vector2(-110, -30);
		noBtn.AddComponent<Button>().image = noBtn.GetComponent<Image>();
		noBtn.GetComponent<Button>().onClick.AddListener( () => {
			Destroy(background);
		});
		noBtn.transform.localPosition = new Vector3(-120, -100, 0);
		noBtn.transform.SetParent(popup.transform, false);
		
		subject = new GameObject();
		subject.AddComponent<Text>().font = (Resources.Load(COMMON_FONT) as Font);
		subject.GetComponent<Text>().text = cancel;
		subject.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		subject.GetComponent<Text>().color = Color.white;
		subject.GetComponent<Text>().fontSize = 35;
		subject.AddComponent<Outline>().effectColor = Color.black;
		subject.GetComponent<RectTransform>().offsetMax = new Vector2(200, 50);
		subject.GetComponent<RectTransform>().offsetMin = new Vector2(-200, -50);
		subject.transform.SetParent(noBtn.transform, false);
		subject.transform.localPosition = new Vector3(0, 0, 0);
	}
	
	//
	// FreeCredits
	//
	private void getHourly() {
		if(isHourly) {
			playSound(creditSound, 1f, 0.1f);
			playSound(buttonSound, 1f, 0f);
			
			hourly = System.DateTime.UtcNow.AddHours(4);
			SecurityPlayerPrefs.SetString( "hourly", hourly.ToString() );
			
			_credit += HOURLY_REWARD;
			creditNumber_game.GetComponent<Number>().SetNumber(_credit);
			creditNumber_free.GetComponent<Number>().SetNumber(_credit);
			SecurityPlayerPrefs.SetInt("Credit", _credit);
			
			isHourly = false;
			hourlyText.enabled = true;
			hourlyGetText.enabled = false;
			GameObject.Find("HourlyObject").GetComponent<Button>().interactable = false;
			
			updateTimer();
		}
	}
	
	private void getDaily() {
		if(isDaily) {
			playSound(creditSound, 1f, 0.1f);
			playSound(buttonSound, 1f, 0f);
			
			daily = System.DateTime.UtcNow.AddDays(1);
			SecurityPlayerPrefs.SetString( "daily", daily.ToString() );
			
			_credit += DAILY_REWARD;
			creditNumber_game.GetComponent<Number>().SetNumber(_credit);
			creditNumber_free.GetComponent<Number>().SetNumber(_credit);
			SecurityPlayerPrefs.SetInt("Credit", _credit);
			
			isDaily = false;
			dailyText.enabled = true;
			dailyGetText.enabled = false;
			GameObject.Find("DailyObject").GetComponent<Button>().interactable = false;
			
			updateTimer();
		}
	}
	
	private void getAdReward() {
		if(isAdTimed) {
			playSound(creditSound, 1f, 0.1f);
			
			ad = System.DateTime.UtcNow.AddMinutes(5);
			SecurityPlayerPrefs.SetString( "ad", ad.ToString() );
			
			_credit += AD_REWARD;
			creditNumber_game.GetComponent<Number>().SetNumber(_credit);
			creditNumber_free.GetComponent<Number>().SetNumber(_credit);
			SecurityPlayerPrefs.SetInt("Credit", _credit);
			
			isAdTimed = false;
			adText.enabled = true;
			adWatchText.enabled = false;
			GameObject.Find("RewardAds").GetComponent<Button>().interactable = false;
			
			updateTimer();
		}
	}
	
	private void onRewardAds() {
		playSound(buttonSound, 1f, 0f);
		
		if (Advertisement.IsReady ("rewardedVideo")) {
			Debug.Log ("Advertisement.IsReady");
			ShowOptions options = new ShowOptions {
				resultCallback = HandleShowResult
			};
			Advertisement.Show ("rewardedVideo", options);
		}
	}
	
	private void HandleShowResult (ShowResult result)
	{
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			getAdReward();
			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;
		}
	}
	
	//
	// Leader / Achievement Handler
	//
	private void onLeaderBoard() {
		Debug.Log("onLeaderBoard");
		playSound(buttonSound, 1f, 0f);
		if(!Social.localUser.authenticated)	Social.localUser.Authenticate(HandleAuthenticated); // reward board
		GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
	}
	
	private void onAchievement() {
		Debug.Log ("onAchievement");
		playSound(buttonSound, 1f, 0f);
		if(!Social.localUser.authenticated)	Social.localUser.Authenticate(HandleAuthenticated); // reward board
		Social.ShowAchievementsUI();
	}

	private void onReview() {
		playSound(buttonSound, 1f, 0f);
#if UNITY_IOS
		Application.OpenURL(REVIEW_URL_IOS);
#else
		Application.OpenURL(REVIEW_URL_ANDROID);
#endif
	}
	
	private void onChangeSoundSetting() {
		isSound = !isSound;
		
		GameObject soundBtn = GameObject.Find("soundButton");
		soundBtn.GetComponent<Image>().sprite = (Resources.Load<Sprite>("Images/Main/bt_sound_"+ (isSound ? "on" : "off")));
		
		soundBtn = GameObject.Find("soundButton_inner");
		soundBtn.GetComponent<Image>().sprite = (Resources.Load<Sprite>("Images/Main/bt_sound_"+ (isSound ? "on" : "off")));
		
		SecurityPlayerPrefs.SetString("isSound", isSound.ToString());
		
		playSound(buttonSound, 1f, 0f);
		
		if(isSound) {
			reelSource.Play();
		}
		else {
			reelSource.Stop();
		}
	}
	
	private void updateTimer() {
		ticks = System.DateTime.UtcNow.Ticks;
		
		if(!isHourly) {
			if(hourly.Ticks-ticks < 0) {
				hourlyText.enabled = false;
				hourlyGetText.enabled = true;
				isHourly = true;
				GameObject.Find("HourlyObject").GetComponent<Button>().interactable = true;
				
				freeCredit.GetComponent<Blink>().resumeBlink();
			}
			else {
				System.TimeSpan span = new System.TimeSpan(hourly.Ticks-ticks);
				hourlyText.text = span.ToString().Substring(0, 8);
			}
		}
		
		if(!isDaily) {
			if(daily.Ticks-ticks < 0) {
				dailyText.enabled = false;
				dailyGetText.enabled = true;
				isDaily = true;
				GameObject.Find("DailyObject").GetComponent<Button>().interactable = true;
				
				freeCredit.GetComponent<Blink>().resumeBlink();
			}
			else {
				System.TimeSpan span = new System.TimeSpan(daily.Ticks-ticks);
				dailyText.text = span.ToString().Substring(0, 8);
			}
		}
		
		if(!isAdTimed) {
			if(ad.Ticks-ticks < 0) {
				adText.enabled = false;
				adWatchText.enabled = true;
				GameObject.Find("RewardAds").GetComponent<Button>().interactable = true;
				freeCredit.GetComponent<Blink>().resumeBlink();
				isAdTimed = true;
			}
			else {
				System.TimeSpan span = new System.TimeSpan(ad.Ticks-ticks);
				adText.text = "Next ad in " + span.ToString().Substring(3,5);
			}
		}
	}
	
	//
	// onTimer
	//
	void Update(){
		if(!isHourly || !isDaily || !isAdTimed) {
			if(ticks / System.TimeSpan.TicksPerSecond < System.DateTime.UtcNow.Ticks / System.TimeSpan.TicksPerSecond) {
				updateTimer();
			}
		}
		
		if(!isHourly && !isDaily && !isAdTimed) {
			freeCredit.GetComponent<Blink>().pauseBlink();
		}
	}
	
    void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            if( hourly > System.DateTime.UtcNow) {
                Utilities.SendNotification(1, (long)(hourly - System.DateTime.UtcNow).TotalSeconds, PROJECT_NAME, "Wow! Free Credits are now available on " + PROJECT_NAME + "!");
            }
            if( daily > System.DateTime.UtcNow) {
                Utilities.SendNotification(2, (long)(daily - System.DateTime.UtcNow).TotalSeconds, PROJECT_NAME, "Execellent! " + DAILY_REWARD + " Free Credits are now available on " + PROJECT_NAME + "!");
            }
            Utilities.SendNotification(3 + 0, 259200, PROJECT_NAME, "Come back to " + PROJECT_NAME + " and Get Fruity Wins! ");
            Utilities.SendNotification(3 + 1, 604800, PROJECT_NAME, "You're missing FREE CREDITS and a chance of BIG WIN!");
            Utilities.SendNotification(3 + 2, 1350000, PROJECT_NAME, "Let's enjoy lucky with " + PROJECT_NAME + "!");
            Utilities.SendNotification(3 + 3, 2592000, PROJECT_NAME, "Hey! " + PROJECT_NAME + " is waiting for your BIG WIN!!");
            Utilities.SendNotification(3 + 4, 5184000, PROJECT_NAME, "Just SPIN and get REWARDS on " + PROJECT_NAME + "!!");
            Utilities.SendNotification(3 + 5, 7776000, PROJECT_NAME, "Come & check your LEADERBOARD RANK now! FREE CREDITS are ready!");
            
            ArrayList list = new ArrayList();
            list.Add("101|xxxx-01-01|Lucky New Year with " + PROJECT_NAME + "!!");
            list.Add("102|xxxx-02-14|Happy Valentine's Day! Come back & Enjoy " + PROJECT_NAME + "!");
            list.Add("103|xxxx-03-17|" + PROJECT_NAME + " is a perfect game to celebrate St. Patrick's Day!");
            list.Add("104|xxxx-07-04|Play " + PROJECT_NAME + " and celebrate this Independence Day!");
            list.Add("105|xxxx-10-31|" + PROJECT_NAME + " wishes scary BIG win in this Halloween!");
            list.Add("106|xxxx-12-24|Merry Christmas!! Let's make a big win with " + PROJECT_NAME + "!");
            list.Add("107|xxxx-12-25|We hope your Christmas be lucky with " + PROJECT_NAME + "!!");
            
            list.Add("163|2016-05-08|Happy Mother's Day!! Let's make big luck with " + PROJECT_NAME + "!");
            list.Add("164|2016-06-19|Happy Father's Day!!Time to make a BIG WIN in " + PROJECT_NAME + "!");
            list.Add("165|2016-11-24|Happy Thanksgiving! Come and play " + PROJECT_NAME + "!");
            list.Add("166|2016-11-25|Enjoy a successful Black Friday shopping with " + PROJECT_NAME + "!");
            
            list.Add("171|2017-01-28|Happy Lunar New Year with " + PROJECT_NAME + "!!");
            list.Add("172|2017-04-16|Happy Easter! Now open and play " + PROJECT_NAME + "!!");
            list.Add("173|2017-05-14|Happy Mother's Day!! Let's make big luck with " + PROJECT_NAME + "!");
            list.Add("174|2017-06-18|Happy Father's Day!! Time to make a BIG WIN in " + PROJECT_NAME + "!");
            list.Add("175|2017-11-23|Happy Thanksgiving! Come and play " + PROJECT_NAME + "!");
            list.Add("176|2017-11-24|Enjoy a successful Black Friday shopping with " + PROJECT_NAME + "!");
            
            list.Add("181|2018-02-16|Happy Lunar New Year with " + PROJECT_NAME + "!!");
            list.Add("182|2018-04-01|Happy Easter! Now open and play " + PROJECT_NAME + "!!");
            
            foreach(object obj in list) {
                string data = (string)obj;
                string[] stringArray = data.Split(new char[] {'|'});
                if(stringArray.Length != 3) continue;
                string body = stringArray[2];
                int obj_id = int.Parse(stringArray[0]);
                
                System.DateTime dTime;
                if(stringArray[1].Contains("xxxx")) {
                    dTime = System.DateTime.Parse(stringArray[1].Replace("xxxx", System.DateTime.Now.Year.ToString() )).AddHours( Random.Range(12, 21) );
                    if(dTime.DayOfYear < System.DateTime.Now.DayOfYear) {
                        dTime = dTime.AddYears(1);
                    }
                }
                else {
                    dTime = System.DateTime.Parse(stringArray[1]).AddHours( Random.Range(12, 21) );
                    if(dTime < System.DateTime.Now) continue;
                }

                Utilities.SendNotification(obj_id, (long)(dTime - System.DateTime.UtcNow).TotalSeconds, PROJECT_NAME, body);
            }
        }
        else
        {
            Utilities.CancelNotification(1);
            Utilities.CancelNotification(2);
        }

        if(paused) return;
        
        string banner = SecurityPlayerPrefs.GetString("banner", string.Empty);
        if(banner.CompareTo(string.Empty) == 0) {
            banner = System.DateTime.UtcNow.ToString();
            SecurityPlayerPrefs.SetString("banner", banner);
        }
        if( System.DateTime.Parse(banner).AddHours(4).CompareTo(System.DateTime.UtcNow) < 0 ) {
            StartCoroutine( wwwBannerInfo() );
        }
    }
	
	private string Language() {
		SystemLanguage current = Application.systemLanguage;
		if(current == SystemLanguage.Chinese || current == SystemLanguage.ChineseSimplified) return "zh";
		if(current == SystemLanguage.Korean) return "ko";
		if(current == SystemLanguage.Japanese) return "ja";
		if(current == SystemLanguage.ChineseTraditional) return "tw";
		if(current == SystemLanguage.Vietnamese) return "vi";
		if(current == SystemLanguage.Thai) return "th";
		if(current == SystemLanguage.Indonesian) return "id";
		if(current == SystemLanguage.Arabic) return "ar";
		if(current == SystemLanguage.French) return "fr";
		if(current == SystemLanguage.German) return "de";
		if(current == SystemLanguage.Portuguese) return "pt";
		if(current == SystemLanguage.Russian) return "ru";
		if(current == SystemLanguage.Spanish) return "es";
		if(current == SystemLanguage.Italian) return "it";
		if(current == SystemLanguage.Turkish) return "tr";
		return "en";
	}
}
