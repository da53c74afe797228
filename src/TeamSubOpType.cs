/// <summary>
/// What a team leader does to a member in a GVE room.
/// </summary>
public enum TeamSubOpType
{
	Leader = 1,
	Kick
}
