/*
 * Spawns an unrotated copy of the Ballons prefab at this object's position each time timeone
 * passes 5 seconds, until BallonNo reaches Totalballons.
 */
using UnityEngine;

public class instantiatebaloonfour : MonoBehaviour {

	private static instantiatebaloonfour instance;

	public static instantiatebaloonfour Instance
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

		// The timer keeps counting after the limit is reached, but no more spawns happen.
		timeone+=Time.deltaTime;

		if(timeone>5f && BallonNo<Totalballons)
		{
			generateballons();
			timeone = 0;
		}



	}
}
