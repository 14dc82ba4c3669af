/*
 * Drives the runner game through a scripted host. Each test builds the scene with Program.Game,
 * feeds text commands (tap, swipe, wait, key, click) through Program.Do, and then checks component
 * fields, static game state and the lines the game prints. Console output goes into a
 * StringWriter, so Count can tally printed events such as "instantiated ..." or "destroyed ...".
 * Much of the checked state lives in static fields such as start.speed, grenade.n and mult.tn, and
 * the console is process-wide, which is why the assembly turns test parallelization off. The Meet
 * helpers place a prefab copy or a named collider box just ahead of the runner to set off a
 * collision.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds the example's scene and plays it with the example's own commands.
public class GameTests
{
	/// <summary>
	/// The game's start component; its transform is the runner whose position the tests read and
	/// overwrite.
	/// </summary>
	start s;
	StringWriter said = new StringWriter();

	/// <summary>
	/// xUnit creates a new instance for every test, so this runs before each one: it deletes
	/// PlayerPrefs.txt and captures output before the scene is built, so lines printed during setup
	/// are counted too.
	/// </summary>
	public GameTests()
	{
		File.Delete("PlayerPrefs.txt");
		System.Console.SetOut(said);
		s = Program.Game();
	}

	/// <summary>
	/// Runs the commands in order and fails the test at the first one Program.Do returns false for.
	/// </summary>
	void Do(params string[] lines)
	{
		foreach (var line in lines)
			Assert.True(Program.Do(line));
	}

	static T[] All<T>() => UnityEngine.Object.FindObjectsOfType(typeof(T)).Cast<T>().ToArray();

	/// <summary>
	/// First() throws when no object of type T exists, which fails the test.
	/// </summary>
	static T Find<T>() => All<T>().First();

	/// <summary>
	/// Regex.Escape makes the parentheses and dots in lines like "smoke(Clone) (0.0, 0.0, 35.0)"
	/// match literally.
	/// </summary>
	int Count(string line) => Regex.Matches(said.ToString(), Regex.Escape(line)).Count;

	/// <summary>
	/// The first tap ends the intro; the second, at y 200, starts a run the way y 533 does in the
	/// menu test.
	/// </summary>
	void Run() => Do("tap 240 400", "tap 240 200");

	// A copy of a prefab, or a named box, just ahead of the pelvis.
	Transform Meet(Transform prefab) => (Transform)UnityEngine.Object.Instantiate(prefab, s.transform.position + new Vector3(0, 0, 0.5f), Quaternion.Euler(0, 0, 0));

	/// <summary>
	/// Marker box: an empty object with a Collider, 1 up and 0.5 ahead of the runner; the tests
	/// name it up, win, createob and so on.
	/// </summary>
	void Meet(string marker)
	{
		var g = new GameObject(marker);
		g.AddComponent<Collider>();
		g.transform.position = s.transform.position + new Vector3(0, 1, 0.5f);
	}

	[Fact]
	public void IntroPlaysUntilTheFirstTouch()
	{
		var c = Find<cutscene>();
		Do("wait 9");
		Assert.Equal(1, Count("destroyed copter"));
		Assert.Equal("c2", Host.Clip(c.cam.animation));
		Assert.True(c.d.animation.IsPlaying("Allosaurus_IdleAggressive"));
		Assert.True(c.h2.active);
		Assert.Equal(1, Count("instantiated smoke(Clone) (0.0, 0.0, 35.0)"));
		// This tap disables the cutscene object and activates the start one.
		Do("tap 240 400");
		Assert.False(c.active);
		Assert.True(s.active);
	}

	[Fact]
	public void MenuShowsTheSavedScoresAndStartsARunFromALowerTap()
	{
		PlayerPrefs.SetInt("Ghs", 40);
		PlayerPrefs.SetInt("tc", 7);
		Do("tap 240 400");
		Assert.Equal("HighScore : 40", s.highscore.text);
		Assert.Equal("Total Coin : 7", s.tcoin.text);
		Assert.Contains(RenderSettings.skybox, new[] { s.mat1, s.mat2, s.mat3 });
		Assert.True(s.eric.animation.IsPlaying("idle"));
		// y 534 opens the store link and leaves pos at 0; y 533 starts the run and sets pos to 1.
		Do("tap 240 534");
		Assert.Equal(1, Count("open market://details?id=com.example.runner"));
		Assert.Equal(0, start.pos);
		Do("tap 240 533");
		Assert.Equal(1, start.pos);
		Assert.True(s.dino.active);
		Do("wait 3");
		Assert.False(s.dino.active);
		Assert.False(s.copter.active);
	}

	[Fact]
	public void RunGoesForwardAndSpeedsUpEvery300UnitsUpTo25()
	{
		Run();
		Do("wait 2");
		// The bounds leave room for frame timing, and the score label shows the truncated z.
		Assert.InRange(s.transform.position.z, 89, 91);
		Assert.Equal("score : " + (int)s.transform.position.z, s.score.text);
		Assert.Equal(12, start.speed);
		// Moving z past 300 raises speed by one, from 12 to 13.
		s.transform.position = new Vector3(0, 0, 301);
		Do("wait 0.1");
		Assert.Equal(13, start.speed);
		// From 24, crossing 600 gives 25, and crossing 900 leaves it at 25, the cap.
		start.speed = 24;
		s.transform.position = new Vector3(0, 0, 601);
		Do("wait 0.1");
		s.transform.position = new Vector3(0, 0, 901);
		Do("wait 0.1");
		Assert.Equal(25, start.speed);
	}

	[Fact]
	public void SwipesChangeLaneJumpAndAttack()
	{
		Run();
		Do("swipe 240 300 400 300", "wait 0.2");
		Assert.Equal(1, gesturedetection2.p);
		Assert.Equal(3.5f, s.transform.position.x);
		Do("swipe 240 300 240 500");
		Assert.True(s.eric.animation.IsPlaying("jump"));
		Assert.Equal(1, Count("sound jump"));
		Do("swipe 240 500 240 300");
		// The downward swipe plays one of two attack clips, so either one passes.
		Assert.True(s.eric.animation.IsPlaying("attack 4") || s.eric.animation.IsPlaying("attack 5"));
		Assert.Equal(1, Count("sound swing"));
	}

	[Fact]
	public void SwipesKeepToThreeLanesAndIgnoreShortDiagonalRepeatedAndWaterOnes()
	{
		Run();
		// A second right swipe in lane 1 is ignored; three left swipes then stop at lane -1, x
		// -3.5.
		Do("swipe 240 300 400 300", "swipe 240 300 400 300");
		Assert.Equal(1, gesturedetection2.p);
		Do("swipe 400 300 240 300", "swipe 400 300 240 300", "swipe 400 300 240 300");
		Assert.Equal(-1, gesturedetection2.p);
		Assert.Equal(-3.5f, s.transform.position.x);
		// A 40 px upward swipe and a diagonal swipe leave the lane unchanged and play no jump
		// sound.
		Do("swipe 240 300 240 340", "swipe 240 300 340 600");
		Assert.Equal(-1, gesturedetection2.p);
		Assert.Equal(0, Count("sound jump"));
		// Two upward swipes in a row give only one jump sound.
		Do("swipe 240 300 240 500", "swipe 240 300 240 500");
		Assert.Equal(1, Count("sound jump"));
		start.water = true;
		Do("swipe 240 500 240 300");
		Assert.Equal(0, Count("sound swing"));
	}

	[Fact]
	public void ObstaclesSpawnInTheMiddleAndTheHerosLaneAndGoOncePassed()
	{
		Run();
		Do("wait 0.1");
		var spawned = All<killob>().Select(k => k.transform.position).ToList();
		// The first obstacles sit at z 150 and 179, both in the middle lane.
		Assert.Equal(new[] { 150f, 179f }, spawned.Select(p => p.z));
		Assert.All(spawned, p => Assert.Equal(0f, p.x));
		Do("swipe 240 300 400 300", "wait 0.1");
		Assert.Equal(1, obstacle.rno);
		Assert.Contains(All<killob>(), k => k.transform.position.x == 3.5f);
		// Passing z 160 removes the obstacle left at z 150.
		s.transform.position = new Vector3(3.5f, 0, 160);
		Do("wait 0.1");
		Assert.Matches(@"destroyed \S+ \(0\.0, [\d.]+, 150\.0\)", said.ToString());
		// In water the spawner makes killw objects, two of them at x 0, and passing z 300 removes
		// an obw piece in the 200s.
		start.water = true;
		Do("wait 0.1");
		Assert.Equal(2, All<killw>().Count(k => k.transform.position.x == 0));
		s.transform.position = new Vector3(3.5f, 0, 300);
		Do("wait 0.1");
		Assert.Matches(@"destroyed obw\S+ \(0\.0, 0\.0, 2\d\d\.0\)", said.ToString());
	}

	[Fact]
	public void GrenadePickupsStopAtSevenAndPlatformsNeedMultF()
	{
		Run();
		var o = Find<obstacle>();
		// Each frame resets grenade.n, mult.f, obstacle.ono and z, so the spawn code runs again
		// under fixed conditions. Round 0 (7 grenades, f false) must spawn no pickup or platform
		// in 100 frames. The final nonzero totals therefore come only from round 1 (0 grenades, f
		// true).
		for (int round = 0; round < 2; round++)
			for (int frame = 0; frame < 100; frame++)
			{
				grenade.n = round == 0 ? 7 : 0;
				mult.f = round == 1;
				obstacle.ono = 0;
				s.transform.position = new Vector3(0, 0, 65);
				Host.Step();
				if (round == 0)
				{
					Assert.Equal(0, Count("instantiated grenade pickup(Clone)"));
					Assert.Equal(0, Count("instantiated platform(Clone)"));
				}
			}
		Assert.NotEqual(0, Count("instantiated grenade pickup(Clone)"));
		Assert.NotEqual(0, Count("instantiated platform(Clone)"));
	}

	[Fact]
	public void TerrainComesEvery400AndGoesOncePassedAndOnTheMenu()
	{
		Run();
		var m = Find<mult>();
		Assert.Equal(1, mult.tn);
		Assert.Matches(@"instantiated t\d\(Clone\) \(0\.0, 0\.0, 400\.0\)", said.ToString());
		// At z 425 the start piece t2 is hidden, the next piece goes to z 800 and tn stays 1.
		s.transform.position = new Vector3(0, 0, 425);
		Do("wait 0.1");
		Assert.False(m.t2.active);
		Assert.Matches(@"instantiated t\d\(Clone\) \(0\.0, 0\.0, 800\.0\)", said.ToString());
		Assert.Equal(1, mult.tn);
		// Escape destroys the piece at 800, shows t2 again and resets tn to 0.
		Do("key escape", "wait 0.1");
		Assert.Matches(@"destroyed t\d\(Clone\) \(0\.0, 0\.0, 800\.0\)", said.ToString());
		Assert.True(m.t2.active);
		Assert.Equal(0, mult.tn);
	}

	[Fact]
	public void WaterTerrainNeverComesTwiceInARow()
	{
		Run();
		int water = Count("instantiated t3(Clone)"), land = Count("instantiated t2(Clone)");
		// Zeroing tn each frame forces a new terrain pick per step. While f is false no t3
		// appears; once f is true, t3 appears and t2 still grows by 2 to 59 pieces over the 60
		// frames.
		for (int frame = 0; frame < 60; frame++)
		{
			mult.tn = 0;
			mult.f = frame >= 30;
			Host.Step();
			if (frame < 30)
				Assert.Equal(water, Count("instantiated t3(Clone)"));
		}
		Assert.InRange(Count("instantiated t2(Clone)") - land, 2, 59);
		Assert.NotEqual(water, Count("instantiated t3(Clone)"));
	}

	[Fact]
	public void ObstaclesAttackersAndFallsKill()
	{
		Run();
		var o = Find<obstacle>();
		// Hitting o1 sets pos to 2 and plays death, and a second later npos is 98.
		Meet(o.o1);
		Do("wait 0.2");
		Assert.Equal(2, start.pos);
		Assert.True(s.eric.animation.IsPlaying("death"));
		Do("wait 1");
		Assert.Equal(98, start.npos);
		// Tap 240 300 returns to the menu and tap 240 200 starts a new run, as the end screen test
		// shows.
		Do("tap 240 300", "wait 0.1", "tap 240 200");
		// With water obstacle w1, npos is 99 after 1.1 s and 98 after 0.6 s more, with eric at y
		// -1.
		Meet(o.w1);
		Do("wait 1.1");
		Assert.Equal(99, start.npos);
		Do("wait 0.6");
		Assert.Equal(98, start.npos);
		Assert.Equal(-1, s.eric.position.y, 3);
		Do("tap 240 300", "wait 0.1", "tap 240 200");
		// Attacker o19 plays its attack clip, and afterwards the killplayer audio loops the dead
		// clip.
		var attacker = Meet(o.o19);
		Do("wait 0.1");
		Assert.Equal(2, start.pos);
		Assert.Equal("attack", Host.Clip(attacker.animation));
		Do("wait 1.1");
		Assert.Equal("dead", Find<killplayer>().audio.clip.name);
		Assert.True(Find<killplayer>().audio.loop);
		Do("tap 240 300", "wait 0.1", "tap 240 200");
		Meet("down");
		Do("wait 1.1");
		Assert.Equal(98, start.npos);
		Assert.Equal(-5, s.eric.position.y, 3);
	}

	[Fact]
	public void MarkersLiftDropAndSwitchWaterAndSpawning()
	{
		Run();
		Meet("deleteob");
		Do("wait 0.1");
		Assert.Equal(50, obstacle.ono);
		s.transform.position = new Vector3(0, 0, 200);
		// up lifts the runner to y 3.9 and puts speed back from 20 to 12.
		Meet("up");
		start.speed = 20;
		Do("wait 1.1");
		Assert.Equal(3.9f, s.transform.position.y, 3);
		Assert.Equal(12, start.speed);
		// bover brings a runner in lane 1 back to lane 0 at x 0, y 0.
		Do("swipe 240 300 400 300");
		Meet("bover");
		Do("wait 1.1");
		Assert.Equal(0, gesturedetection2.p);
		Assert.Equal(new Vector3(0, 0, s.transform.position.z), s.transform.position);
		// win enters water: splash on, camdown on the camera, and swim after 1.5 s.
		Meet("win");
		Do("wait 0.1");
		Assert.True(start.water);
		Assert.True(s.splash.active);
		Assert.Equal("camdown", Host.Clip(s.cam.animation));
		Do("wait 1.5");
		Assert.True(s.eric.animation.IsPlaying("swim"));
		Meet("delwater");
		Do("wait 0.1");
		Assert.Equal(50, obstacle.wn);
		Meet("wout");
		Do("wait 0.1");
		Assert.False(start.water);
		Assert.False(s.splash.active);
		Assert.Equal("camup", Host.Clip(s.cam.animation));
		// z is read before createob, so the gap must land 108 to 110 past it (50 + 58 to 50 + 60),
		// allowing for movement during the wait.
		int z = (int)s.transform.position.z;
		Meet("createob");
		Do("wait 0.1");
		Assert.Equal(2, obstacle.ono);
		Assert.InRange(obstacle.gap, z + 50 + 58, z + 50 + 60);
	}

	[Fact]
	public void AttackingDestroysAttackersAndPickupsAddThreeGrenades()
	{
		Run();
		var o = Find<obstacle>();
		// Swiping down first means meeting o19 keeps pos at 1, makes one blast and destroys the
		// attacker.
		Do("swipe 240 500 240 300");
		Meet(o.o19);
		Do("wait 0.2");
		Assert.Equal(1, start.pos);
		Assert.Equal(1, Count("instantiated blast(Clone)"));
		Assert.Matches(@"destroyed att19\(Clone\)", said.ToString());
		// Pickup o17 adds three grenades: the 3 held at run start plus 3 gives 6.
		Meet(o.o17);
		Do("wait 0.2");
		Assert.Equal(6, grenade.n);
		Assert.Equal("6", Find<grenade>().t.text);
	}

	[Fact]
	public void EndScreenSavesTheBestScoreAndAddsTheCoins()
	{
		Run();
		var o = Find<obstacle>();
		Do("wait 5");
		Meet(o.o1);
		Do("wait 1.2");
		int score = (int)s.transform.position.z;
		// End-screen labels begin with a space, and the score and coins are saved under Ghs and
		// tc.
		Assert.Equal(" score : " + score, s.highscore.text);
		Assert.Equal(" coin : 5", s.tcoin.text);
		Assert.Equal(score, PlayerPrefs.GetInt("Ghs", 0));
		Assert.Equal(5, PlayerPrefs.GetInt("tc", 0));
		Do("tap 240 300", "wait 0.1");
		Assert.Equal("HighScore : " + score, s.highscore.text);
		// The second run lasts only one second, and afterwards both Ghs and tc keep their first
		// values.
		Do("tap 240 200", "wait 1");
		Meet(o.o1);
		Do("wait 1.2");
		Assert.Equal(score, PlayerPrefs.GetInt("Ghs", 0));
		Assert.Equal(5, PlayerPrefs.GetInt("tc", 0));
	}

	[Fact]
	public void OnlyThePelvisCollectsCoinsAndCoinsSpin()
	{
		Run();
		var o = Find<obstacle>();
		// An o1 copy is placed on the coin at z 120. After four seconds four coins are counted,
		// and that coin still renders and has turned.
		var last = All<coinpick>().First(c => c.transform.position.z == 120);
		UnityEngine.Object.Instantiate(o.o1, new Vector3(0, 1, 120), Quaternion.Euler(0, 0, 0));
		var turn = last.transform.rotation;
		Do("wait 4");
		Assert.Equal("coin : 4", s.coin.text);
		Assert.Equal(4, Count("sound coin"));
		Assert.True(last.renderer.enabled);
		Assert.NotEqual(turn, last.transform.rotation);
		// An activated t3 piece brings a coinrotation object whose rotation changes between
		// frames.
		var piece = (Transform)UnityEngine.Object.Instantiate(Find<mult>().t3, new Vector3(0, 0, 400), Quaternion.Euler(0, 0, 0));
		piece.active = true;
		Do("wait 0.1");
		var spinner = Find<coinrotation>().transform;
		turn = spinner.rotation;
		Do("wait 0.1");
		Assert.NotEqual(turn, spinner.rotation);
	}

	[Fact]
	public void GrenadeButtonThrowsAShotThatDestroysAnObstacle()
	{
		Run();
		var g = Find<grenade>();
		Do("wait 0.5");
		Assert.True(g.renderer.enabled);
		Assert.Equal("3", g.t.text);
		// The button shows 3 at run start, and tapping 413 169 spends one and plays gun fire.
		Do("tap 413 169");
		Assert.Equal("2", g.t.text);
		Assert.True(s.eric.animation.IsPlaying("gun fire"));
		// The shot appears after 0.3 s, within 1.2 s more destroys the obstacle at z 150 with one
		// blast, and is removed a second later.
		Do("wait 0.3");
		Assert.Equal(1, Count("instantiated shot(Clone)"));
		Do("wait 1.2");
		Assert.Matches(@"destroyed \S+ \(0\.0, [\d.]+, 150\.0\)", said.ToString());
		Assert.Equal(1, Count("instantiated blast(Clone)"));
		Do("wait 1");
		Assert.Equal(1, Count("destroyed shot(Clone)"));
		// With no grenades a tap makes no new shot; in water the button hides, and escape refills
		// to 3 while it stays hidden.
		grenade.n = 0;
		Do("tap 413 169", "wait 0.5");
		Assert.Equal(1, Count("instantiated shot(Clone)"));
		start.water = true;
		Do("wait 0.1");
		Assert.False(g.renderer.enabled);
		Do("key escape", "wait 0.1");
		Assert.Equal(3, grenade.n);
		Assert.False(g.renderer.enabled);
	}

	[Fact]
	public void EscapeGoesBackToTheMenuThenQuits()
	{
		Run();
		// The first escape sets npos to 100 without quitting; the second one quits.
		Do("key escape", "wait 0.1");
		Assert.Equal(100, start.npos);
		Assert.False(Host.quit);
		Do("key escape");
		Assert.True(Host.quit);
	}

	[Fact]
	public void FrameRateIs30AndTheCounterShowsIt()
	{
		Do("tap 240 400", "wait 1");
		Assert.Equal(30, Application.targetFrameRate);
		Assert.Equal("30", Find<fps>().az.text);
	}

	[Fact]
	public void ScreenshotsArePngsOfTheScreenOrOfEachCameraAt4444By2500()
	{
		Directory.CreateDirectory("screenshots");
		foreach (var old in Directory.GetFiles("screenshots"))
			File.Delete(old);
		// key p saves one PNG at screen size. It is deleted before key o so that Single sees only
		// the 4444 by 2500 one.
		Do("tap 240 400", "key p");
		Assert.Equal((Screen.width, Screen.height), Size(Directory.GetFiles("screenshots").Single()));
		File.Delete(Directory.GetFiles("screenshots").Single());
		Do("key o");
		Assert.Equal((4444, 2500), Size(Directory.GetFiles("screenshots").Single()));
	}

	/// <summary>
	/// Reads the PNG IHDR chunk. After the 8-byte signature come a 4-byte length and a 4-byte type,
	/// so the width is the big-endian int at bytes 16-19 and the height is at 20-23. Bytes
	/// 0,0,1,224 give 1&lt;&lt;8 | 224 = 480.
	/// </summary>
	static (int, int) Size(string png)
	{
		var b = File.ReadAllBytes(png);
		return (b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19], b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23]);
	}

	[Fact]
	public void DemoCameraCirclesTheDinosaurAndButtonsPlayClips()
	{
		// Builds the demo scene and returns its camera controller; the click at 50 115 plays
		// Allosaurus_Run.
		var c = Program.Demo();
		var from = c.transform.position;
		Assert.True(Program.Do("click 50 115"));
		Assert.True(c.selectAnimatedObject.IsPlaying("Allosaurus_Run"));
		Assert.True(Program.Do("wait 1"));
		var to = c.transform.position;
		// x has moved while x² + z² is unchanged to one decimal, so the camera keeps its distance
		// from the vertical axis.
		Assert.NotEqual(from.x, to.x, 1);
		Assert.Equal(from.x * from.x + from.z * from.z, to.x * to.x + to.z * to.z, 1);
	}

	[Fact]
	public void EffectsSpawnAndRemoveThemselves()
	{
		Run();
		// killplayer.m at z 500 spawns one fire and one smoke there; the fire goes about 1.1 s
		// later and the smoke a second after that.
		UnityEngine.Object.Instantiate(Find<killplayer>().m, new Vector3(0, 0, 500), Quaternion.Euler(0, 0, 0));
		Do("wait 0.6");
		Assert.Equal(1, Count("instantiated fire(Clone) (0.0, 0.0, 500.0)"));
		Assert.Equal(1, Count("instantiated smoke(Clone) (0.0, 0.0, 500.0)"));
		Assert.Equal(20, Find<ShotSpeedSync>().particleSystem.startSpeed);
		Do("wait 1.1");
		Assert.Equal(1, Count("destroyed fire(Clone) (0.0, 0.0, 500.0)"));
		Do("wait 1");
		Assert.Equal(1, Count("destroyed smoke(Clone) (0.0, 0.0, 500.0)"));
		Assert.Contains(All<ParticleSystem>(), p => p.name == "ember");
		var b = Find<killb>();
		b.e = new GameObject("bridge piece");
		// e is destroyed between 1.9 and 2.1 s after killb is moved onto the runner, and a new e
		// is destroyed as soon as escape returns to the menu.
		b.transform.position = s.transform.position + new Vector3(0, 1, 0.5f);
		Do("wait 1.9");
		Assert.Equal(0, Count("destroyed bridge piece"));
		Do("wait 0.2");
		Assert.Equal(1, Count("destroyed bridge piece"));
		b.e = new GameObject("bridge piece");
		Do("key escape", "wait 0.1");
		Assert.Equal(2, Count("destroyed bridge piece"));
	}

	[Fact]
	public void MoversMoveOnlyWhileRunning()
	{
		Run();
		var o = Find<obstacle>();
		var dragon = (Transform)UnityEngine.Object.Instantiate(o.o20, new Vector3(-3.5f, 0, 1000), Quaternion.Euler(0, 0, 0));
		var mover = (Transform)UnityEngine.Object.Instantiate(o.o21, new Vector3(3.5f, 0, 1000), Quaternion.Euler(0, 0, 0));
		// Over one second o20 moves +2 in z, o21 moves -1 and the dinosaur -2.5; with pos set to
		// 2, neither copy moves in the next second.
		float z = s.dino.position.z;
		Do("wait 1");
		Assert.Equal(1002, dragon.position.z, 1);
		Assert.Equal(999, mover.position.z, 1);
		Assert.Equal(z - 2.5f, s.dino.position.z, 1);
		start.pos = 2;
		Do("wait 1");
		Assert.Equal(1002, dragon.position.z, 1);
		Assert.Equal(999, mover.position.z, 1);
	}
}
