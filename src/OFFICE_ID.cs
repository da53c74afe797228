/// <summary>
/// The first office of each country, whose heroes are any of that country. The files give no ids
/// for them, so they are numbered here.
/// </summary>
public enum OFFICE_ID
{
	WEI_LE1 = 1,
	SHU_TWJ = 2,
	WU_CSWQ = 3,
	CYP_NCFC = 4
}
