/*
 * Spawns an unrotated copy of the Ballons prefab at this object's position each time timeone
 * passes 5 seconds, until BallonNo reaches Totalballons.
 */
using UnityEngine;

public class instantiatefruitsix : MonoBehaviour {

	private static instantiatefruitsix instance;

	public static instantiatefruitsix Instance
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
		
		// Resetting to 0 drops the overshoot, so spawns come slightly more than 5 seconds apart.
		if(timeone>5f && BallonNo<Totalballons)
		{
			generateballons();
			timeone = 0;
		}
		
		
		
	}
}
