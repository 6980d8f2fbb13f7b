/*
 * Shows the score total across all stages, kept in TitleMenu, every frame.
 */
using System;

[Serializable]
public class Score3 : UnityEngine.MonoBehaviour
{

	public Score3()
	{
	}

	public virtual void Start()
	{
	}

	public new virtual void Update()
	{
		guiText.text = TitleMenu.scoreTotal.ToString();
	}

	public new virtual void Main()
	{
	}
}
