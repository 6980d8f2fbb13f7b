// Stand-in for the iTween tween script: only Hash and ShakePosition, which src/ calls.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 start;
	float x, y, end;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	// Shakes the target for 1 s of game time within plus or minus the amounts under "x" and "y",
	// then puts it back where it was; a new shake of a shaking target starts the second anew.
	public static void ShakePosition(GameObject target, Hashtable args)
	{
		iTween shake = target.GetComponent<iTween>();
		if (shake == null)
		{
			shake = target.AddComponent<iTween>();
			shake.start = target.transform.position;
		}
		shake.x = args["x"] is float x ? x : 0;
		shake.y = args["y"] is float y ? y : 0;
		shake.end = Time.time + 1;
	}

	public void Update()
	{
		transform.position = start;
		if (Time.time >= end)
			gameObject.components.Remove(this);
		else
			transform.position = new Vector3(start.x + Random.Range(-x, x), start.y + Random.Range(-y, y), start.z);
	}
}
