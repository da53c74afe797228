/// <summary>
/// Ids of rows of the function config, which IsOpenFunction checks. The files give no numbers for
/// these, so they are set here apart from the ones FunctionData names.
/// </summary>
public enum FUNCTION_ID
{
	FUNCTION_ID_SHAKE = 201,
	UPSTAR_ACTION = 202,
	FUNC_DECOMPOSE = 203,
	SW_SWEEP10 = 204,
	XUNZHANG = 205,
	RECOVERY = 206

}
