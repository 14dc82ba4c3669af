// A stand-in for Unity itself, for the host (the example and the tests) only: it empties the scene,
// hands in the input of the next frame and runs that frame as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<(GameObject go, float due)> doomed = new List<(GameObject, float)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static int frame;
		public static bool quit;

		public static void Reset()
		{
			scene.Clear();
			doomed.Clear();
			touching.Clear();
			frame = 0;
			Time.time = 0;
			Time.captureFramerate = 0;
			Input.now = new Touch[0];
			Input.key = null;
			GUI.click = null;
			RenderTexture.active = null;
			Random.rng = new System.Random(1);
			quit = false;
		}

		public static void Step(Touch[] touches = null, string key = null, Vector2? click = null)
		{
			Input.now = touches ?? new Touch[0];
			Input.key = key;
			GUI.click = click;
			frame++;
			Time.time += Time.deltaTime;
			Triggers();
			var scripts = scene.SelectMany(g => g.parts.OfType<MonoBehaviour>()).ToList();
			foreach (var b in scripts.Where(b => b.gameObject.live))
				b.Wake();
			foreach (var b in scripts.Where(b => b.gameObject.live && b.enabled && !b.started))
			{
				b.started = true;
				b.Call("Main");
				b.Call("Start");
			}
			foreach (var b in scripts.Where(b => b.gameObject.live && b.enabled && b.started))
				b.Call("Update");
			foreach (var b in scripts)
				b.Resume();
			foreach (var g in scene.Where(g => g.live).ToList())
				g.animation?.Tick();
			foreach (var b in scripts.Where(b => b.gameObject.live && b.enabled && b.started))
				b.Call("OnGUI");
			foreach (var d in doomed.Where(d => d.due <= Time.time).ToList())
			{
				doomed.Remove(d);
				d.go.Remove();
			}
		}

		// The clip that an Animation started last.
		public static string Clip(Animation a) => a.current;

		internal static List<Collider> Colliders() =>
			scene.Where(g => g.live).SelectMany(g => g.parts.OfType<Collider>()).Where(c => c.enabled).ToList();

		// Each object's scripts hear of a box that starts to overlap one of its own.
		static void Triggers()
		{
			var boxes = Colliders();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (boxes[i].Overlaps(boxes[j]))
					{
						now.Add((boxes[i], boxes[j]));
						if (!touching.Contains((boxes[i], boxes[j])))
						{
							Enter(boxes[i], boxes[j]);
							Enter(boxes[j], boxes[i]);
						}
					}
			touching = now;
		}

		static void Enter(Collider own, Collider other)
		{
			foreach (var b in own.gameObject.parts.OfType<MonoBehaviour>().ToList())
				b.Call("OnTriggerEnter", other);
		}

		internal static void Say(string line) => Console.WriteLine(line);
	}
}
