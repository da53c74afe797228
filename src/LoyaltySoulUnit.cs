/// <summary>
/// Holds the client-side state of one soul. The id and type id are fixed at construction, while
/// levels, equipped hero, growth quality, growth value and attributes are overwritten from server
/// messages by the AnalysisLoyaltySoul overloads. Names, icons, quality and type are not stored;
/// each read goes through loyaltySoulTypeCfg to a fresh config lookup by type id. The attribute
/// list is split by type code into strengthen and star groups, and the strengthen group is turned
/// into display text scaled by growth value and strengthen level. Reset clears levels and hero but
/// keeps growth data and attributes.
/// </summary>
public class LoyaltySoulUnit
{
	public string loyaltySoulID {get; private set;}
	public uint loyaltySoulTypeID {get; private set;}
	public uint starLevel {get; private set;}
	public uint strengthenLevel {get; private set;}
	public uint equipHeroID {get; private set;}
	/// <summary>
	/// GetGrowQualityStr handles values 2 to 6, and the icon lookup indexes by this value minus 2.
	/// </summary>
	public uint growQuatily {get; private set;}
	/// <summary>
	/// Used as a ratio over 10000 in GetStrengthAttitudeStr.
	/// </summary>
	public uint growValue {get; private set;}
	/// <summary>
	/// The list instance is created once in InitData and later only cleared and refilled, so a
	/// reference held by a caller sees each update.
	/// </summary>
	public System.Collections.Generic.List<LoyaltySoulUnit.Attributes> attributesList {get; private set;}

	public string smallIconName
	{
		get
		{
			return loyaltySoulTypeCfg.circle_icon;  
		}
	}

	public string iconName
	{
		get
		{
			return loyaltySoulTypeCfg.icon;  
		}
	}

	public string bigIconName
	{
		get
		{
			return loyaltySoulTypeCfg.big_icon;  
		}
	}

	public string growQualityIconName
	{
		get
		{
			// Needs growQuatily of at least 2, or GetGrowQualityIconName indexes below zero.
			return GetGrowQualityIconName((int)growQuatily);  
		}
	}

	public PROP_QUATILY  quatily
	{
		// The config colour number is cast straight to the enum, so the two must share numbering.
		get{ return (PROP_QUATILY)loyaltySoulTypeCfg.circle_color; }
	}

	public string loyaltySoulName
	{
		get{ return loyaltySoulTypeCfg.name;}
	}

	public LOYALTYSOUL_TYPE soulType
	{
		get{ return (LOYALTYSOUL_TYPE)loyaltySoulTypeCfg.type;}
	}

	public bool IsGrowUP
	{
		// Any nonzero star or strengthen level counts as grown. Right after construction this is
		// false, because InitData sets zero levels.
		get{ return starLevel > 0 || strengthenLevel != 0;}
	}

	public JSCZCSoulTypeCfg loyaltySoulTypeCfg
	{
		// Not cached: every display property repeats this lookup.
		get{ return CfgMgr.Instance.GetZCSoulTypeCfg((int)loyaltySoulTypeID); }
	}

	//初始化逻辑
	public LoyaltySoulUnit(string loyaltySoulID,uint loyaltySoulTypeID)
	{
		this.loyaltySoulID = loyaltySoulID;
		this.loyaltySoulTypeID = loyaltySoulTypeID;
		// Must run before any AnalysisLoyaltySoul call, which calls Clear on attributesList.
		InitData();
	}

	//初始化数据
	private void InitData()
	{
		starLevel = 0;
		strengthenLevel = 0;
		equipHeroID = 0;
		// growQuatily and growValue are not set here and stay 0 until a message is parsed.
		attributesList = new System.Collections.Generic.List<LoyaltySoulUnit.Attributes>(); 
	}

