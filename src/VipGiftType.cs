/// <summary>
/// Two explicit values, 200001 and 200002, so the default 0 matches neither member.
/// </summary>
public enum VipGiftType
{
	Gift_1 = 200001,
	Gift_2 = 200002
}
