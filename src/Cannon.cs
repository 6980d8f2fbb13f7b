/*
 * Each frame tilts this object about the Z axis from the aim gage: a gage value of 0 gives 90
 * degrees and a value of 1 gives 0.
 */
using System;

[Serializable]
public class Cannon : UnityEngine.MonoBehaviour
{
	public Cannon()
	{
	}

	public virtual void Start()
	{
	}

	public new virtual void Update()
	{
		float z = 90 - 90 * Gage1.value;
		transform.rotation = UnityEngine.Quaternion.AngleAxis(z, new UnityEngine.Vector3(0, 0, 1));
	}

	public new virtual void Main()
	{
	}
}
