/*
 * Builds a handbook of cards from the card config when the object is created. Each card becomes
 * one HandBookUnit, stored both in an id dictionary and in an ordered list that share the same
 * objects. It also collects the distinct card-type values as toggles, answers lookups by id or
 * type, counts config rows and keeps a reward list for display. Level data comes from the
 * AllHBList array. Reset empties everything, and InitData then rebuilds it, because its guard only
 * skips when the dictionary is non-empty.
 */
using System.Collections.Generic;
using DRARIRO;

public class HandBookUnit
{
	public int id;

	public string icon;

	public string name;

	public int state;

	public int type;

	public int pinzhi;

	public string type_name;

	public int level;

	public int havenum;

	public int eatnum;

	public string namenot;

	public string pinzhicon;
}
public class HandBookData
{
	public HandBookUnit curSelHBUnit;

	public HandBookToggle curSeleteToggle = HandBookToggle.sanguolaochen;
	public List<HandBookUnit> curSeleteList;

	/// <summary>
	/// Keyed by card id; holds the same unit objects as _handbookList, so a change made through one
	/// shows in the other.
	/// </summary>
	public Dictionary<int, HandBookUnit> _handbookDic = new Dictionary<int, HandBookUnit>();

	public List<HandBookUnit> _handbookList = new List<HandBookUnit>();

	public List<int> ToggleCount = new List<int>();
	
	public global::Response16351.CombineHb[] AllHBList;

    private List<HandBookUnit> _rewardsList = new List<HandBookUnit>();

    public double HBConnectTime = 0f;
	public HandBookData()
	{
		InitData();
	}

	public void InitData()
	{
		if (_handbookDic.Count > 0)
			return;
		// Dictionary.Add throws if two card config rows carry the same id.
		Dictionary<int, JSCCardCfg>.Enumerator cardEnumerator = CfgMgr.Instance.GetCardCfgDic().GetEnumerator();
		while (cardEnumerator.MoveNext())
		{
			var current = cardEnumerator.Current;
			HandBookUnit handBookUnit = new HandBookUnit();
			handBookUnit.id = current.Value.id;
			handBookUnit.icon = current.Value.icon;
			handBookUnit.name = current.Value.name;
			handBookUnit.type = current.Value.type;
			handBookUnit.pinzhi = current.Value.pinzhi;
			handBookUnit.type_name = current.Value.type_name;
			handBookUnit.namenot = current.Value.name_nocolor;
			handBookUnit.pinzhicon = current.Value.pinzhi_pic;
			handBookUnit.state = 0;
			handBookUnit.level = 0;
			handBookUnit.havenum = 0;
			handBookUnit.eatnum = 0;
			_handbookDic.Add(handBookUnit.id, handBookUnit);
			_handbookList.Add(handBookUnit);
		}
		// Builds ToggleCount as the distinct type values in the config's enumeration order;
		// isHaveType makes repeated types count once.
		Dictionary<int, JSCCardTypeCfg>.Enumerator cardTypeEnumerator = CfgMgr.Instance.GetCardTypeCfgDic().GetEnumerator();
		while (cardTypeEnumerator.MoveNext())
		{
			if (!isHaveType(cardTypeEnumerator.Current.Value.type))
				ToggleCount.Add(cardTypeEnumerator.Current.Value.type);
		}
	}

	public int GetTextMaxNum(int index= 1)
	{
		int rowCount = 0;
		Dictionary<int, JSCCardTypeCfg>.Enumerator enumerator = CfgMgr.Instance.GetCardTypeCfgDic().GetEnumerator();
		while (enumerator.MoveNext())
		{
			if (enumerator.Current.Value.type == index)
			{
				rowCount++;
			}
		}
		return rowCount;
	}

	private bool isHaveType(int type)
	{
		for (int i = 0; i < ToggleCount.Count; i++)
		{
			if (ToggleCount[i] == type)
				return true;
		}
		return false;
	}

