/*
 * Drives the level selection menu. Start hides the loading screen, shows ads while the saved
 * Removeads value is 0, and makes the first Unlocked+1 child buttons clickable. ButtonClick maps a
 * button name from "1" to "20" to the static levelselected, shows the loading screen and loads the
 * Levelone scene. levelbaseobjects.Start in a later scene reads that number to choose which object
 * group to show. Update hides the banner ad every frame while ads are on.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelselection : MonoBehaviour
{
	/// <summary>
	/// This holds the latest instance whose Awake has run, and stays null before that.
	/// </summary>
	private static levelselection instance=null;
	
	public GameObject levelselectionssobj;
	/// <summary>
	/// This value is static, so it survives scene loads. It stays 0 until a matching button is
	/// clicked, and holds the last level chosen in this run.
	/// </summary>
	public static int levelselected;
	public GameObject loadingscreen;
    
	public static levelselection Instance
	{
		get{
			return instance;	
		}
			
	}
	void Awake()
	{
		// Each new instance overwrites the previous reference.
		instance=this;
	}
	void Start ()
	{	
		loadingscreen.SetActive (false);
		// GetInt returns 0 for a key that was never saved, so ads are shown until Removeads is
		// stored as some other value.
		if (PlayerPrefs.GetInt("Removeads") == 0)
		{
			AdsManager.Instance.nativeaddLarge();
			AdsManager.Instance.NativeaSmalldestroy();
		}

		// The loop bound is inclusive, and a missing Unlocked key reads as 0. Child 0 is therefore
		// always enabled, and for Unlocked = 3 children 0 to 3 (four buttons) become interactable.
		// The parent must have at least Unlocked+1 children, or GetChild throws.
		for (int i=0; i<=PlayerPrefs.GetInt("Unlocked"); i++) {
			GameObject levelsbtns = levelselectionssobj.transform.GetChild (i).gameObject;
			levelsbtns.GetComponent<Button> ().interactable = true;
		}
	
	}
	public void onbackfromlevelstomain()
	{
		if (PlayerPrefs.GetInt("Removeads") == 0)
		{
			AdsManager.Instance.BackPressads();
		}
        Application.LoadLevel ("Mainmenu");
		// timeScale is global and is not reset by loading a scene, so it is restored to normal
		// speed here.
		Time.timeScale=1f;
	}
	public void ButtonClick(string btnname)
	{
		// This runs before any name check and regardless of Removeads, so it happens even for a
		// name that matches no branch. For such a name, nothing else is done.
		AdsManager.Instance.Nativealargedestroy();
		// All twenty branches load the same Levelone scene, and only the stored number differs.
		// levelselected is assigned after the load call, but before any Start in the new scene
		// runs.
		if (btnname == "1") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			// The loading screen is switched on before the load call, so it can cover the scene
			// change.
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=1;
			Time.timeScale=1f;
		} else if (btnname == "2") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=2;
			Time.timeScale=1f;
		} else if (btnname == "3") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=3;
			Time.timeScale=1f;
		} else if (btnname == "4") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=4;
			Time.timeScale=1f;
		} else if (btnname == "5") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=5;
			Time.timeScale=1f;
		} else if (btnname == "6") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=6;
			Time.timeScale=1f;
		} else if (btnname == "7") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=7;
			Time.timeScale=1f;
		} else if (btnname == "8") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=8;
			Time.timeScale=1f;
		} else if (btnname == "9") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=9;
			Time.timeScale=1f;
		} else if (btnname == "10") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=10;
			Time.timeScale=1f;
		} else if (btnname == "11") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=11;
			Time.timeScale=1f;
		} else if (btnname == "12") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=12;
			Time.timeScale=1f;
		} else if (btnname == "13") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=13;
			Time.timeScale=1f;
		} else if (btnname == "14") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=14;
			Time.timeScale=1f;
		} else if (btnname == "15") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=15;
			Time.timeScale=1f;
		} else if (btnname == "16") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=16;
			Time.timeScale=1f;
		} else if (btnname == "17") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=17;
			Time.timeScale=1f;
		} else if (btnname == "18") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=18;
			Time.timeScale=1f;
		} else if (btnname == "19") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=19;
			Time.timeScale=1f;
		} else if (btnname == "20") {
			if (PlayerPrefs.GetInt("Removeads") == 0)
			{			    
				AdsManager.Instance.ShowInterstitial ();
			}
			loadingscreen.SetActive(true);
			Application.LoadLevel ("Levelone");
			levelselected=20;
			Time.timeScale=1f;
		}
	}
	// Update is called once per frame
	void Update ()
	{
		// This is checked every frame, so the banner is kept hidden while this menu is open.
		if (PlayerPrefs.GetInt("Removeads") == 0)
		{
			AdsManager.Instance.HideBanner();
		}
	}
}
