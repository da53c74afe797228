/*
 * Holds the load states start, loading, loaded and close, numbered 0 to 3 in that order.
 */
namespace UI
{
	public enum EUILoadStatus
	{
		start,
		loading,
		loaded,
		close
	}
}
