/*
 * Polls server time and dispatches REFRESH_TIME_5 when the hour becomes 5. It first aligns its
 * timer to the next full hour and then ticks hourly.
 */
using UnityEngine;

public class TimeNotifyMgr
{
	public const string REFRESH_TIME_5 = "REFRESH_TIME_5";

	private TimeUpdateVo timeVo;
	private int curTime_Hour = -1;
	
	public TimeNotifyMgr()
	{
		timeVo = new TimeUpdateVo(30000, Notify);
		ZMG.TimeUpdateMgr.AddTimeVo(timeVo);
	}

	protected void Notify()
	{
		double serverTime = ZMG.TimeMgr.serverTime;

		int hour = JSDateUtil.GetHour(serverTime);
		if(curTime_Hour == -1)
		{
			curTime_Hour = hour;
			int min = JSDateUtil.GetMinute(serverTime);
			int sec = JSDateUtil.GetSecond(serverTime);
			// Delay in milliseconds to the next hour; for example, at 4:50:20 it is
			// ((60-50)*60-20)*1000 = 580000.
			timeVo.SetDelay(((60 - min) * 60 - sec) * 1000);
			// The first notify also fires for the current hour, so starting during hour 5
			// dispatches at once.
			NotifyEvent(curTime_Hour);
		}else if(curTime_Hour != hour)
		{
			curTime_Hour = hour;
			timeVo.SetDelay(3600000);
			NotifyEvent(curTime_Hour);
		}
	}

	protected void NotifyEvent(int hour)
	{
		switch(hour)
		{
		case 5:
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(REFRESH_TIME_5));
			break;
		}
	}

	public void Clear()
	{
		ZMG.TimeUpdateMgr.RemoveVo(timeVo);
		timeVo = null;
	}
}
