/*
 * Runs one level scene of the game. Start uses levelselection.levelselected to pick which spawn
 * points and extra fruit objects are active, and it resets the counters. For levels 1 to 20, Start
 * also shows a start panel with that level's score goal and sets Time.timeScale to 0. The public
 * on... methods handle pause, resume, fail, completion, restart and scene changes, and each ad
 * call is skipped when the "Removeads" preference is anything but 0. Time.timeScale serves as the
 * shared pause flag: the start panel, completion and pause set it to 0, while resume, restart,
 * menu, next level and startGamebowarrow set it back to 1.
 */
using UnityEngine;
using UnityEngine.UI;


public class Gamemanager : MonoBehaviour {
 

	/// <summary>
	/// Returns whatever the latest Awake stored, which is null until some Gamemanager has woken.
	/// </summary>
	public static Gamemanager Instance
	{
		get{
			return instance;
		}
	}

	static Gamemanager instance;


	void Awake()
	{
		// Each Awake overwrites the static field, so if two managers exist, Instance returns the
		// one that woke last.
		instance = this;
	}

	public GameObject particles;
	public GameObject particlesburstprefab;
	public GameObject particlesburstprefabredd;
	public GameObject bombspherecolider;
	public GameObject bombparticles;
	public GameObject bunnanaparticles;
	public GameObject orangeparticles;
	public GameObject appleparticles;
	public GameObject pineappleparticles;
	public GameObject grahpesparticles;
	public GameObject watermelonparticles;
	public GameObject stawberryparticles;
	public GameObject mangoparticles;
	public GameObject fruitonemore;
	public GameObject fruittwomore;
	public GameObject fruitthreemore;
	public GameObject instantiatepointfrtone;
	public GameObject instantiatepointfrttwo;
	public GameObject sliderobject;

	public float FuelHealth;
	public float FuelTotalhealth = 100f;
	/// <summary>
	/// Seconds gathered since the last fuel drain; Update resets it to 0 after each drain.
	/// </summary>
	public float TimerFuel;
	public float FuelHealthSpeed = 10f;
	public Slider Fuelcurrenthealth;
	public GameObject sliderFuel;

	public float timerballpin;
	/// <summary>
	/// Update shows and drains the fuel slider only while this is above 1, so 2 is the first value
	/// that starts it; Start sets it to 0 for each level.
	/// </summary>
	public int arrowboxcouter;

	public GameObject ballpinobject;


	public int counterballpins;


