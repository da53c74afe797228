namespace ZMG
{
	/// <summary>
	/// The board shown over the game while the extension pack downloads: its depth among the UI
	/// panels, and Clear to take it away. No board is drawn here.
	/// </summary>
	public class LoadingBoardMgr
	{
		public static readonly LoadingBoardMgr Instance = new LoadingBoardMgr();

		private int depth;

		public void SetDepth(int depth)
		{
			this.depth = depth;
		}

		/// <summary>Takes the board away: no depth is kept for it.</summary>
		public void Clear()
		{
			depth = 0;
		}
	}
}
