/// <summary>
/// The modes of the challenge screen, as function config ids (FunctionData).
/// </summary>
public enum Fuid
{
	HEISHAJIE = FunctionData.FUNCTION_PEAK_TRIAL,
	BLACK = FunctionData.FUNCTION_GVE,
	SEVENMURDER = FunctionData.FUNCTION_DEKARON_DAILY,
	GANGSTER = FunctionData.FUNCTION_ROB,
	PVP = FunctionData.FUNCTION_STYUNAIR,
	PASSPOET = FunctionData.FUNCTION_HALLOFFAME,
	RONGBING = FunctionData.FUNCTION_PROVING_GROUPS,
	SINGLE_ARENA = FunctionData.FUNCTION_ARENA,
	KUULU = FunctionData.FUNCTION_KRUUNU,
	HOUANGLYSBOSS = FunctionData.FUNCTION_FRIEND_BOSS,
	TAIXU = FunctionData.FUNCTION_TAIXUHUANJIN
}
