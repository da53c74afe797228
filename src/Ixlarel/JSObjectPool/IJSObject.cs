/*
 * Holds a single interface whose implementers supply two parameterless methods, Reset and Cleanup.
 */
namespace Ixlarel.JSObjectPool
{
	public interface IJSObject
	{
		void Reset();
		void Cleanup();
	}
}
