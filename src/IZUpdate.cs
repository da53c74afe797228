/// <summary>
/// Contract for types that expose one parameterless, void ZUpdate method.
/// </summary>
internal interface IZUpdate
{
	void ZUpdate();
}
