using UnityEngine;

public class rotatefruit : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Spins about z at 200 degrees per second, counter-clockwise.
		transform.Rotate(0,0,Time.deltaTime*200);
	}
}
