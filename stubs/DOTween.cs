// Stand-in for the DOTween plugin (DG.Tweening): DOJump moves a transform in hops to a point.
using System;
using UnityEngine;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		// Moves to endValue over duration in numJumps hops of height jumpPower, in world space.
		public static void DOJump (this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration)
		{
			Jump jump = target.gameObject.AddComponent<Jump> ();
			jump.start = target.position;
			jump.end = endValue;
			jump.power = jumpPower;
			jump.jumps = numJumps;
			jump.duration = duration;
		}
	}

	class Jump : MonoBehaviour
	{
		internal Vector3 start, end;
		internal float power, duration, elapsed;
		internal int jumps;

		void Update ()
		{
			elapsed += Time.deltaTime;
			float t = duration <= 0 ? 1 : Math.Min (1, elapsed / duration);
			Vector3 p = Vector3.Lerp (start, end, t);
			p.y += power * (float)Math.Abs (Math.Sin (Math.PI * jumps * t));
			transform.position = p;
			if (t >= 1)
				Destroy (this);
		}
	}
}
