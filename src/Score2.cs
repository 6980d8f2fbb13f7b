/*
 * Holds the number of balls left in the stage and shows it every frame. Launcher subtracts one per
 * shot, and Floor ends the stage when it reaches zero.
 */
using System;

[Serializable]
public class Score2 : UnityEngine.MonoBehaviour
{
	[NonSerialized]
	public static float lastBallCount;
	public float startCount = 10;

	public Score2()
	{
	}

	public virtual void Start()
	{
		lastBallCount = startCount;
	}

	public new virtual void Update()
	{
		guiText.text = lastBallCount.ToString();
	}

	public new virtual void Main()
	{
	}
}
