/*
 * Runs the main menu scene: Start hides the quit panel and shows ads, and the buttons load the
 * "levels" scene, open store pages or quit. Escape opens or closes a quit panel, and all audio is
 * muted while that panel is open.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Mainmenu : MonoBehaviour {

	public  GameObject levelquitpanel;


	void Start(){
		levelquitpanel.SetActive (false);


		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			AdsManager.Instance.nativeaddLarge();
			AdsManager.Instance.ShowBannerAtTopleft();

		}

	}

	public void onplay()
	{
		// LoadScene takes effect on the next frame, so the ad call below still runs.
		SceneManager.LoadScene ("levels");
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			AdsManager.Instance.playbuttonadd ();
		}

	}

	public void onarcherygif(){
		
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.archerygame");

	}

	public void onrateus()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.fruitshooter");

	}

	public void onyesquit()
	{
		Application.Quit ();
	}

	public void onnoquit()
	{
		levelquitpanel.SetActive(false);

		AudioListener.volume = 1;
		Time.timeScale = 1;
	}

	public void onquitpressnew()
	{

		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			AdsManager.Instance.BackPressads ();
		}


		levelquitpanel.SetActive(true);
	}



	void Update()
	{
		// Each Escape press runs only one branch, so Escape toggles the panel. Both branches set
		// timeScale to 1; the opening branch mutes AudioListener, and the closing branch and
		// onnoquit restore the volume.
		if(Input.GetKeyDown(KeyCode.Escape) && !levelquitpanel.activeSelf)
		{


			if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
				AdsManager.Instance.LevelQuittt ();
			}


			levelquitpanel.SetActive(true);

			Time.timeScale = 1;

			AudioListener.volume = 0;
		}
		else if(Input.GetKeyDown(KeyCode.Escape) && levelquitpanel.activeSelf)
		{ 
			levelquitpanel.SetActive(false);

			Time.timeScale = 1;
			AudioListener.volume = 1;

		}
			

	}


}
