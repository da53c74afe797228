using System;

/// <summary>
/// A repeating timer of TimeUpdateMgr: calls its callback each time its delay, in milliseconds,
/// has passed.
/// </summary>
public class TimeUpdateVo
{
	public double delay;
	public double elapsed;
	public Action callback;

	public TimeUpdateVo(double delay, Action callback)
	{
		this.delay = delay;
		this.callback = callback;
	}

	public void SetDelay(double delay)
	{
		this.delay = delay;
		elapsed = 0;
	}
}
