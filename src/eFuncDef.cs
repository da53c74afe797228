/// <summary>
/// Function config ids of the equipment gem slots.
/// </summary>
public enum eFuncDef
{
	Eden_Gemstone = 108
}
