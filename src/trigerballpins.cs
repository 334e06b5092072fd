/*
 * Adds 2 to Gamemanager.Instance.counterballpins and destroys the object for each of four balloon
 * tags entering this trigger.
 */
using UnityEngine;

public class trigerballpins : MonoBehaviour
{
	public GameObject risingText;
	// Use this for initialization
	void Start ()
	{
	
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "umbrellabaloon"||
			col.gameObject.tag == "redbaloon"||
			col.gameObject.tag == "purplebaloon"||
			col.gameObject.tag == "orangebaloon") {
			Gamemanager.Instance.counterballpins += 2;
			Destroy (col.gameObject);
			Debug.Log ("counterballpins" + Gamemanager.Instance.counterballpins);
		}
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}