	void Start () {

		// A stored "Removeads" of 0, or no key at all because of the default, means ads are shown;
		// the same check guards every ad call in the class.
		if (PlayerPrefs.GetInt("Removeads",0) == 0) {
			AdsManager.Instance.ShowBannerAtBottom ();
		}


		loadingscreengm.SetActive (false);

		// Levels 10 and 13 hide both spawn points and other levels show them, but the next block
		// can hide them again, so this result only stands from level 5 up.
		if (levelselection.levelselected == 10 || levelselection.levelselected == 13) {
			
			instantiatepointfrtone.SetActive (false);
			instantiatepointfrttwo.SetActive (false);

		} else {
			
			instantiatepointfrtone.SetActive (true);
			instantiatepointfrttwo.SetActive (true);
		}

		// Levels 1 to 4 hide the three extra fruit objects and both spawn points. Traced: level 3
		// ends with all five hidden, level 10 with the fruit shown and the points hidden, and
		// level 7 with all five shown.
		if (levelselection.levelselected == 1 || levelselection.levelselected == 2 || levelselection.levelselected == 3 || levelselection.levelselected == 4) {
			
			fruitonemore.SetActive (false);
			fruittwomore.SetActive (false);
			fruitthreemore.SetActive (false);
			instantiatepointfrtone.SetActive (false);
			instantiatepointfrttwo.SetActive (false);

		} else {
			
			fruitonemore.SetActive (true);
			fruittwomore.SetActive (true);
			fruitthreemore.SetActive (true);

		}


		// Per-level state starts off: the bomb collider, fuel slider and ball-pin object are
		// hidden and both counters go back to 0, so nothing carries over from the last play.
		bombspherecolider.SetActive (false);
		arrowboxcouter = 0;

		counterballpins = 0;
		sliderobject.SetActive (false);
		ballpinobject.SetActive (false);

		pausepanelgm.SetActive (false);
		completepanelgm.SetActive (false);


		// Each level from 1 to 20 shows the start panel with its own goal and freezes time. The
		// label is joined with no space, so level 7 reads "Level7". Any other number leaves the
		// start panel as the scene has it and leaves time running.
		if (levelselection.levelselected == 1) {
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 200 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			// Time stays frozen until code sets timeScale back, for instance startGamebowarrow.
			Time.timeScale = 0;

		}else if(levelselection.levelselected == 2){
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 230 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			Time.timeScale = 0;

		}else if(levelselection.levelselected == 3){
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 270 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			Time.timeScale = 0;

		}else if(levelselection.levelselected == 4){
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 300 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			Time.timeScale = 0;

		}else if(levelselection.levelselected == 5){
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 350 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			Time.timeScale = 0;

		}else if(levelselection.levelselected == 6){
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 380 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			Time.timeScale = 0;

		}else if(levelselection.levelselected == 7){
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 450 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			Time.timeScale = 0;

		}else if(levelselection.levelselected == 8){
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 500 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			Time.timeScale = 0;

		}else if(levelselection.levelselected == 9){
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 530 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			Time.timeScale = 0;

		}else if(levelselection.levelselected == 10){
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 550 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			Time.timeScale = 0;

		}else if(levelselection.levelselected == 11){
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 580 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			Time.timeScale = 0;

		}else if(levelselection.levelselected == 12){
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 600 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			Time.timeScale = 0;

		}else if(levelselection.levelselected == 13){
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 650 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			Time.timeScale = 0;

		}else if(levelselection.levelselected == 14){
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 700 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			Time.timeScale = 0;

		}else if(levelselection.levelselected == 15){
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 750 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			Time.timeScale = 0;

		}else if(levelselection.levelselected == 16){
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 800 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			Time.timeScale = 0;

		}else if(levelselection.levelselected == 17){
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 850 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			Time.timeScale = 0;

		}else if(levelselection.levelselected == 18){
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 900 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			Time.timeScale = 0;

		}else if(levelselection.levelselected == 19){
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 950 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			Time.timeScale = 0;

		}else if(levelselection.levelselected == 20){
			
			startpanel.SetActive (true);
			StartInfoText.text = "Earn 1000 Score For Level Completion";
			LevelText.text = "Level"+levelselection.levelselected;

			Time.timeScale = 0;

		}


	}
	[SerializeField]
	private Text StartInfoText;

	[SerializeField]
	private Text LevelText;

	public GameObject pausepanelgm;
	public GameObject completepanelgm;
	public GameObject startpanel;
	public GameObject loadingscreengm;

	/// <summary>
	/// Only ads happen here; the panels and the time scale are left as they are.
	/// </summary>
	public void onlevelfailgm()
	{

		if (PlayerPrefs.GetInt("Removeads",0) == 0) {
			AdsManager.Instance.ShowBannerAtTopleft ();
			AdsManager.Instance.nativeaddLarge();
			AdsManager.Instance.LevelFailleddd();

		}

	}

