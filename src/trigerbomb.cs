using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class trigerbomb : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	void OnTriggerEnter(Collider col)
	{
		// Only these four tags are destroyed; objects tagged "baloon" pass through untouched. Tags
		// must match exactly.
		if (col.gameObject.tag == ("umbrellabaloon") || col.gameObject.tag == ("redbaloon") || col.gameObject.tag == ("purplebaloon") || col.gameObject.tag == ("orangebaloon"))
		{
			Debug.Log("bomb is working in whole area");
			Destroy(col.gameObject);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
