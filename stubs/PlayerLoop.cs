// Stand-in for the Unity engine's player loop: frames of 1/30 s that start and update the scripts,
// resume their coroutines, advance the tweens and apply a pending scene load. The host (example/)
// builds each scene's objects through SceneBuilder and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		/// <summary>Builds the named scene's objects; set by the host.</summary>
		public static Action<string> SceneBuilder;
		public static bool QuitRequested;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Tween> tweens = new List<Tween>();
		static readonly List<Routine> routines = new List<Routine>();
		internal static string pendingScene;
		internal static double clock;
		const double Slack = 1e-4;

		/// <summary>Every live object, inactive ones too.</summary>
		public static IReadOnlyList<GameObject> Objects => objects;

		public static void Frame()
		{
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started).ToList())
			{
				script.started = true;
				Invoke(script, "Start", null);
			}
			foreach (MonoBehaviour script in Scripts().ToList())
				Invoke(script, "Update", null);
			foreach (Routine due in routines.Where(r => r.wakeAt <= clock + Slack).ToList())
			{
				routines.Remove(due);
				Advance(due);
			}
			foreach (Tween tween in tweens.ToList())
				if (!tween.finished && !tween.paused && !tween.Step(Time.deltaTime)) tween.finished = true;
			tweens.RemoveAll(t => t.finished);
			clock += Time.deltaTime;
			if (pendingScene != null) Load(pendingScene, false);
		}

		/// <summary>Loads a scene directly, as the editor's play button does: nothing is kept.</summary>
		public static void LoadNow(string scene)
		{
			QuitRequested = false;
			Input.heldKeys.Clear();
			Input.downKeys.Clear();
			Load(scene, true);
		}

		static void Load(string scene, bool dropKept)
		{
			pendingScene = null;
			foreach (GameObject dropped in objects.Where(o => dropKept || !o.kept)) dropped.destroyed = true;
			Sweep();
			Console.WriteLine("Scene: " + scene);
			SceneBuilder(scene);
		}

		/// <summary>Removes the destroyed objects with their coroutines and tweens.</summary>
		internal static void Sweep()
		{
			objects.RemoveAll(o => o.destroyed);
			routines.RemoveAll(r => r.owner.gameObject.destroyed);
			tweens.RemoveAll(t => t.owner.destroyed);
		}

		static IEnumerable<MonoBehaviour> Scripts() =>
			objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled);

		/// <summary>Calls a method found by name, private ones too; one that returns IEnumerator runs
		/// as a coroutine. An exception is printed, as the engine logs it, and the game goes on.</summary>
		internal static void Invoke(MonoBehaviour script, string methodName, object value)
		{
			MethodInfo method = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == methodName && (value == null ? m.GetParameters().Length == 0
					: m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(value)));
			if (method == null) return;
			try
			{
				if (method.Invoke(script, value == null ? null : new[] { value }) is IEnumerator routine) StartRoutine(script, routine);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("Exception in " + script.GetType().Name + "." + methodName + ": " + e.InnerException.Message);
			}
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator routine) => Advance(new Routine { owner = owner, body = routine });

		static void Advance(Routine routine)
		{
			try
			{
				if (!routine.body.MoveNext()) return;
			}
			catch (Exception e)
			{
				Console.WriteLine("Exception in " + routine.owner.GetType().Name + " coroutine: " + e.Message);
				return;
			}
			routine.wakeAt = clock + (routine.body.Current is WaitForSeconds wait ? wait.seconds : Time.deltaTime / 2);
			routines.Add(routine);
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double wakeAt;
		}
	}

	/// <summary>A running tween on one object, advanced each frame by the player loop.</summary>
	internal abstract class Tween
	{
		public GameObject owner;
		public bool paused, finished;

		/// <summary>Advances by the frame's time; false once it is over.</summary>
		public abstract bool Step(float deltaTime);
	}
}
