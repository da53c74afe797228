using CEvent;

/// <summary>
/// The progress of a scene load, in percent.
/// </summary>
public class LoadEvent : ZEvent
{
	public int rate;

	public LoadEvent(string name, int rate) : base(name, rate)
	{
		this.rate = rate;
	}
}