	//解析魂
	public void AnalysisLoyaltySoul(Response16901.LoyaltySoul loyaltySoulUnit)
	{
		// A null message leaves all current state unchanged.
		if (loyaltySoulUnit == null)
			return;
		starLevel = loyaltySoulUnit.starLevel;
		strengthenLevel = loyaltySoulUnit.strengthenLevel;
		equipHeroID = loyaltySoulUnit.equipHeroID;
		growQuatily = loyaltySoulUnit.growQuatily;
		growValue = loyaltySoulUnit.growValue;
		// Clearing first makes the list match only the latest message; a null or empty array
		// leaves it empty.
		attributesList.Clear();
		if (loyaltySoulUnit.attributesList != null && loyaltySoulUnit.attributesList.Length > 0)
		{
			for(int i=0;i < loyaltySoulUnit.attributesList.Length; i++)
			{
				// Each entry is copied into a new Attributes, so the list holds no message
				// objects.
				attributesList.Add(new LoyaltySoulUnit.Attributes{type = loyaltySoulUnit.attributesList[i].type,value = loyaltySoulUnit.attributesList[i].value});
			}
		}
	}

	//解析魂
	public void AnalysisLoyaltySoul(Push16902.LoyaltySoul loyaltySoulUnit)
	{
		// Same copy as the Response16901 overload, for the Push16902 message shape.
		if (loyaltySoulUnit == null)
			return;
		starLevel = loyaltySoulUnit.starLevel;
		strengthenLevel = loyaltySoulUnit.strengthenLevel;
		equipHeroID = loyaltySoulUnit.equipHeroID;
		growQuatily = loyaltySoulUnit.growQuatily;
		growValue = loyaltySoulUnit.growValue;
		attributesList.Clear();
		if (loyaltySoulUnit.attributesList != null && loyaltySoulUnit.attributesList.Length > 0)
		{
			for(int i=0;i < loyaltySoulUnit.attributesList.Length; i++)
			{
				attributesList.Add(new LoyaltySoulUnit.Attributes{type = loyaltySoulUnit.attributesList[i].type,value = loyaltySoulUnit.attributesList[i].value});
			}
		}
	}

	//解析魂
	public void AnalysisLoyaltySoul(Response16909 loyaltySoulUnit)
	{
		// Same copy for the Response16909 shape.
		if (loyaltySoulUnit == null)
			return;
		starLevel = loyaltySoulUnit.starLevel;
		strengthenLevel = loyaltySoulUnit.strengthenLevel;
		equipHeroID = loyaltySoulUnit.equipHeroID;
		growQuatily = loyaltySoulUnit.growQuatily;
		growValue = loyaltySoulUnit.growValue;
		attributesList.Clear();
		if (loyaltySoulUnit.attributesList != null && loyaltySoulUnit.attributesList.Length > 0)
		{
			for(int i=0;i < loyaltySoulUnit.attributesList.Length; i++)
			{
				attributesList.Add(new LoyaltySoulUnit.Attributes{type = loyaltySoulUnit.attributesList[i].type,value = loyaltySoulUnit.attributesList[i].value});
			}
		}
	}

	//解析魂
	public void AnalysisLoyaltySoul(Response16907 loyaltySoulUnit)
	{
		// Same copy for the Response16907 shape.
		if (loyaltySoulUnit == null)
			return;
		starLevel = loyaltySoulUnit.starLevel;
		strengthenLevel = loyaltySoulUnit.strengthenLevel;
		equipHeroID = loyaltySoulUnit.equipHeroID;
		growQuatily = loyaltySoulUnit.growQuatily;
		growValue = loyaltySoulUnit.growValue;
		attributesList.Clear();
		if (loyaltySoulUnit.attributesList != null && loyaltySoulUnit.attributesList.Length > 0)
		{
			for(int i=0;i < loyaltySoulUnit.attributesList.Length; i++)
			{
				attributesList.Add(new LoyaltySoulUnit.Attributes{type = loyaltySoulUnit.attributesList[i].type,value = loyaltySoulUnit.attributesList[i].value});
			}
		}
	}

	//获取强化属性列表
	public System.Collections.Generic.List<LoyaltySoulUnit.Attributes> GetStrengthAttitudeList()
	{
		System.Collections.Generic.List<LoyaltySoulUnit.Attributes> strengthAttitudeList = new System.Collections.Generic.List<LoyaltySoulUnit.Attributes>();
		for (int i = 0; i < attributesList.Count; i++)
		{
			// Type codes 1 to 4 go here, 5 to 13 go to the star list, and any other code appears
			// in neither; order is kept.
			if (attributesList[i].type == 1 || attributesList[i].type == 2 || attributesList[i].type == 3 || attributesList[i].type == 4 )
			{
				strengthAttitudeList.Add(attributesList[i]);
			}
		}
		return strengthAttitudeList;
	}

