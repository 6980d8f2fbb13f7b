/*
 * Shows the current stage score, shared through the static score field, every frame.
 */
using System;

[Serializable]
public class Score : UnityEngine.MonoBehaviour
{
	[NonSerialized]
	public static float score;

	public Score()
	{
	}

	public virtual void Start()
	{
	}

	public new virtual void Update()
	{
		guiText.text = score.ToString();
	}

	public new virtual void Main()
	{
	}
}
