// Stand-in for the DOTween animation library (DG.Tweening). No renderer is here, so a move sets
// the coordinate at once instead of animating it over the given seconds.
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static void DOMoveX(this Transform target, float endValue, float duration) { Vector3 p = target.position; p.x = endValue; target.position = p; }
        public static void DOMoveY(this Transform target, float endValue, float duration) { Vector3 p = target.position; p.y = endValue; target.position = p; }
        public static void DOLocalMoveX(this Transform target, float endValue, float duration) { Vector3 p = target.localPosition; p.x = endValue; target.localPosition = p; }
        public static void DOLocalMoveY(this Transform target, float endValue, float duration) { Vector3 p = target.localPosition; p.y = endValue; target.localPosition = p; }
    }
}
