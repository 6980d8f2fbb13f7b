// One class, so that the tests, which share the game's static state, run one after another.
using UnityEngine;
using Xunit;

public class GameTests
{
	// A host in scene1 after the stage's first frame, with the given stages already played.
	static Host Stage(int played = 0)
	{
		// The tests share static state, so each stage starts from a zero high score and a zero aim
		// value.
		PlayerPrefs.SetFloat("HighScore", 0);
		Gage1.value = 0;
		Host host = new Host();
		host.Run("wait 0.02");
		// Set only after the title's first frame, which the title test shows leaves stageIndex at
		// 0.
		TitleMenu.stageIndex = played;
		// A click at (20, 20) hits the start button; the level loads at the end of that frame, and
		// the next wait runs the stage's Start.
		host.Run("click 20 20");
		host.Run("wait 0.02");
		return host;
	}

	static Host Shot()
	{
		Host host = Stage();
		host.Run("press");
		host.Run("release");
		return host;
	}

	/// <summary>
	/// Throws if no object of that name is in the level.
	/// </summary>
	static string Text(string name) => GameObject.Find(name).GetComponent<GUIText>().text;

	[Fact]
	public void TitleShowsTheHighScoreStartsAStageAndResetsOnReturn()
	{
		PlayerPrefs.SetFloat("HighScore", 7);
		Host host = new Host();
		Assert.Contains("Label lblHighScore 最高得点：7", host.Run("wait 0.02"));
		// The point (300, 300) lies outside every button, so the title stays.
		Assert.Contains("level title", host.Run("click 300 300"));
		Assert.Contains("level scene1", host.Run("click 20 20"));
		host.Run("wait 0.1");
		TitleMenu.scoreTotal = 3;
		TitleMenu.speed = 0.5f;
		Assert.Contains("level title", host.Run("click 20 20"));
		host.Run("wait 0.02");
		Assert.Equal((0, 0f, 1.2f), (TitleMenu.stageIndex, TitleMenu.scoreTotal, TitleMenu.speed));
	}

	[Theory]
	[InlineData(0, "stage1", 1.2f)]
	[InlineData(4, "stage5", 1.01f)]
	public void StageStartResetsTheStageAndSpeedsUpFromStageFive(int played, string material, float speed)
	{
		// Dirty values that the stage's first frame must reset.
		Score.score = 3;
		Floor.intStatus = 1;
		Launcher.isStopGage = true;
		Stage(played);
		Assert.Equal(("0", "10", 0, false), (Text("score"), Text("balls"), Floor.intStatus, Launcher.isStopGage));
		Assert.Equal(material, GameObject.Find("background").renderer.material.name);
		Assert.Equal(speed, TitleMenu.speed, 3);
	}

	[Fact]
	public void AimSweepsBothWaysTurnsTheCannonAndHoldsWhileFireIsHeld()
	{
		Host host = Stage();
		// Stage has already run three frames, so 19 more bring the time to 0.44 s.
		string screen = host.Run("wait 0.38");
		Assert.Contains("Texture (422, 72, 35.3, 17)", screen);
		Assert.Contains("shooter at (0, -2, 0), rotation 60° about (0, 0, 1)", screen);
		host.Run("wait 1.6");
		Assert.InRange(Gage1.value, 0.3f, 0.37f);
		host.Run("wait 1");
		Assert.InRange(Gage1.value, 0.4f, 0.47f);
		host.Run("press");
		float held = Gage1.value;
		host.Run("wait 0.5");
		// Exact equality: while Fire is held, the aim value does not change at all.
		Assert.Equal(held, Gage1.value);
	}

	[Fact]
	public void ReleaseShootsAlongTheAimWithItsPowerAndPressesInPlayAreIgnored()
	{
		Host host = Stage();
		host.Run("wait 0.56");
		host.Run("press");
		Assert.Contains("Texture (422, 32, 51.2, 17)", host.Run("wait 0.58"));
		Assert.Contains("ball(Clone) at (0, -2, 0), velocity (-10.253, 10.253)", host.Run("release"));
		Assert.Equal(9, Score2.lastBallCount);
		host.Run("press");
		host.Run("release");
		// The second press and release, made with a ball in play, create no second clone.
		Assert.Single(GameObject.level, obj => obj.name == "ball(Clone)");
	}

