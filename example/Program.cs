// The host's part of the engine: builds the two levels in code (no scenes are written; the art is
// blank), runs the frame loop, and plays typed commands, printing the screen after each.
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

public class Host
{
	const string Help = "commands: wait S | press | release | click X Y | goal | ring | floor\n";
	/// <summary>
	/// Holds the four custom styles that the menus look up by name; Screen prints these names for
	/// each drawn label and button.
	/// </summary>
	GUISkin skin = new GUISkin { customStyles = new[] { "btnStart", "btnEnd", "btnNext", "lblHighScore" }.Select(n => new GUIStyle { name = n }).ToArray() };
	/// <summary>
	/// Objects that have already been sent Start; Load clears this set along with the level.
	/// </summary>
	HashSet<GameObject> started = new HashSet<GameObject>();
	string level;

	public static void Main()
	{
		Host host = new Host();
		Console.Write(Help + host.Screen());
		string line;
		while ((line = Console.ReadLine()) != null)
			Console.Write(host.Run(line));
	}

	public Host()
	{
		Time.time = 0;
		Load("title");
	}

	static T Make<T>(string name, bool inLevel = true) where T : Component, new()
	{
		GameObject obj = new GameObject(name);
		// Objects made with inLevel false, such as the ball and the effects, are kept only as
		// prefabs: they get no messages and are not printed until Instantiate puts a clone in the
		// level.
		if (inLevel)
			GameObject.level.Add(obj);
		return obj.AddComponent<T>();
	}

	static GameObject Place(string name, float x, float y)
	{
		GameObject obj = Make<Transform>(name).gameObject;
		obj.transform.position = new Vector3(x, y, 0);
		return obj;
	}

	void Load(string name)
	{
		level = name;
		GameObject.level.Clear();
		started.Clear();
		if (name == "title")
		{
			Make<TitleMenu>("title").mainmenuSkin = skin;
			return;
		}
		Make<Renderer>("background");
		Scene1 scene = Make<Scene1>("scene1");
		scene.mainmenuSkin = skin;
		// Ten materials, named stage1 to stage10.
		scene.materials = Enumerable.Range(1, 10).Select(i => new Material { name = "stage" + i }).ToArray();
		Make<background>("panel").bgImage = new Texture2D();
		Gage1 aim = Make<Gage1>("gage1");
		aim.bgImage = aim.fgImage = new Texture2D();
		Gage2 power = Make<Gage2>("gage2");
		power.bgImage = power.fgImage = new Texture2D();
		Make<GUIText>("score").gameObject.AddComponent<Score>();
		Make<GUIText>("balls").gameObject.AddComponent<Score2>();
		Make<GUIText>("total").gameObject.AddComponent<Score3>();
		Make<GUIText>("highscore").gameObject.AddComponent<HighScore>();
		Place("human", 1.39f, -2);
		GameObject shooter = Place("shooter", 0, -2);
		shooter.AddComponent<Cannon>();
		GameObject ball = Make<Rigidbody2D>("ball", false).gameObject;
		ball.AddComponent<Collider2D>();
		shooter.AddComponent<Launcher>().shellPrefab = ball;
		Place("ring1", -3, 1).AddComponent<Ring>();
		Place("goalnet1", -3, 0.6f);
		Place("goal", -3, 0.8f).AddComponent<Goal>().objPrefab = Make<Transform>("effect", false).gameObject;
		Floor floor = Place("floor", 0, -3).AddComponent<Floor>();
		floor.objClear = Make<Transform>("clear", false).gameObject;
		floor.objGameOver = Make<Transform>("gameover", false).gameObject;
		floor.objEnding = Make<Transform>("ending", false).gameObject;
		floor.mainmenuSkin = skin;
	}

	void Frame()
	{
		Time.deltaTime = 0.02f;
		Time.time += Time.deltaTime;
		GUI.drawn.Clear();
		// A snapshot, so objects instantiated during this frame's messages get nothing until the
		// next frame.
		GameObject[] all = GameObject.level.ToArray();
		// HashSet.Add returns true only the first time, so each object is sent Start once, on its
		// first frame.
		foreach (GameObject obj in all.Where(started.Add))
			obj.SendMessage("Start");
		foreach (GameObject obj in all)
			obj.SendMessage("Update");
		foreach (GameObject obj in all)
			obj.SendMessage("OnGUI");
		// Destroy only stamps a time, so an object destroyed with delay 0 is removed here, after
		// it has still been updated and drawn in this frame.
		GameObject.level.RemoveAll(obj => obj.destroyAt <= Time.time);
		// Clearing the button state and the click here makes each of them last exactly one frame.
		Input.buttonDown = Input.buttonUp = null;
		GUI.click = null;
		if (Application.levelToLoad != null)
			Load(Application.levelToLoad);
		Application.levelToLoad = null;
	}

	// The newest ball in play hits every object that has a T.
	string Hit<T>(string message, Func<GameObject, object> with) where T : Component
	{
		// Prefabs are not in the level, so only instantiated balls are found; LastOrDefault picks
		// the one added last.
		GameObject ball = GameObject.level.LastOrDefault(obj => obj.rigidbody2D != null);
		if (ball == null)
			return "no ball in play\n";
		foreach (GameObject obj in GameObject.level.Where(obj => obj.GetComponent<T>() != null).ToArray())
			obj.SendMessage(message, with(ball));
		Frame();
		return Screen();
	}

	public string Run(string command)
	{
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.FirstOrDefault())
			{
				case "wait":
					// Seconds become whole 0.02 s frames: wait 0.38 runs 19 frames, and a value
					// that rounds to zero or below runs none but still prints the screen.
					for (int frames = (int)MathF.Round(float.Parse(words[1]) / 0.02f); frames > 0; frames--)
						Frame();
					return Screen();
				case "press":
				case "release":
					if (words[0] == "press")
						Input.buttonDown = "Fire1";
					else
						Input.buttonUp = "Fire1";
					Frame();
					return Screen();
				case "click":
					GUI.click = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
					Frame();
					return Screen();
				case "goal":
					return Hit<Goal>("OnTriggerEnter2D", ball => ball.GetComponent<Collider2D>());
				case "ring":
					return Hit<Ring>("OnCollisionEnter2D", ball => new Collision2D { gameObject = ball });
				case "floor":
					return Hit<Floor>("OnCollisionEnter2D", ball => new Collision2D { gameObject = ball });
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
		}
		// Unknown or empty commands, and missing or unreadable numbers, fall through to the help
		// text.
		return Help;
	}

	public string Screen()
	{
		StringBuilder screen = new StringBuilder($"== level {level}, time {Time.time:0.00} s\n");
		foreach (string drawn in GUI.drawn)
			screen.Append($"  {drawn}\n");
		foreach (GameObject obj in GameObject.level)
		{
			screen.Append($"{obj.name} at {obj.transform.position}");
			// The identity rotation has w equal to 1, so objects that were never rotated print no
			// rotation.
			if (obj.transform.rotation.w < 1)
				screen.Append($", rotation {obj.transform.rotation}");
			if (obj.GetComponent<GUIText>() != null)
				screen.Append($", text {obj.GetComponent<GUIText>().text}");
			if (obj.renderer?.material != null)
				screen.Append($", material {obj.renderer.material.name}");
			if (obj.rigidbody2D != null)
				screen.Append($", velocity {obj.rigidbody2D.velocity}");
			screen.Append('\n');
		}
		return screen.ToString();
	}
}
