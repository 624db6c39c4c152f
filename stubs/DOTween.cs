// Stand-in for DOTween (DG.Tweening), which no registry serves: the one shortcut the scripts call,
// SpriteRenderer.DOColor, run as a tween in the player loop.
using UnityEngine;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		/// <summary>Fades the colour from where it is to the target over that many seconds.</summary>
		public static void DOColor(this SpriteRenderer target, Color endValue, float duration) =>
			PlayerLoop.tweens.Add(new ColorFade { owner = target.gameObject, renderer = target, from = target.color, to = endValue, duration = duration });

		class ColorFade : Tween
		{
			public SpriteRenderer renderer;
			public Color from, to;
			public float duration, elapsed;

			public override bool Step(float deltaTime)
			{
				elapsed += deltaTime;
				float t = duration <= 0 || elapsed >= duration - 1e-4f ? 1 : elapsed / duration;
				renderer.color = Color.Lerp(from, to, t);
				return t < 1;
			}
		}
	}
}
