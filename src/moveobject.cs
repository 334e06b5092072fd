using UnityEngine;

/// <summary>
/// Moves the object up along its own y axis.
/// </summary>
public class moveobject : MonoBehaviour
{	
public float speed;
	// Use this for initialization
	void Start ()
	{
		// Overrides any inspector value, so the object always climbs at 2 units per second.
		speed=2f;
	}
	// Update is called once per frame
	void Update ()
	{
		transform.Translate(0,speed*Time.deltaTime,0);
	}
}
