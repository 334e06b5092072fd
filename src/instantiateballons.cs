/*
 * Spawns a copy of the Ballons prefab at this object's position and rotation each time timeone
 * passes 5 seconds, until BallonNo reaches Totalballons.
 */
using UnityEngine;

public class instantiateballons : MonoBehaviour {

	private static instantiateballons instance;

	public static instantiateballons Instance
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
		
		
		// Any outside call to this method also counts toward Totalballons.
		Instantiate(Ballons,transform.position,transform.rotation);
		BallonNo+=1;
		
	}
	
	void Update ()
	{
		
		timeone+=Time.deltaTime;
		
		if(timeone>5f && BallonNo<Totalballons)
		{
			generateballons();
			timeone = 0;
		}
		
		
		
	}

}
