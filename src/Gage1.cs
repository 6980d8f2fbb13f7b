/*
 * Draws the aim gage and sweeps its shared static value between 0 and 1 each frame while
 * Launcher.isStopGage is false, reversing direction at each end. Cannon turns this value into its
 * angle, and Floor resets it to 0 after each shot.
 */
using System;

[Serializable]
public class Gage1 : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D bgImage;
	public UnityEngine.Texture2D fgImage;
	[NonSerialized]
	public static float value;
	/// <summary>
	/// True while the value is falling back toward 0.
	/// </summary>
	public bool isUp;
	[NonSerialized]
	public static bool flag;

	public Gage1()
	{
	}

	static Gage1()
	{
	}

	public virtual void Start()
	{
	}

	public new virtual void OnGUI()
	{
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(420, 70, 110, 21));
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 110, 21), bgImage, UnityEngine.ScaleMode.StretchToFill, true, 10f);
		// Inner group width clips the bar, e.g. value 0.5 shows 53 of 106 pixels.
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(2, 2, value * 106, 17));
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 106, 17), fgImage, UnityEngine.ScaleMode.StretchToFill, true, 10f);
		UnityEngine.GUI.EndGroup();
		UnityEngine.GUI.EndGroup();
	}

	public new virtual void Update()
	{
		if (!Launcher.isStopGage)
		{
			if (isUp)
			{
				if (value > 0)
				{
					// One full sweep takes TitleMenu.speed seconds, for example 1.2 seconds at the
					// starting speed. A step may overshoot slightly, and the next frame clamps it.
					value -= UnityEngine.Time.deltaTime / TitleMenu.speed;
				}
				else
				{
					isUp = false;
					value = 0;
				}
			}
			else
			{
				if (value < 1)
				{
					value += UnityEngine.Time.deltaTime / TitleMenu.speed;
				}
				else
				{
					isUp = true;
					value = 1.0f;
				}
			}
		}
	}

	public new virtual void Main()
	{
	}
}
