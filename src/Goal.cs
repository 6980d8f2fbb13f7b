/*
 * Each trigger entry adds 0.5 to both the stage score and the running total. It also shakes the
 * goal net sideways and spawns a prefab that is destroyed after one second.
 */
using System;
using UnityEngine;

[Serializable]
public class Goal : UnityEngine.MonoBehaviour
{
	public GameObject objPrefab;

	public Goal()
	{
	}

	public virtual void Start()
	{
	}

	public new virtual void Update()
	{
	}

	public new virtual void OnTriggerEnter2D(Collider2D other)
	{
		Score.score += 0.5f;
		TitleMenu.scoreTotal += 0.5f;

		GameObject gNet = GameObject.Find("goalnet1");
		iTween.ShakePosition(gNet, iTween.Hash("x", -0.1f));

		GameObject obj = (GameObject)GameObject.Instantiate(objPrefab, new Vector3(-3, 1, 0), Quaternion.identity);
		GameObject.Destroy(obj, 1);
	}

	public new virtual void Main()
	{
	}
}
