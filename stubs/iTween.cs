// Stand-in for iTween, the tween asset that the scripts call and no registry serves: MoveTo, ScaleTo
// and RotateTo with the arguments the scripts pass, and Pause. Tweens run in the player loop.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween
{
	public enum EaseType
	{
		linear,
		easeInOutBounce,
		easeOutExpo
	}

	public enum LoopType
	{
		none,
		loop,
		pingPong
	}

	enum Kind
	{
		Move,
		Scale,
		Rotate
	}

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		// With an odd count the last key is dropped silently here; iTween's own Hash logs an error
		// and returns null instead.
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Move);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Scale);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Rotate);

	/// <summary>Freezes every tween on the object where it is.</summary>
	public static void Pause(GameObject target)
	{
		foreach (Tween tween in PlayerLoop.tweens.Where(t => t.owner == target)) tween.paused = true;
	}

	static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		var run = new Run(target, args, kind);
		PlayerLoop.tweens.Add(run);
		if (run.delay <= 0) run.Begin();
	}

	class Run : Tween
	{
		readonly Kind kind;
		readonly Hashtable args;
		public readonly float delay;
		readonly EaseType ease;
		readonly LoopType loop;
		Vector3 from, to;
		float duration, elapsed;
		bool running;

		public Run(GameObject target, Hashtable args, Kind kind)
		{
			owner = target ?? throw new NullReferenceException("iTween needs a target object");
			this.kind = kind;
			this.args = args;
			delay = Number("delay", 0);
			ease = args["easetype"] is EaseType e ? e : EaseType.easeOutExpo;
			loop = args["looptype"] is LoopType l ? l : LoopType.none;
		}

		float Number(string key, float fallback) => args[key] == null ? fallback : Convert.ToSingle(args[key]);

		/// <summary>Measures the start, and replaces the running tween of the same kind on the object.</summary>
		public void Begin()
		{
			running = true;
			foreach (Run other in PlayerLoop.tweens.OfType<Run>().Where(r => r != this && r.owner == owner && r.kind == kind && r.running))
				other.finished = true;
			from = Value;
			to = new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
			duration = args["speed"] != null ? Vector3.Distance(from, to) / Number("speed", 1) : Number("time", 1);
		}

		Vector3 Value
		{
			get => kind == Kind.Move ? owner.transform.position : kind == Kind.Scale ? owner.transform.localScale : owner.transform.eulerAngles;
			set
			{
				if (kind == Kind.Move) owner.transform.position = value;
				else if (kind == Kind.Scale) owner.transform.localScale = value;
				else owner.transform.eulerAngles = value;
			}
		}

		public override bool Step(float deltaTime)
		{
			elapsed += deltaTime;
			if (!running)
			{
				if (elapsed < delay - 1e-4f) return true;
				elapsed -= delay;
				Begin();
			}
			float t = duration <= 0 ? 1 : elapsed / duration;
			if (loop == LoopType.none && t >= 1 - 1e-4f)
			{
				Value = to;
				string onComplete = args["onComplete"] as string;
				if (onComplete != null) (args["onCompleteTarget"] as GameObject ?? owner).SendMessage(onComplete);
				return false;
			}
			if (loop == LoopType.loop) t -= (float)Math.Floor(t);
			if (loop == LoopType.pingPong) t = 1 - Math.Abs(t % 2 - 1);
			Value = from + (to - from) * Ease(t);
			return true;
		}

		float Ease(float t)
		{
			if (ease == EaseType.linear) return t;
			if (ease == EaseType.easeOutExpo) return 1 - (float)Math.Pow(2, -10 * t);
			return t < 0.5f ? (1 - Bounce(1 - 2 * t)) / 2 : (1 + Bounce(2 * t - 1)) / 2;
		}

		/// <summary>Robert Penner's ease-out bounce on 0..1.</summary>
		static float Bounce(float t)
		{
			const float n = 7.5625f, d = 2.75f;
			if (t < 1 / d) return n * t * t;
			if (t < 2 / d) return n * (t -= 1.5f / d) * t + 0.75f;
			if (t < 2.5f / d) return n * (t -= 2.25f / d) * t + 0.9375f;
			return n * (t -= 2.625f / d) * t + 0.984375f;
		}
	}
}
