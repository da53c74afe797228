	/// <summary>
	/// Declares no members of its own beyond the rename panel base.
	/// </summary>
	public class PlayerChangeNameFaceView : PlayerChangeNameUIPanel
	{
	}
