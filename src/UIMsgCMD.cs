/// <summary>
/// Ids of the UI strings that the sweep screens show; each name is M and its text id.
/// </summary>
public static class UIMsgCMD
{
	public const int M60103 = 60103;
	public const int M200097 = 200097;
	public const int M200098 = 200098;
	public const int M600502 = 600502;
	public const int M600503 = 600503;
	public const int M600506 = 600506;
	public const int M600507 = 600507;
	public const int M600508 = 600508;
	public const int M600509 = 600509;
	public const int M600510 = 600510;
}
