/*
 * Spawns an unrotated copy of the Ballons prefab at this object's position each time timeone
 * passes 4 seconds, until BallonNo reaches Totalballons.
 */
using UnityEngine;

public class instantiatebaloonthree : MonoBehaviour {

	private static instantiatebaloonthree instance;

	public static instantiatebaloonthree Instance
	{
		get{
			return instance;
		}
	}

	void Awake()
	{
		instance = this;
	}


	public GameObject Ballons;
	public int BallonNo;
	public float timeone;
	public int Totalballons=5;

	void Start () 
	{

		BallonNo = 0;

	}

	public void generateballons()
	{


		Instantiate(Ballons,transform.position,Quaternion.identity);
		BallonNo+=1;

	}

	void Update ()
	{

		timeone+=Time.deltaTime;

		// With the default limit of 5, the last spawn comes after about 20 seconds.
		if(timeone>4f && BallonNo<Totalballons)
		{
			generateballons();
			timeone = 0;
		}



	}

}
