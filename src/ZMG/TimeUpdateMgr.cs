/*
 * Keeps a list of TimeUpdateVo timers, and one shared Updater, handed to AllUpdate on every add,
 * advances them all by the real milliseconds since its previous frame. It works from a copy of the
 * list, so callbacks may add or remove timers, and a timer removed earlier in the same pass does
 * not fire.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ZMG
{
	/// <summary>
	/// Runs the TimeUpdateVo timers on the game's update loop, by real time.
	/// </summary>
	public static class TimeUpdateMgr
	{
		private static List<TimeUpdateVo> vos = new List<TimeUpdateVo>();
		private static Updater updater = new Updater();

		public static void AddTimeVo(TimeUpdateVo vo)
		{
			if (!vos.Contains(vo))
			{
				vos.Add(vo);
			}
			AllUpdate.AddUpdate(updater);
		}

		public static void RemoveVo(TimeUpdateVo vo)
		{
			vos.Remove(vo);
		}

		private class Updater : IZUpdate
		{
			private float lastTime = -1f;

			public void ZUpdate()
			{
				float now = Time.realtimeSinceStartup;
				double passed = lastTime < 0 ? 0 : (now - lastTime) * 1000d;
				lastTime = now;
				TimeUpdateVo[] current = vos.ToArray();
				for (int i = 0; i < current.Length; i++)
				{
					TimeUpdateVo vo = current[i];
					vo.elapsed += passed;
					if (vo.elapsed >= vo.delay && vos.Contains(vo))
					{
						// Resetting to zero drops the overshoot: with delay 100 and elapsed 116,
						// the next firing needs a full 100 ms more.
						vo.elapsed = 0;
						vo.callback();
					}
				}
			}
		}
	}
}
