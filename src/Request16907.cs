
/// <summary>
/// One string loyaltySoulID plus two string arrays, sameLoyaltySoulList and anyLoyaltySoulList.
/// </summary>
public class Request16907 : Message
{
	public string loyaltySoulID;
	public string[] sameLoyaltySoulList;
	public string[] anyLoyaltySoulList;
}
