/*
 * Holds two inspector fields, other and hoverForce; its Start and Update do nothing.
 */
using UnityEngine;

public class addingforce : MonoBehaviour {

	public GameObject other;
	public float hoverForce;
	void Start () {


	}
	void Update () {

	}


}
