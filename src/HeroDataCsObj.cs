/// <summary>
/// Plain container holding an array of HeroUnitCsObj entries.
/// </summary>
public class HeroDataCsObj
{
	public HeroUnitCsObj[] heroList;
}
