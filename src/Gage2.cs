/*
 * Draws the power gage. Its static value fills toward 1 while Launcher.isSavePower holds a charge
 * and drops to 0 whenever the aim gage is running. Launcher reads the value when the shot is
 * released.
 */
using System;
using UnityEngine;

[Serializable]
public class Gage2 : UnityEngine.MonoBehaviour
{
	public Texture2D bgImage;
	public Texture2D fgImage;
	[NonSerialized]
	public static float value = 1.0f;
	public bool isUp = true;
	[NonSerialized]
	public static bool flag;

	public Gage2()
	{
	}

	public virtual void Start()
	{
	}

	public new virtual void OnGUI()
	{
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(420, 30, 110, 21));
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 110, 21), bgImage, UnityEngine.ScaleMode.StretchToFill, true, 10f);
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(2, 2, value * 106, 17));
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 106, 17), fgImage, UnityEngine.ScaleMode.StretchToFill, true, 10f);
		UnityEngine.GUI.EndGroup();
		UnityEngine.GUI.EndGroup();
	}

	public new virtual void Update()
	{
		if (Launcher.isSavePower)
		{
			if (value < 1)
				value += UnityEngine.Time.deltaTime / TitleMenu.speed;
		}
		else
		{
			// While the gage is stopped but no charge is held, such as after a shot is fired or
			// when the stage ends, the last value stays on screen.
			if (!Launcher.isStopGage)
				value = 0;
		}
	}

	public new virtual void Main()
	{
	}
}
