// Stand-in for DOTween's RectTransform shortcuts (anchoredPosition).
using DG.Tweening.Plugins.Core;
using UnityEngine;

namespace DG.Tweening
{
	public static partial class ShortcutExtensions
	{
		public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
		{
			return Make(target, () => target.anchoredPosition, v => target.anchoredPosition = Interpolate.Snap(v, snapping), endValue, duration, Interpolate.Lerp);
		}

		public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false)
		{
			return Make(target, () => target.anchoredPosition.x, x => { Vector2 p = target.anchoredPosition; p.x = Interpolate.Snap(x, snapping); target.anchoredPosition = p; }, endValue, duration, Interpolate.Lerp);
		}

		public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false)
		{
			return Make(target, () => target.anchoredPosition.y, y => { Vector2 p = target.anchoredPosition; p.y = Interpolate.Snap(y, snapping); target.anchoredPosition = p; }, endValue, duration, Interpolate.Lerp);
		}
	}
}
