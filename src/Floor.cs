/*
 * Ends each shot when a ball lands. It removes the ball, restarts the aim gage and moves the human
 * and shooter to a random spot. Once no balls remain, it shows a clear, ending or game-over object
 * and saves a higher total score. The static intStatus carries the outcome to OnGUI, which offers
 * a next-stage button only after a clear that is not the last stage.
 */
using System;

[Serializable]
public class Floor : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject objClear;
	public UnityEngine.GameObject objGameOver;
	public UnityEngine.GameObject objEnding;
	public UnityEngine.GUISkin mainmenuSkin;
	/// <summary>
	/// Scene1 resets this to 0 at the start of each stage; 1 means the stage was cleared and more
	/// stages remain, and 2 means game over.
	/// </summary>
	[NonSerialized]
	public static int intStatus;

	public Floor()
	{
	}

	public virtual void Start()
	{
	}

	public new virtual void Update()
	{
	}

	/// <summary>
	/// Any ball hitting the floor ends its shot. Clearing isStopGage and Gage1.value restarts the aim
	/// swing from zero.
	/// </summary>
	public new virtual void OnCollisionEnter2D(UnityEngine.Collision2D collision)
	{
		UnityEngine.Object.Destroy(collision.gameObject, 0.5f);
		Launcher.isStopGage = false;
		Gage1.value = 0;

		UnityEngine.GameObject gHuman = UnityEngine.GameObject.Find("human");
		UnityEngine.GameObject gShooter = UnityEngine.GameObject.Find("shooter");
		// Both objects move by the same random X in [0, 6), which keeps the shooter 1.39 left of
		// the human; for example, 4.0 puts the human at 4.0 and the shooter at 2.61.
		float randomPosition = UnityEngine.Random.Range(0, 6f);
		gHuman.transform.position = new UnityEngine.Vector3(randomPosition, gHuman.transform.position.y, gHuman.transform.position.z);
		gShooter.transform.position = new UnityEngine.Vector3(randomPosition - 1.39f, gShooter.transform.position.y, gShooter.transform.position.z);

		UnityEngine.GameObject objInstance;

		// 残数が0の時
		if (Score2.lastBallCount <= 0)
		{
			// Freezing the aim gage blocks Launcher from starting a new charge, and clearing
			// isSavePower cancels any charge in progress.
			Launcher.isStopGage = true;
			Launcher.isSavePower = false;

			// 得点が5以上の時はステージクリア、最終ステージならエンディング
			if (Score.score >= 5)
			{
				// Scene1 increments stageIndex after it picks the background, so at stage n the
				// index is n, and 10 here means the tenth stage has been played.
				if (TitleMenu.stageIndex >= 10)
				{
					objInstance = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(objEnding, new UnityEngine.Vector3(0, 0, -1), UnityEngine.Quaternion.identity);
					objInstance.transform.Rotate(0, 180, 0);
				}
				else
				{
					objInstance = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(objClear, new UnityEngine.Vector3(0, 0, -1), UnityEngine.Quaternion.identity);
					objInstance.transform.Rotate(0, 180, 0);

					// stageが進むためのボタン表示
					intStatus = 1;
				}

			}
			// ステージクリア出来ていない場合
			else
			{
				objInstance = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(objGameOver, new UnityEngine.Vector3(0, 0, -1), UnityEngine.Quaternion.identity);
				objInstance.transform.Rotate(0, 180, 0);

				// ゲームオーバー状態
				intStatus = 2;
			}

			// 最高得点の更新
			if (TitleMenu.scoreTotal > UnityEngine.PlayerPrefs.GetFloat("HighScore"))
			{
				UnityEngine.PlayerPrefs.SetFloat("HighScore", TitleMenu.scoreTotal);
				UnityEngine.PlayerPrefs.Save();
			}
		}
	}

	public new virtual void OnGUI()
	{
		// Only state 1 draws a button; pressing it reloads scene1, whose Start resets the
		// per-stage state and advances the stage.
		if (intStatus == 1)
		{
			UnityEngine.GUI.skin = mainmenuSkin;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(650, 300, 150, 100), string.Empty, UnityEngine.GUI.skin.FindStyle("btnNext")))
				UnityEngine.Application.LoadLevel("scene1");
		}
	}

	public new virtual void Main()
	{
	}
}
