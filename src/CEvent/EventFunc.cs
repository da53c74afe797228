namespace CEvent
{
	/// <summary>
	/// A listener of ZEventCenter.
	/// </summary>
	public delegate void EventFunc<T>(T ev);
}
