/*
 * Moves this object around a loop of four scene objects named "a", "b", "c" and "d", turning to
 * face the current target and gliding toward it at speed. Flags Pa to Pd mark the target. Coming
 * within 1 unit of a point on x and z switches to the next point, and d leads back to a.
 */
using UnityEngine;

public class ballonsonemovepoints : MonoBehaviour {

	private static ballonsonemovepoints instance;

	public static ballonsonemovepoints Instance
	{
		get{
			return instance;
		}
	}

	void Awake()
	{
		instance = this;
	}

	public GameObject pointa;
	public GameObject pointb;
	public GameObject pointc;
	public GameObject pointd;

	public float speed;

	public bool Pa;
	public bool Pb;
	public bool Pc;
	public bool Pd;

	Vector3 target;
	Quaternion targetrotation;

	Vector3 target1;
	Quaternion targetrotation1;

	Vector3 target2;
	Quaternion targetrotation2;

	Vector3 target3;
	Quaternion targetrotation3;

	void Start () {

		// Find returns null when no active object has the name, and Update then fails on its first
		// transform read. Any inspector values for these fields are replaced here.
		pointa = GameObject.Find ("a");
		pointb = GameObject.Find ("b");
		pointc = GameObject.Find ("c");
		pointd = GameObject.Find ("d");

		// Only Pa is set here; since Pa comes first in the chain below, the loop starts at a
		// whatever the other flags hold.
		Pa = true;






	
	}
	
	// Update is called once per frame
	void Update () {

		// The else-if chain follows only the first true flag. Slerp by 3 * deltaTime turns about
		// 0.05 of the remaining angle per frame at 60 fps, so turning eases out. MoveTowards never
		// overshoots: at a speed of 6 and 60 fps, the object moves 0.1 units a frame.
		if (Pa) {

			target = pointa.transform.position;
			targetrotation = Quaternion.LookRotation (target - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, targetrotation, 3 * Time.deltaTime);
			transform.position = Vector3.MoveTowards (transform.position, pointa.transform.position, Time.deltaTime * speed);

		}
	
		else if (Pb) {

			target1 = pointb.transform.position;
			targetrotation1 = Quaternion.LookRotation (target1 - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, targetrotation1, 3 * Time.deltaTime);
			transform.position = Vector3.MoveTowards (transform.position, pointb.transform.position, Time.deltaTime * speed);

		} else if (Pc) {

			target2 = pointc.transform.position;
			targetrotation2 = Quaternion.LookRotation (target2 - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, targetrotation2, 3 * Time.deltaTime);
			transform.position = Vector3.MoveTowards (transform.position, pointc.transform.position, Time.deltaTime * speed);

		} else if (Pd) {

			target3 = pointd.transform.position;
			targetrotation3 = Quaternion.LookRotation (target3 - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, targetrotation3, 3 * Time.deltaTime);
			transform.position = Vector3.MoveTowards (transform.position, pointd.transform.position, Time.deltaTime * speed);

		}


		// The arrival test is a 2 by 2 box on x and z that ignores height and the current flag: an
		// object at (10.5, y, 3) counts as at a point at (10, 0, 3.8). The checks run a, b, c, d
		// in order, so where boxes overlap, the later check sets the flags.
		if (transform.position.x <= pointa.transform.position.x + 1) {

			if (transform.position.x >= pointa.transform.position.x - 1) {

				if (transform.position.z <= pointa.transform.position.z + 1) {

					if (transform.position.z >= pointa.transform.position.z - 1) {
						Pa = false;
						Pb = true;
						Pc = false;
						Pd = false;
					}
				}
			}
		}


		if (transform.position.x <= pointb.transform.position.x + 1) {

			if (transform.position.x >= pointb.transform.position.x - 1) {

				if (transform.position.z <= pointb.transform.position.z + 1) {

					if (transform.position.z >= pointb.transform.position.z - 1) {
						Pa = false;
						Pb = false;
						Pc = true;
						Pd = false;
					}
				}
			}
		}

		if (transform.position.x <= pointc.transform.position.x + 1) {

			if (transform.position.x >= pointc.transform.position.x - 1) {

				if (transform.position.z <= pointc.transform.position.z + 1) {

					if (transform.position.z >= pointc.transform.position.z - 1) {
						Pa = false;
						Pb = false;
						Pc = false;
						Pd = true;
					}
				}
			}
		}

		// Reaching d wraps the loop back to a.
		if (transform.position.x <= pointd.transform.position.x + 1) {

			if (transform.position.x >= pointd.transform.position.x - 1) {

				if (transform.position.z <= pointd.transform.position.z + 1) {

					if (transform.position.z >= pointd.transform.position.z - 1) {
						Pa = true;
						Pb = false;
						Pc = false;
						Pd = false;
					}
				}
			}
		}


}
}
