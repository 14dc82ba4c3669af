// The start: does Unity's part and no more. It builds the scene (blank placeholders for art, the
// fields the inspector would set), runs the frames, hands in the typed input and prints the screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	const string help = "commands: tap X Y | swipe X1 Y1 X2 Y2 | key p|o|escape | click X Y | wait S";
	/// <summary>
	/// Set by Game; Show reads the player's position and the hero's current clip through it.
	/// </summary>
	static start game;
	/// <summary>
	/// Set by Demo and cleared by Game; while it is non-null, Show reports the camera scene instead
	/// of the game.
	/// </summary>
	static Camera demo;

	public static void Main(string[] args)
	{
		// The first argument picks the scene: "demo" builds only a camera and a dinosaur, and any
		// other argument, or none, builds the whole game.
		if (args.FirstOrDefault() == "demo")
			Demo();
		else
			Game();
		string line;
		// The loop ends when a script calls Application.Quit, which sets Host.quit, or when
		// standard input runs out.
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			if (Do(line))
				Console.WriteLine(Show());
			else
				Console.WriteLine(help);
		}
	}

	// One typed command: the frames it takes, with its input.
	public static bool Do(string line)
	{
		// Runs of spaces count as one separator, so "tap  10   20" still gives three words.
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// A key is one frame with that name as the key pressed; "escape" also matches
		// KeyCode.Escape, whose name is compared in lower case.
		if (w.Length == 2 && w[0] == "key")
		{
			Host.Step(key: w[1]);
			return true;
		}
		// Numbers are parsed with the invariant culture, so "1.5" works in any locale; a word that
		// is not a number becomes NaN, and the check below then rejects the whole line.
		var n = w.Skip(1).Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : float.NaN).ToArray();
		// An empty line or any bad number prints the help and runs no frame.
		if (w.Length == 0 || n.Any(float.IsNaN))
			return false;
		// The argument count must match too: "tap 10" or "wait 1 2" falls through to false.
		switch (w[0], n.Length)
		{
			case ("tap", 2):
				// A tap is two frames, down and then up at the same point.
				Touch(TouchPhase.Began, n[0], n[1]);
				Touch(TouchPhase.Ended, n[0], n[1]);
				return true;
			case ("swipe", 4):
				// A swipe is three frames: down at the start point, then moved and lifted at the
				// end point, so the finger jumps from X1 Y1 to X2 Y2 in one frame.
				Touch(TouchPhase.Began, n[0], n[1]);
				Touch(TouchPhase.Moved, n[2], n[3]);
				Touch(TouchPhase.Ended, n[2], n[3]);
				return true;
			case ("click", 2):
				// A click lasts one frame and is seen only by GUI.Button, in GUI points with the
				// origin top-left.
				Host.Step(click: new Vector2(n[0], n[1]));
				return true;
			case ("wait", 1):
				// Steps frames until the clock has moved on by S seconds; the 0.001 slack keeps
				// float error in the summed frame times from adding a frame, so "wait 1" at 60
				// frames a second runs 60 frames rather than possibly 61. Zero or a negative S
				// runs none, and a quit stops it early.
				for (float end = Time.time + n[0]; Time.time < end - 0.001f && !Host.quit;)
					Host.Step();
				return true;
		}
		return false;
	}

	/// <summary>
	/// One frame with a single finger at (x, y) in the given phase.
	/// </summary>
	static void Touch(TouchPhase phase, float x, float y) =>
		Host.Step(new[] { new Touch { position = new Vector2(x, y), phase = phase } });

	public static string Show()
	{
		// Only Demo sets demo, so this reports its camera and the clip last started on the
		// animated object.
		if (demo != null)
			return "time " + Time.time.ToString("F1", CultureInfo.InvariantCulture) + "  camera " + demo.transform.position + "  dino " + Host.Clip(demo.selectAnimatedObject);
		// Only labels on live objects are found, and blank ones are dropped, so a hidden or empty
		// label does not show.
		var texts = UnityEngine.Object.FindObjectsOfType(typeof(TextMesh)).Select(t => ((TextMesh)t).text).Where(t => t != "");
		// pos, p and speed are static members read from their classes; sky is empty until a script
		// sets a skybox.
		return "time " + Time.time.ToString("F1", CultureInfo.InvariantCulture) + "  pos " + start.pos + "  lane " + gesturedetection2.p + "  speed " + start.speed
			+ "  player " + game.transform.position + "  hero " + Host.Clip(game.eric.animation) + "  sky " + RenderSettings.skybox?.name
			+ "\ntexts: " + string.Join(" | ", texts);
	}

	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		// Setting the parent first and localPosition after makes x, y and z relative to the
		// parent, because the parent setter keeps the world position the object already had.
		var g = new GameObject(name);
		g.transform.parent = parent?.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// The sizes are full widths of a box centred on the object, not half-widths.
	/// </summary>
	static void Box(GameObject g, float x, float y, float z) => g.AddComponent<Collider>().size = new Vector3(x, y, z);

	static Animation Clips(GameObject g, params string[] loops)
	{
		var a = g.AddComponent<Animation>();
		// Only the named clips loop; a clip named later is made on first use and plays once.
		foreach (var clip in loops)
			a[clip].wrapMode = WrapMode.Loop;
		return a;
	}

	static TextMesh Text(string name, GameObject parent, string text = "")
	{
		var t = Make(name, parent).AddComponent<TextMesh>();
		t.text = text;
		return t;
	}

	static AudioSource Sound(GameObject g, string clip = null)
	{
		var a = g.AddComponent<AudioSource>();
		// With no name the source is left without a clip.
		a.clip = clip == null ? null : new AudioClip { name = clip };
		return a;
	}

	static void Marker(string name, GameObject piece, float z) => Box(Make(name, piece, 0, 1, z), 12, 4, 1);

	public static Camera Demo()
	{
		// Reset empties the scene and restarts the clock and the seeded random numbers, so each
		// demo starts the same way.
		Host.Reset();
		var dino = Make("Allosaurus");
		var c = Make("camera", null, 0, 3, -10).AddComponent<Camera>();
		c.selectTargetObject = dino.transform;
		// The idle clip loops, so the dino keeps it until another clip is played.
		c.selectAnimatedObject = Clips(dino, "Allosaurus_Idle");
		return demo = c;
	}

	public static start Game()
	{
		// Starting from an empty scene and a zero clock means a second call keeps nothing from the
		// first.
		Host.Reset();
		// Cleared so Show reports this game and not an earlier demo.
		demo = null;
		var prefabs = Make("prefabs");
		// Everything under prefabs is inactive, so its scripts never wake and its boxes take no
		// part in triggers or raycasts; copies made by Instantiate have no parent and so come
		// alive.
		prefabs.active = false;
		var player = Make("player", null, 0, 0, 65);
		// Nothing on the player runs, neither Awake, Start, Update, coroutines nor triggers, until
		// some script sets the player active.
		player.active = false;

		var smoke = Make("smoke", prefabs);
		var smoker = smoke.AddComponent<TimedObjectDestructor>();
		smoker.timeOut = 2;
		smoker.detachChildren = true;
		Make("ember", smoke).AddComponent<ParticleSystem>();
		var fire = Make("fire", prefabs);
		fire.AddComponent<ThisDestroy>();
		fire.AddComponent<ParticleSystem>().startSpeed = 30;
		var sparks = Make("sparks", fire);
		sparks.AddComponent<ParticleSystem>().startSpeed = 12;
		sparks.AddComponent<ShotSpeedSync>();
		var blast = Make("blast", prefabs).AddComponent<hell>();
		blast.e = fire.transform;
		blast.e1 = smoke.transform;

		var o = player.AddComponent<obstacle>();
		// Builds o1 to o21: 17 is the grenade pickup, 18 the platform with no box of its own, 19
		// to 21 loop an idle clip, 20 adds dragon and 21 adds move; every one gets killob pointing
		// at the player.
		for (int i = 1; i <= 21; i++)
		{
			var ob = Make(i == 17 ? "grenade pickup" : i == 18 ? "platform" : i > 18 ? "att" + i : "ob" + i, prefabs);
			if (i != 18)
				Box(ob, 2, 2, 1);
			if (i == 17)
				Clips(ob);
			if (i > 18)
				Clips(ob, "idle");
			if (i == 20)
				ob.AddComponent<dragon>();
			if (i == 21)
				ob.AddComponent<move>();
			ob.AddComponent<killob>().player = player.transform;
			// Each prefab is stored by reflection in the obstacle field named "o" plus its number;
			// if that field were absent, GetField would return null and this line would throw.
			typeof(obstacle).GetField("o" + i).SetValue(o, ob.transform);
		}
		var platform = o.o18.gameObject;
		Box(Make("up", platform, 0, 1, -12), 3, 2, 1);
		Box(Make("down", platform, 3.5f, 4.9f, -6), 2, 2, 12);
		Box(Make("down", platform, -3.5f, 4.9f, -6), 2, 2, 12);
		Box(Make("bover", platform, 0, 4.9f, 0), 3, 2, 1);
		for (int i = 1; i <= 3; i++)
		{
			var w = Make("obw" + i, prefabs);
			Box(w, 2, 2, 1);
			w.AddComponent<killw>().player = player.transform;
			// w1 to w3 are filled by reflection in the same way.
			typeof(obstacle).GetField("w" + i).SetValue(o, w.transform);
		}

		var shot = Make("shot", prefabs);
		// The shot is inactive in its own right as well as under prefabs, and a copy keeps that
		// flag, so a copy stays hidden until a script sets it active.
		shot.active = false;
		shot.AddComponent<Renderer>();
		Box(shot, 1, 5, 3);
		Sound(shot);
		var b = shot.AddComponent<bullet>();
		b.e = blast.transform;
		b.e1 = fire.transform;
		b.m = smoke.transform;
		b.b = Make("b", shot).transform;
		b.n = Make("n", shot).transform;
		b.v = Make("v", shot).transform;
		b.d = new AudioClip { name = "hit" };

		var s = player.AddComponent<start>();
		var g = player.AddComponent<gesturedetection2>();
		var m = player.AddComponent<mult>();
		player.AddComponent<backButton>();
		var f = player.AddComponent<fps>();
		Sound(player);
		var eric = Make("eric", player);
		Clips(eric, "run B", "idle", "swim");
		var pelvis = Make("Bip01 Pelvis", eric, 0, 1, 0);
		Box(pelvis, 1, 2, 1);
		Sound(pelvis);
		var k = pelvis.AddComponent<killplayer>();
		var cam = Make("camera", player, 0, 5, -10);
		cam.AddComponent<UnityEngine.Camera>();
		Clips(cam);
		cam.AddComponent<CameraInfo>();
		cam.AddComponent<ScreenshotTakerPro>();
		// Several scripts share the same objects: each chained assignment hands one transform or
		// clip to every script named in it.
		s.eric = g.eric = k.eric = eric.transform;
		s.soldier = k.soldier = Make("soldier", player).transform;
		s.splash = k.splash = Make("splash", player).transform;
		// Component.active sets the splash object's own flag, so it starts hidden.
		s.splash.active = false;
		s.cam = k.cam = cam.transform;
		k.player = player.transform;
		k.m = blast.transform;
		g.j = k.j = new AudioClip { name = "jump" };
		g.s = k.s = new AudioClip { name = "swing" };
		k.d = new AudioClip { name = "dead" };
		k.dd = new AudioClip { name = "hit" };
		k.b = new AudioClip { name = "splash" };
		// All labels are children of the player's camera and move with it; Show lists the
		// non-empty ones in the order they were made.
		s.tap = Text("tap", cam, "tap to run");
		s.score = Text("score", cam);
		s.highscore = Text("highscore", cam);
		s.rate = Text("rate", cam, "rate us");
		s.coin = Text("coin", cam);
		s.tcoin = Text("tcoin", cam);
		s.home = Text("home", cam, "tap for menu");
		// The grenade button sits in front of the camera with a thin box, so a ray from that
		// camera can hit it.
		var button = Make("grenade", cam, 1.5f, -2, 6);
		button.AddComponent<Renderer>();
		Box(button, 1, 1, 0.2f);
		var gr = button.AddComponent<grenade>();
		gr.eric = eric.transform;
		gr.e = shot.transform;
		gr.t = Text("grenades", cam);
		f.az = Text("fps", cam);
		// copter, dd and dino have no parent and stand ahead of the player, who starts at z 65.
		s.copter = Make("copter", null, 5, 8, 120).transform;
		Clips(s.copter.gameObject);
		s.dd = Make("dd", null, -6, 0, 110).transform;
		Clips(s.dd.gameObject);
		s.dino = Make("dino", null, 0, 0, 100).transform;
		Clips(s.dino.gameObject, "Allosaurus_Run");
		s.dino.gameObject.AddComponent<dino>();
		s.mat1 = new Material { name = "sky1" };
		s.mat2 = new Material { name = "sky2" };
		s.mat3 = new Material { name = "sky3" };

		m.t2 = Make("t2").transform;
		m.t2.gameObject.AddComponent<killerrain>().player = player.transform;
		for (int i = 0; i < 5; i++)
		{
			// Five coins at z 80 to 120, ten apart, each with a box, a coin sound and a link to
			// the coin label.
			var coin = Make("coin", m.t2.gameObject, 0, 1, 80 + 10 * i);
			Box(coin, 1, 1, 1);
			coin.AddComponent<Renderer>();
			Sound(coin, "coin");
			coin.AddComponent<coinpick>().coin = s.coin;
		}
		var bridge = Make("bridge", m.t2.gameObject, 0, 1, 200);
		Box(bridge, 12, 4, 1);
		bridge.AddComponent<killb>().e = Make("plank", m.t2.gameObject, 0, 0, 205);
		m.t3 = Make("t3").transform;
		// t3 starts inactive, together with its markers and its three rotating coins at z 100 to
		// 120, until a script activates it.
		m.t3.active = false;
		m.t3.gameObject.AddComponent<killerrain>().player = player.transform;
		Marker("deleteob", m.t3.gameObject, 20);
		Marker("win", m.t3.gameObject, 60);
		Marker("delwater", m.t3.gameObject, 300);
		Marker("wout", m.t3.gameObject, 340);
		Marker("createob", m.t3.gameObject, 360);
		for (int i = 0; i < 3; i++)
			Make("coin", m.t3.gameObject, 0, 1, 100 + 10 * i).AddComponent<coinrotation>();

		var root = Make("game");
		root.AddComponent<SetFPS>();
		var c = Make("cutscene").AddComponent<cutscene>();
		var first = root.AddComponent<initial>();
		first.player = player.transform;
		first.cut = c.transform;
		var cutcam = Make("camera", c.gameObject);
		cutcam.AddComponent<UnityEngine.Camera>();
		c.cam = cutcam.transform;
		Clips(cutcam);
		c.plane = Make("plane", c.gameObject, 0, 10, 40).transform;
		Clips(c.plane.gameObject);
		c.copter = Make("copter", c.gameObject, 10, 12, 50);
		Clips(c.copter);
		c.pott = Make("pott", c.gameObject, -4, 0, 30).transform;
		c.e1 = blast.transform;
		c.e2 = fire.transform;
		var h2 = Make("h2", c.gameObject, 0, 0, 35);
		// h2 starts inactive, so the hell script on it does not wake until h2 is activated.
		h2.active = false;
		var fx = h2.AddComponent<hell>();
		fx.e = fire.transform;
		fx.e1 = smoke.transform;
		c.h2 = h2.transform;
		c.h = Make("h", c.gameObject, 0, 0, 35).transform;
		c.d = Make("d", c.gameObject, 2, 0, 30).transform;
		Clips(c.d.gameObject, "Allosaurus_IdleAggressive");
		c.dd = Make("dd", c.gameObject, -2, 0, 30).transform;
		Clips(c.dd.gameObject);
		c.d1 = Make("d1", c.gameObject, 0, 9, 40).transform;
		c.d2 = Make("d2", c.gameObject, 1, 9, 40).transform;
		// Kept for Show and returned to the caller.
		return game = s;
	}
}
