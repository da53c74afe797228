namespace ZMG
{
	/// <summary>
	/// The camera shots of a fight (close-ups of a skill). isCameraShotRunning is on while one
	/// plays; ClosePeak ends it.
	/// </summary>
	public static class CameraShotMgr
	{
		public static bool isCameraShotRunning;

		public static void ClosePeak()
		{
			isCameraShotRunning = false;
		}
	}
}
