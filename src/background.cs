/*
 * Draws its texture on every GUI pass, stretched into a 110 by 100 box at the top-left corner of
 * the screen.
 */
using System;
using UnityEngine;

[Serializable]
public class background : UnityEngine.MonoBehaviour
{
	public Texture2D bgImage;

	public background()
	{
	}

	public virtual void Start()
	{
	}

	public new virtual void OnGUI()
	{
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(0, 0, 110, 100));
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 110, 100), bgImage, UnityEngine.ScaleMode.StretchToFill, true, 10f);
		UnityEngine.GUI.EndGroup();
	}

	public new virtual void Update()
	{
	}

	public new virtual void Main()
	{
	}
}
