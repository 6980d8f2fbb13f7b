/*
 * Shows the saved high score once at start; the text does not refresh afterward.
 */
using System;

[Serializable]
public class HighScore : UnityEngine.MonoBehaviour
{

	public HighScore()
	{
	}

	public virtual void Start()
	{
		guiText.text = UnityEngine.PlayerPrefs.GetFloat("HighScore").ToString();
	}

	public new virtual void Update()
	{
	}

	public new virtual void Main()
	{
	}
}
