using UnityEngine;

/// <summary>
/// Holds the level scene's four canvases for Gamemanager.startGamebowarrow.
/// </summary>
public class bowAndArrow : MonoBehaviour {

	private static bowAndArrow instance;

	public static bowAndArrow Instance
	{
		get{
			return instance;
		}
	}

	void Awake()
	{
		instance = this;
	}

	public Canvas menuCanvas;
	public Canvas highscoreCanvas;
	public Canvas instructionsCanvas;
	public Canvas gameCanvas;
}
