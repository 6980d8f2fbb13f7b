/*
 * Starts each stage by resetting the stage state, choosing the background material by stage index
 * and advancing the index. It then offers a button back to the title.
 */
using System;
using UnityEngine;

[Serializable]
public class Scene1 : UnityEngine.MonoBehaviour
{
	public GUISkin mainmenuSkin;
	public Material[] materials;

	public Scene1()
	{
	}

	public virtual void Start()
	{
		Launcher.isStopGage = false;
		Launcher.isSavePower = false;
		Score.score = 0;
		Score2.lastBallCount = 10;
		Floor.intStatus = 0;

		GameObject obj = GameObject.Find("background");
		// The materials array needs one entry per stage played, because the index reads 0, 1, 2
		// and so on across successive loads.
		obj.renderer.material =  materials[TitleMenu.stageIndex];
		TitleMenu.stageIndex++;

		// ゲームの速さを上げる
		if (TitleMenu.stageIndex >= 5)
		{
			// From the fifth stage on, each load shortens a gage sweep by 0.19 seconds; for
			// example, 1.2 becomes 1.01 at stage five.
			TitleMenu.speed -= 0.19f;
		}
	}

	public new virtual void OnGUI()
	{
		UnityEngine.GUI.skin = mainmenuSkin;
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, 10, 150, 100), string.Empty, UnityEngine.GUI.skin.FindStyle("btnEnd")))
			UnityEngine.Application.LoadLevel("title");
	}

	public new virtual void Main()
	{
	}
}
