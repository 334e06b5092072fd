using UnityEngine;

public class mutesounds : MonoBehaviour
{
public bool muted;
public GameObject muteButton;
public GameObject enableButton;
	
	// Use this for initialization
	void Start ()
	{
		// An unset "Sound" key returns an empty string and matches neither branch, leaving the
		// volume and buttons as they are.
		if (PlayerPrefs.GetString ("Sound") == "muted") {
			AudioListener.volume=0;
			muteButton.SetActive(true);
			enableButton.SetActive(false);
		}
		if(PlayerPrefs.GetString("Sound") == "enabled"){
			AudioListener.volume=1;
			muteButton.SetActive(false);
			enableButton.SetActive(true);
		}
		// The flag follows what was saved, so the first click after start unmutes a saved mute.
		muted = PlayerPrefs.GetString ("Sound") == "muted";
	}
	public void onClick()
	{
		if (muted == false) {
			muteButton.SetActive (true);
			enableButton.SetActive (false);
			AudioListener.volume = 0;
			muted = true;
			PlayerPrefs.SetString ("Sound", "muted");
		} else {
			muteButton.SetActive (false);
			enableButton.SetActive (true);
			AudioListener.volume = 1.0f;
			muted = false;
			PlayerPrefs.SetString ("Sound", "enabled");
		}
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}
