/*
 * Recycles the EventCacheObj instances that carry queued server messages. PopObj reuses an idle
 * object or creates a new one, and PushObj clears an object and keeps it only while fewer than
 * maxNum are idle. EventCacheObj also keeps a static per-route count of queued messages, shared by
 * every instance, which Invoke uses to flag the final one.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Js.Net
{
	public class ObjPool 
	{
	
		public List<EventCacheObj> idleList;
		public int maxNum;
		
		public ObjPool(int maxNum = 50)
		{
			this.maxNum = maxNum;
			idleList = new List<EventCacheObj>();
		}

		public EventCacheObj PopObj()
		{
			if (idleList.Count > 0) {
				EventCacheObj obj = idleList[0];
				idleList.RemoveAt(0);
				return obj;
			}
			return new EventCacheObj();
		}

		public void PushObj(EventCacheObj obj)
		{
			obj.Dispose();		
			if (idleList.Count < maxNum) {
				idleList.Add(obj);
			}
		}

		public void Dispose()
		{
			idleList.Clear();
		}			
	}
	public class EventCacheObj
	{
		public System.Action<ServerMessage> fun;
		public ServerMessage msg;
		public string id;
		public static Dictionary<string, int> msgCountDic = new Dictionary<string, int>();

		public static void AddMsgCount(string id)
		{
			if (msgCountDic.ContainsKey(id)) {
				msgCountDic[id]++;
			} else {
				msgCountDic.Add(id, 1);
			}
		}

		public void Invoke()
		{
			JSUtil.JSBeginSample(EString.EFormat("JS msg {0} Invoke()", id));
			// The count must have been added by AddMsgCount, or the indexer throws. With two
			// messages queued for "a", the count goes 2→1 (isLast false), then 1→0 (isLast true),
			// and the key is removed.
			msgCountDic[id]--;
			msg.isLast = msgCountDic[id] < 1;
			if (msgCountDic[id] < 1) {
				msgCountDic.Remove(id);
			}
			fun(msg);
			JSUtil.JSEndSample();
		}

		public void Dispose()
		{
			fun = null;
			msg = null;
			id = null;
		}
	}
	
}
