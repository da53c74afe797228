/// <summary>
/// Wraps a config row fetched by id; EageIdArr parses its relationIds once and caches the array.
/// </summary>
public class HeroWithEageUnit
{
	public JSCHeroWithEageCfg cfg;

	private int[] idArr;

	public int[] EageIdArr
	{
		get
		{
			if (idArr == null)
			{
				idArr = JSUtil.GetArticle_Int(cfg.relationIds);
			}
			return idArr;
		}
	}

	public HeroWithEageUnit(int id)
	{
		cfg = CfgMgr.Instance.GetHeroWithEageCfg(id);
	}
}
