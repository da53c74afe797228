using UnityEngine;
using CEvent;

/// <summary>
/// Marks the object of a red dot, which NotifyItem shows or hides. When the dot is destroyed it
/// tells NotifyMgr, by its ID, to drop the NotifyItem that drives it.
/// </summary>
public class NotifyP : MonoBehaviour
{
	public const string SCEND_DESTROY_MESSAGE = "SCEND_DESTROY_MESSAGE";

	public uint ID;

	void OnDestroy()
	{
		if (ID != 0)
		{
			ZEventCenter.DispatchEvent(new ZEvent(SCEND_DESTROY_MESSAGE, ID));
		}
	}
}
