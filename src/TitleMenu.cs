/*
 * Title screen that resets the stage index, total score and gage speed for the whole run on start.
 * It shows the saved high score and loads scene1 when start is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class TitleMenu : UnityEngine.MonoBehaviour
{
	[NonSerialized]
	public static float speed = 1.2f;
	public GUISkin mainmenuSkin;
	[NonSerialized]
	public static int stageIndex;
	[NonSerialized]
	public static float scoreTotal;

	public TitleMenu()
	{
	}

	public virtual void Start()
	{
		stageIndex = 0;
		scoreTotal = 0;
		speed = 1.2f;
	}

	public new virtual void OnGUI()
	{
		UnityEngine.GUI.skin = mainmenuSkin;
		UnityEngine.GUI.Label(new UnityEngine.Rect(600, 10, 50, 50), "最高得点：" + UnityEngine.PlayerPrefs.GetFloat("HighScore").ToString(), UnityEngine.GUI.skin.FindStyle("lblHighScore"));
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, 10, 200, 150), string.Empty, UnityEngine.GUI.skin.FindStyle("btnStart")))
			UnityEngine.Application.LoadLevel("scene1");
	}

	public new virtual void Main()
	{
	}
}
