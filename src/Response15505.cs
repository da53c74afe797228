using UnityEngine;

/// <summary>
/// 奇遇当天事件列表
/// </summary>
public class Response15505 : Message {
	public Event[] eventList;//当天的事件列表
	public class Event{
		public uint eventID;//事件ID
		/// <summary>
		/// Only valid when the mission check described in its comment holds.
		/// </summary>
		public uint missionID;//当前触发的战斗关卡ID必须<=0这个时候才有效
		/// <summary>
		/// A state of 0 means the event has no clear record.
		/// </summary>
		public uint state;//当前状态，0为没有任何通关记录
	}
}
