using UnityEngine;

public class triggerdestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		// Only logs the entry; the balloon stays in the scene.
		if (col.gameObject.tag== ("baloon"))
		{
			Debug.Log ("ballons triger enterrrrrrrr");
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
