/*
 * Runs one-time startup from the first scene that holds this component. It sets the time scale,
 * reads the system language, starts OneSignal, creates the persistent ad, video, IronSource, stage
 * and story objects plus the BlackOut prefab, and initializes sound. It then destroys its own
 * object. The static isInitialized flag makes any later copy return at once.
 */
using UnityEngine;

public class Initializer : MonoBehaviour {
	public static bool isInitialized = false;
	public static string language;

	public enum PlatformMode {
		Auto = 0,
		Editor = 1,
		Android = 2,
		iOS = 3
	}
	private static 	PlatformMode	_platformMode;

	void Start () {
		// The static flag survives scene loads, so coming back to this scene never builds a second
		// set of persistent objects.
		if (isInitialized) {
			return;
		}
		Time.timeScale = 1f;
		language = Application.systemLanguage.ToString();
		OneSignal.StartInit ("YOUR_ONESIGNAL_APP_ID", null).HandleNotificationOpened (HandleNotificationOpened).EndInit ();
		OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.Notification;
		GameObject adController = new GameObject ("AdController");
		adController.AddComponent<AdController>();
		// DontDestroyOnLoad keeps these objects across scene changes. The layout managers find
		// StageSetting and StorySetting later by these exact names through GameObject.Find, so
		// renaming them breaks those lookups.
		GameObject.DontDestroyOnLoad(adController);
		GameObject videoScript = new GameObject ("VideoScript");
		videoScript.AddComponent<VideoScript>();
		GameObject.DontDestroyOnLoad(videoScript);
		GameObject ironSourceEvents = new GameObject ("IronSourceEvents");
		ironSourceEvents.AddComponent<IronSourceEvents>();
		GameObject.DontDestroyOnLoad(ironSourceEvents);
		GameObject stageSetting = new GameObject ("StageSetting");
		stageSetting.AddComponent<StageSetting>();
		GameObject.DontDestroyOnLoad(stageSetting);
		GameObject storySetting = new GameObject ("StorySetting");
		storySetting.AddComponent<StorySetting>();
		GameObject.DontDestroyOnLoad(storySetting);
		GameObject blackOut = (GameObject)Instantiate(Resources.Load("Prefabs/BlackOut")) as GameObject;
		GameObject.DontDestroyOnLoad(blackOut);
		Sound.Initialize();
		isInitialized = true;
		// Only this initializer object is removed; the objects created above stay because they
		// were marked persistent.
		Destroy (this.gameObject);
	}

	public static	PlatformMode platformMode { 
		get {
			return PlatformMode.Android;
		}
		set {
			_platformMode = value;
		}
	}

	private static void HandleNotificationOpened (OSNotificationOpenedResult result) {
	}
}