	public void onlevelcompletegm()
	{
		
		if (PlayerPrefs.GetInt("Removeads",0) == 0) {
			AdsManager.Instance.ShowBannerAtTopleft ();
			AdsManager.Instance.nativeaddLarge();

		// LevelCompleteee sits inside the same Removeads check as the two calls above it.
		AdsManager.Instance.LevelCompleteee ();
		}


		// "Unlocked" keeps the highest level ever completed: with 4 stored, finishing level 5
		// writes 5, while finishing level 2 leaves 4. A missing key reads as 0, so the first
		// completion always writes.
		if (levelselection.levelselected > PlayerPrefs.GetInt ("Unlocked")) {
			PlayerPrefs.SetInt ("Unlocked", levelselection.levelselected);
		}

		completepanelgm.SetActive (true);
		// Completion freezes the scene behind the panel; restart, menu and next level each set the
		// time scale back to 1.
		Time.timeScale = 0;

	}
	public void onpausegm()
	{

		if (PlayerPrefs.GetInt("Removeads",0) == 0) {
			AdsManager.Instance.ShowBannerAtTopleft ();
			AdsManager.Instance.nativeaddLarge();
			AdsManager.Instance.LevelPauseddd();

		}

		pausepanelgm.SetActive (true);
		Time.timeScale = 0;
	}

	public void onresumegm()
	{

		// Undoes the ad layout of onpausegm: the banner moves back to the bottom and both native
		// ads are destroyed.
		if (PlayerPrefs.GetInt("Removeads",0) == 0) {
			AdsManager.Instance.ShowBannerAtBottom ();
			AdsManager.Instance.NativeaSmalldestroy ();
			AdsManager.Instance.Nativealargedestroy ();
		}

		pausepanelgm.SetActive (false);
		Time.timeScale = 1;
	}

	public void onrestartgm()
	{
		
		if (PlayerPrefs.GetInt("Removeads",0) == 0) {
			AdsManager.Instance.ShowBannerAtBottom ();
			AdsManager.Instance.Nativealargedestroy ();

		}

		// The time scale is global and survives a scene load, so resetting it to 1 keeps the
		// reloaded level from starting frozen.
		Application.LoadLevel (Application.loadedLevel);

		Time.timeScale = 1;
	}

	public void onmainmenugm()
	{
		
		if(PlayerPrefs.GetInt("Removeads",0)== 0)
			AdsManager.Instance.ShowInterstitial ();
		
		// The loading screen is shown before "Mainmenu" loads; the time scale is reset for the
		// same reason as in onrestartgm.
		loadingscreengm.SetActive (true);
		Application.LoadLevel ("Mainmenu");
		Time.timeScale = 1;

	}

	public void onnextlevel()
	{
		// Returns to the "levels" scene with no ad calls and without touching "Unlocked", which
		// only onlevelcompletegm updates.
		Application.LoadLevel ("levels");

		Time.timeScale = 1;
	}

	public void startGamebowarrow(){

		// Switches the bowAndArrow canvases so that only the game canvas is drawn, then lets time
		// run again.
		bowAndArrow.Instance.menuCanvas.enabled = false;
		bowAndArrow.Instance.highscoreCanvas.enabled= false;
		bowAndArrow.Instance.instructionsCanvas.enabled = false;
		bowAndArrow.Instance.gameCanvas.enabled = true;
		Time.timeScale = 1;
	}

	/// <summary>
	/// The fuel bar shows once arrowboxcouter passes 1. Each second, 0.2 is taken off the slider
	/// and TimerFuel goes back to 0.
	/// </summary>
	void Update(){
		
		// TimerFuel goes back to 0 instead of dropping by 1, so the time past one second is lost
		// and each drain comes a little more than a second after the last. For example, a slider
		// at 1 reads about 0.8 after the first drain.
		if (arrowboxcouter > 1) {
			sliderobject.SetActive (true);
			TimerFuel += Time.deltaTime;
			if (TimerFuel > 1f) {
				Fuelcurrenthealth.value -= 0.2f;
				TimerFuel = 0;
			}
		}
		// This check runs every frame whatever the counter holds, and it comes after the
		// activation above, so once the value is at or below 0 the slider ends each frame hidden
		// even while arrowboxcouter keeps switching it on.
		if (Fuelcurrenthealth.value <= 0) {
			sliderobject.SetActive (false);
			
		}
	}
}
