using System.Collections.Generic;

namespace CEvent
{
	/// <summary>
	/// Keeps the listeners of each event name and hands each dispatched event to them, in the order
	/// they were added. A listener removed during a dispatch is not called after its removal.
	/// </summary>
	public static class ZEventCenter
	{
		private static Dictionary<string, List<EventFunc<ZEvent>>> listeners = new Dictionary<string, List<EventFunc<ZEvent>>>();

		public static void AddEventListener(string name, EventFunc<ZEvent> func)
		{
			List<EventFunc<ZEvent>> list;
			if (!listeners.TryGetValue(name, out list))
			{
				list = new List<EventFunc<ZEvent>>();
				listeners[name] = list;
			}
			if (!list.Contains(func))
			{
				list.Add(func);
			}
		}

		public static void RemoveEventListener(string name, EventFunc<ZEvent> func)
		{
			List<EventFunc<ZEvent>> list;
			if (listeners.TryGetValue(name, out list))
			{
				list.Remove(func);
			}
		}

		/// <summary>The same as AddEventListener(name, func): T names the event class, ZEvent.</summary>
		public static void AddEventListener<T>(string name, EventFunc<ZEvent> func) where T : ZEvent
		{
			AddEventListener(name, func);
		}

		public static void RemoveEventListener<T>(string name, EventFunc<ZEvent> func) where T : ZEvent
		{
			RemoveEventListener(name, func);
		}

		public static void DispatchEvent(string name, object arg)
		{
			DispatchEvent(new ZEvent(name, arg));
		}

		public static void DispatchEvent(ZEvent ev)
		{
			List<EventFunc<ZEvent>> list;
			if (ev == null || !listeners.TryGetValue(ev.name, out list))
			{
				return;
			}
			EventFunc<ZEvent>[] copy = list.ToArray();
			for (int i = 0; i < copy.Length; i++)
			{
				if (list.Contains(copy[i]))
				{
					copy[i](ev);
				}
			}
		}
	}
}