	[Fact]
	public void GoalScoresHalfAPointShakesTheNetAndShowsAnEffectForASecond()
	{
		Host host = Shot();
		TitleMenu.scoreTotal = 1;
		Assert.Contains("effect(Clone) at (-3, 1, 0)", host.Run("goal"));
		Assert.Equal(("0.5", "1.5"), (Text("score"), Text("total")));
		Assert.NotNull(GameObject.Find("goalnet1").GetComponent<iTween>());
		// Fifty frames later the effect is gone, although the screen from the goal frame still
		// showed it.
		Assert.DoesNotContain("effect(Clone)", host.Run("wait 1"));
	}

	[Fact]
	public void RingShakesTheRingAndTheNetWithoutScoring()
	{
		Shot().Run("ring");
		Assert.NotNull(GameObject.Find("ring1").GetComponent<iTween>());
		Assert.NotNull(GameObject.Find("goalnet1").GetComponent<iTween>());
		Assert.Equal("0", Text("score"));
	}

	[Fact]
	public void FloorRemovesTheBallRestartsTheAimAndMovesTheShooter()
	{
		Host host = Shot();
		Assert.Contains("ball(Clone)", host.Run("floor"));
		Assert.InRange(Gage1.value, 0, 0.02f);
		Vector3 human = GameObject.Find("human").transform.position;
		Assert.NotEqual(1.39f, human.x);
		Assert.Equal(human.x - 1.39f, GameObject.Find("shooter").transform.position.x, 4);
		// The ball is still listed right after the floor frame and is gone after 26 more frames.
		Assert.DoesNotContain("ball(Clone)", host.Run("wait 0.52"));
	}

	[Fact]
	public void ClearedStageSavesTheHighScoreAndNextOpensTheNextStage()
	{
		Host host = Shot();
		// With no balls left, this floor contact ends the stage.
		Score2.lastBallCount = 0;
		Score.score = 5;
		TitleMenu.scoreTotal = 12.5f;
		string screen = host.Run("floor");
		Assert.Contains("clear(Clone)", screen);
		Assert.Contains("Button btnNext (650, 300, 150, 100)", screen);
		Assert.Equal(12.5f, PlayerPrefs.GetFloat("HighScore"));
		// The point (700, 350) lies inside btnNext at (650, 300, 150, 100), since 650 ≤ 700 < 800
		// and 300 ≤ 350 < 400.
		host.Run("click 700 350");
		// The new level loaded at the end of the click frame, so this frame runs its Start and
		// shows stage2.
		Assert.Contains("background at (0, 0, 0), material stage2", host.Run("wait 0.02"));
		Assert.Equal("12.5", Text("highscore"));
	}

	[Theory]
	[InlineData(0, 4.5f, "gameover(Clone)")]
	[InlineData(9, 5f, "ending(Clone)")]
	public void StageEndsWithoutNextOnGameOverAndAfterTheTenthStage(int played, float score, string shown)
	{
		Host host = Stage(played);
		host.Run("press");
		host.Run("release");
		Score2.lastBallCount = 0;
		Score.score = score;
		// A stored high score above the final total must stay unchanged.
		PlayerPrefs.SetFloat("HighScore", 20);
		string screen = host.Run("floor");
		Assert.Contains(shown, screen);
		Assert.DoesNotContain("btnNext", screen);
		Assert.Equal(20, PlayerPrefs.GetFloat("HighScore"));
	}

	[Fact]
	public void HudPanelDrawsItsTextureAtTheTopLeft()
	{
		Assert.Contains("Texture (0, 0, 110, 100)", Stage().Run("wait 0.02"));
	}
}
