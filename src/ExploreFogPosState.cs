/// <summary>
/// The state of an explore cell as the server sends it.
/// </summary>
public enum ExploreFogPosState
{
	FOG,
	START,
	CANCLICK,
	NOFOG
}