	/// <summary>
	/// Reads AllHBList on the shared GameDataMgr handbook instance, not on this object. Returns the
	/// level of the first entry matching the type when it is enabled, and 0 when it is disabled,
	/// absent or the array is null.
	/// </summary>
	public int isAllActCurToggle(int index)
	{
		if (ALDAREX.GameDataMgr.handBookData.AllHBList==null)
			return 0;
		for (int i = 0; i < ALDAREX.GameDataMgr.handBookData.AllHBList.Length; i++)
		{
			if (ALDAREX.GameDataMgr.handBookData.AllHBList[i].handBookType == index)
			{
				if (ALDAREX.GameDataMgr.handBookData.AllHBList[i].enadbled!=0)
				{
					return (int)ALDAREX.GameDataMgr.handBookData.AllHBList[i].handBookIDListLevel;
				}
				else
				{
					return 0;
				}
			}
		}

		return 0;
	}

	public HandBookUnit GetHBUnit(int id)
	{
		if (_handbookDic.ContainsKey(id))
		{
			return _handbookDic[id];
		}

		return null;
	}

	public bool IsHandBookUnit(int id)
	{
		HandBookUnit hBUnit = GetHBUnit(id);
		if (hBUnit == null)
		{
			return false;
		}
		else
		{
			return true;
		}
	}

	public List<HandBookUnit> GetHBTypeList(int type)
	{
		List<HandBookUnit> list = new List<HandBookUnit>();
		for (int i = 0; i < _handbookList.Count; i++)
		{
			if (_handbookList[i].type == type)
			{
				list.Add(_handbookList[i]);
			}
		}
		return list;
	}

	/// <summary>
	/// Returns havenum of the first list entry with this id, or 0 when the id is not in the
	/// dictionary.
	/// </summary>
	public int GetIDHandBookNum(int id)
	{
		int num = 0;
		if (_handbookDic.ContainsKey(id))
		{

			for (int i = 0; i < _handbookList.Count; i++)
			{
				if (_handbookList[i].id == id)
				{					
					return _handbookList[i].havenum;
				}
			}
			
		}
		return num;
	}

	public List<HandBookUnit> GetAllHBList()
	{
		return _handbookList;
	}

	/// <summary>
	/// Null units are logged and not added.
	/// </summary>
	public void AddRewardsList(HandBookUnit unit)
	{
		if (unit != null)
		{
			_rewardsList.Add(unit);
		}
		else
		{
			EDebug.Log(EString.EFormat("获得奖励界面展示不应该有数量0的道具，ID{0}", new object[1] { "null" }));
		}
	}

	public void ClearRewardsList()
	{
		_rewardsList.Clear();
	}

	public List<HandBookUnit> GetRewardsList()
	{
		return _rewardsList;
	}
	
	/// <summary>
	/// Counts the level-up rows for this quality and subtracts one, so 6 rows give 5 and no rows
	/// give -1.
	/// </summary>
	public int GetMaxLv_pinzhi(int pinzhi)
	{
		int rowCount = 0;
		Dictionary<int, JSCCardLvupCfg>.Enumerator enumerator = CfgMgr.Instance.GetCardLvupCfgDic().GetEnumerator();
		while (enumerator.MoveNext())
		{
			 if (enumerator.Current.Value.pinzhi == pinzhi)
			 {
				 rowCount++;
			 }
		}

		return rowCount-1;
	}

	/// <summary>
	/// Does not call InitData; the emptied dictionary lets the next InitData call rebuild the
	/// handbook.
	/// </summary>
	public void Reset()
	{
		curSelHBUnit = null;
		curSeleteToggle = HandBookToggle.sanguolaochen;
		curSeleteList = null;
		_handbookDic.Clear();
		_handbookList.Clear();
		_rewardsList.Clear();
		ToggleCount.Clear();
		AllHBList = null;
		HBConnectTime = 0;
	}
}
