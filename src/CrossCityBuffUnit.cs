
/// <summary>
/// Event buff on the city map. UpdateUnit needs id and positonID set first, then fills cfg, type,
/// position, sprite and isCountType. Types 1 and 5 show time left, and types 2 to 4 show a count.
/// </summary>
public class CrossCityBuffUnit
{
	public int id;

	public string buffID;

	public JSCCrossCityEventCfg cfg;

	public int eventtype;

	public int lastTime;

	public int count;

	public string spriteStr;

	public bool isCountType;

	public int positonID;

	public UnityEngine.Vector3 position;

	public void UpdateUnit()
	{
		cfg = CfgMgr.Instance.GetCrossCityEventCfg(id);
		eventtype = cfg.eventtype;
		JSCCrossCityEventlocationCfg crossCityEventlocationCfg = CfgMgr.Instance.GetCrossCityEventlocationCfg(positonID);
		position = new UnityEngine.Vector3(crossCityEventlocationCfg.location_x, crossCityEventlocationCfg.location_y);
		spriteStr = GetSpriteStr();
		isCountType = eventtype == 2 || eventtype == 3 || eventtype == 4;
	}

	public string GetTips()
	{
		string result = "";
		switch (eventtype)
		{
		case 1:
		case 5:
		{
			result = EString.EFormat(cfg.tips, cfg.value / 100);
			// Remaining seconds clamp to 0 once lastTime has passed.
			int remainingSeconds = (lastTime - ZMG.TimeMgr.serverTime > 0.0) ? (lastTime - (int)ZMG.TimeMgr.serverTime) : 0;
			result = result + "\n" + JSUtil.FormatUIString(42071, JSUtil.FormatStrTime(remainingSeconds));
			break;
		}
		case 2:
		case 3:
		case 4:
			// cfg.value / 100 is integer division, so e.g. 250 shows as 2.
			result = EString.EFormat(cfg.tips, cfg.value / 100);
			result = result + "\n" + JSUtil.FormatUIString(42072, count);
			break;
		}
		return result;
	}

	public string GetSpriteStr()
	{
		string result = "";
		switch (eventtype)
		{
		case 1:
			result = "bjbh1";
			break;
		case 2:
			result = "jsjc1";
			break;
		case 3:
			result = "qjjc1";
			break;
		case 4:
			result = "jgjc1";
			break;
		case 5:
			result = "fsjc1";
			break;
		}
		// Unknown types get an empty sprite name.
		return result;
	}
}
