namespace UI
{
	/// <summary>
	/// Helpers of the mediators.
	/// </summary>
	public static class MediatorHelper
	{
		/// <summary>
		/// The open animations of a screen (PanelVO.animationType): none, or a fade with the full
		/// mask of UIMgr.AddFullMask (1: "FullMask", 2: "FullMask_1").
		/// </summary>
		public static class PlayAnimationsType
		{
			public const int none = 0;
			public const int aniFadeExcludeMask = 1;
			public const int aniFadeExcludeMask2 = 2;
		}
	}
}
