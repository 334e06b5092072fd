using UnityEngine;

public class roatefruittwo : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Spins about z at 150 degrees per second; the negative sign turns it clockwise.
		transform.Rotate(0,0,-Time.deltaTime*150);
	}
}