	//获取升星属性列表
	public System.Collections.Generic.List<LoyaltySoulUnit.Attributes> GetStarAttitudeList()
	{
		System.Collections.Generic.List<LoyaltySoulUnit.Attributes> starAttitudeList = new System.Collections.Generic.List<LoyaltySoulUnit.Attributes>();
		for (int i = 0; i < attributesList.Count; i++)
		{
			if (attributesList[i].type == 5 || attributesList[i].type == 6 || attributesList[i].type == 7 || attributesList[i].type == 8 
				|| attributesList[i].type == 9 || attributesList[i].type == 10 || attributesList[i].type == 11 
				|| attributesList[i].type == 12 || attributesList[i].type == 13)
			{
				starAttitudeList.Add(attributesList[i]);
			}
		}
		return starAttitudeList;
	}

	//获取五行资质icon
	private string GetGrowQualityIconName(int growQuatily)
	{
		// string_value holds ';'-separated entries, each ','-separated, and the second field is
		// returned. For example growQuatily 3 picks entry index 1.
		JSCAllConfigCfg allConfigCfg = CfgMgr.Instance.GetAllConfigCfg(1638);
		string[] growUpColorStrArr = allConfigCfg.string_value.Split(';');
		string[] growUpQualityIconArr = growUpColorStrArr[growQuatily - 2].Split(',');
		string colorIconStr = growUpQualityIconArr[1];
		return colorIconStr;
	}


	//获取五行资质名称
	public string GetGrowQualityStr(){
		string tempStr = string.Empty;
		// Any value outside 2 to 6 returns an empty string.
		switch (this.growQuatily) {
		   case 2:
			tempStr = JSUtil.FormatUIString(400315);
			break;
		    case 3:
			tempStr = JSUtil.FormatUIString(400316);
			break;
		     case 4:
			tempStr = JSUtil.FormatUIString(400317);
			break;
		      case 5:
			tempStr = JSUtil.FormatUIString(400318);
			break;
		       case 6:
			tempStr = JSUtil.FormatUIString(400319);
			break;
		}
		return tempStr;
	}

	//获取强化属性字符串
	public string GetStrengthAttitudeStr()
	{
		string tempStr = string.Empty;
		System.Collections.Generic.List<LoyaltySoulUnit.Attributes> strengthAttitudeList = GetStrengthAttitudeList();
		// Looked up by the current strengthen level, including level 0.
		JSCZCSoulStrengthenCfg strengthenCfg = CfgMgr.Instance.GetZCSoulStrengthenCfg((int)strengthenLevel);
		for (int i = 0; i <strengthAttitudeList.Count; i++)
		{
			// The uint product value*growValue is divided as float, scaled, added to the base and
			// truncated. For value 100, growValue 5000 and growth_total 2: 500000/10000 = 50,
			// times 2 = 100, plus 100 gives 200.
			int paramValue = (int) ((strengthAttitudeList[i].value * growValue)/(float)10000 * strengthenCfg.growth_total + strengthAttitudeList[i].value);

			tempStr += JSUtil.FormatUIString(400348, ALDAREX.GameDataMgr.loyaltySoulData.GetAttitueNameByType((int)strengthAttitudeList[i].type),paramValue);
			// Newlines go only between entries, so an empty list yields an empty string.
			if (i < (strengthAttitudeList.Count -1))
				tempStr += "\n";
		}
		return tempStr;
	}

	//清除魂上英雄信息
	public void Reset()
	{
		// Growth quality, growth value and attributes are kept, and IsGrowUP becomes false.
		starLevel = 0;
		strengthenLevel = 0;
		equipHeroID = 0;
	}

	/// <summary>
	/// Plain pair copied from server messages; the type code decides which attribute group it falls
	/// in.
	/// </summary>
	public class Attributes 
	{
		public uint type;
		public uint value;
	}
}
