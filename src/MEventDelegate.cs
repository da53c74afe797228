using System;

/// <summary>
/// One request step of a MsgRequestUnit: the delegate sends a request and returns whether it did.
/// </summary>
public class MEventDelegate
{
	public Func<bool> requestDelegate;

	public MEventDelegate(Func<bool> requestDelegate)
	{
		this.requestDelegate = requestDelegate;
	}
}
