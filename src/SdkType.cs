/// <summary>
/// The platform of a recharge config row (pf).
/// </summary>
public enum SdkType
{
	UC = 3
}
