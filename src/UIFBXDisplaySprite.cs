using UnityEngine;

/// <summary>
/// The widget that shows a 3D model of a UI display slot. Nothing is drawn: it keeps the slot it
/// was bound to, and hides that slot's model when unbound.
/// </summary>
public class UIFBXDisplaySprite : UITexture
{
	public bool isBound;
	public UIModelDisplayType displayType;

	public void Bind(UIModelDisplayType type = default(UIModelDisplayType))
	{
		displayType = type;
		isBound = true;
	}

	public void UnBind()
	{
		if (isBound)
		{
			UIModelDisplayMgr.Instance.Detach(displayType);
		}
		isBound = false;
	}
}
