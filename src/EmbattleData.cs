/*
 * Holds a player's formation node levels and derives from them whether any node can be upgraded,
 * which stat bonuses and buff ids apply, and the cost and gain of a pending pre-upgrade. Readiness
 * checks go from NotifyEmbattle() through IsUnLock and IsUpLevel, which read levels out of
 * embattleList via GetEmbattleNodeItemById. Stat bonuses come from UpdatePlayerProp (using
 * embattleList) or UpdateHeroProp (using NodeData and TreeData), and both feed bonusesCalculate.
 * The pre-upgrade helpers compare live levels of the formation currentEmbattleID against
 * OldNodeDataList, so CollectOldData must run before levels are raised; Reset clears that state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EmbattleData
{
	// 备战数据
	public List<EmbattlePosition> embattleList = new List<EmbattlePosition>();
	public uint EmbattleDefaultIndex = 1001u;

	public uint retroactiveCount;
	public int currentEmbattleID;
	public int curEmbattleIndex;
	/// 全部节点数据
	public List<EmBattleCombatNodeData> NodeData = new List<EmBattleCombatNodeData>();
	/// 全部树节点数据
	public List<EmBattleCombatTreeData> TreeData = new List<EmBattleCombatTreeData>();

	//预升级
	public UpdateNodeState CurrentNodeState = UpdateNodeState.NONE;
	public List<EmbattleNode> PreUpgradeNodeList = new List<EmbattleNode>();
	public bool IsAllowCollectData = true;
	public List<EmbattleNode> OldNodeDataList = new List<EmbattleNode>();
	public uint TrigramNotePreChange;
	/// <summary>
	/// Balance left after the pending pre-upgrade cost that CalTrigramNotePreChange stores in
	/// TrigramNotePreChange.
	/// </summary>
	public uint TrigramNotePreTotal => ALDAREX.GameDataMgr.playerData.TrigramNote - TrigramNotePreChange;
	public Vector3 curtipsPos = Vector3.zero;
	public List<String> floatStringList = new List<string>();
	/// <summary>
	/// Keyed by node ID; entries are only ever added as false here, and
	/// NodeLiZiActiveListSetUnActive sets them all back to false.
	/// </summary>
	public Dictionary<int, bool> nodeLiZiActiveList = new Dictionary<int, bool>();//场景节点是否激活

    public EmbattleData()
	{
    }

    public bool NotifyEmbattle()
	{
		// Function 7 gates the whole check; when it is closed no formation reports an upgrade.
		if(!ALDAREX.GameDataMgr.functionData.IsOpenFunction(7, false))
		{
			return false;
		}

		Dictionary<int, JSCEmbattleCfg> dic = CfgMgr.Instance.GetEmbattleCfgDic();
		// Keys are copied to a list so the configs can be walked by index; the loop stops at the
		// first formation with an upgradable node.
		List<int> keyList = new List<int>(dic.Keys);

		for(int i = 0; i < keyList.Count; ++i)
		{
			if(NotifyEmbattle(dic[keyList[i]]))
			{
				return true;
			}
		}

		return false;
	}
	

	/// 判断八卦是否升级  
	public bool NotifyEmbattle(JSCEmbattleCfg embattleCfg)
	{
		// Checked again because this overload can also be called directly for a single formation.
		if(!ALDAREX.GameDataMgr.functionData.IsOpenFunction(7, false))
		{
			return false;
		}

		if(ALDAREX.GameDataMgr.playerData.Level < embattleCfg.levelLimit)
		{
			return false;
		}


		// The formation's frontzf is a comma-separated list of node ids; each entry goes through
		// int.Parse, so a non-numeric entry throws.
		int strLength;
		string[] strArray = null;
		if(embattleCfg.frontzf != null)
		{
			strArray = embattleCfg.frontzf.Split(',');
			strLength = strArray.Length;
			if(strArray != null && strLength > 0)
			{
				for(int i = 0; i < strLength; i++)
				{
					JSCEmbattleNodeCfg embattleNodeCfg = CfgMgr.Instance.GetEmbattleNodeCfg(int.Parse(strArray[i]));

					if(embattleNodeCfg != null)
					{
						EmbattleNode item = GetEmbattleNodeItemById(embattleCfg.id, embattleNodeCfg.id);

						// IsUnLock returns true while a prerequisite is still unmet, so its
						// negation means every prerequisite is satisfied; the player must also own
						// the node and afford its next level.
						if(item != null && !IsUnLock(embattleCfg, embattleNodeCfg) && IsUpLevel(embattleNodeCfg, item))
						{
							return true;
						}
					}
				}
			}
		}

		return false;
	}

	//通过nodeId查找对应的nodeLevel
	public EmbattleNode GetEmbattleNodeItemById(int embattleId, int nodeId)
	{
		// Scans formations in order and returns the first node whose id matches within the
		// matching formation, or null if none does.
		if(embattleList == null)
		{
			return null;
		}

		foreach(EmbattlePosition position in embattleList)
		{
			if(position.embattleID == embattleId)
			{
				foreach(EmbattleNode item in position.embattleNodeList)
				{
					if(item.embattleNodeID == nodeId)
					{
						return item;
					}
				}
			}
		}

		return null;
	}


	/// <summary>
	/// 判断节点前置是否解锁
	/// </summary>
	public bool IsUnLock(JSCEmbattleCfg embattleCfg, JSCEmbattleNodeCfg embattleNodeCfg)
	{
		// Node frontzf entries look like "id_level", e.g. "12_3,15_2" requires node 12 at level 3
		// or more and node 15 at level 2 or more in the same formation.
		if(!string.IsNullOrEmpty(embattleNodeCfg.frontzf))
		{
			string[] strArray = embattleNodeCfg.frontzf.Split(',');

			for(int i = 0; i < strArray.Length; i++)
			{
				string[] array = strArray[i].Split('_');
				int preAttributeNodeId = int.Parse(array[0]);

				// A 0 id in the first entry means the node has no prerequisites; 0 ids in later
				// entries are skipped.
				if(preAttributeNodeId == 0 && i == 0)
				{
					return false;
				}
				else if(preAttributeNodeId != 0)
				{
					EmbattleNode embattleNode = GetEmbattleNodeItemById(embattleCfg.id, preAttributeNodeId);
					JSCEmbattleNodeCfg _embattleNodeCfg = CfgMgr.Instance.GetEmbattleNodeCfg(preAttributeNodeId);

					// A prerequisite node the player does not have at all counts as unmet.
					if(embattleNode == null || embattleNode.nodeLevel < int.Parse(array[1]))
					{
						return true;
					}
				}
			}
		}

		// A null or empty frontzf, or all prerequisites met, leaves the node unlocked.
		return false;
	}


	/// <summary>
	/// 判断节点是否可以升级
	/// </summary>
	public bool IsUpLevel(JSCEmbattleNodeCfg embattleNodeCfg, EmbattleNode embattleNode)
	{
		if(embattleNodeCfg == null || embattleNode == null)
		{
			return false;
		}

		// The node must be below its level cap addtimes and the player must hold the next level's
		// price, costbase + level * costid_1; e.g. costbase 100, costid_1 20, level 3 needs 160.
		if(embattleNode.nodeLevel < embattleNodeCfg.addtimes && ALDAREX.GameDataMgr.playerData.TrigramNote >= embattleNodeCfg.costbase + embattleNode.nodeLevel * embattleNodeCfg.costid_1)
		{
			return true;
		}

		return false;
	}


	public List<EmbattlePosition> GetEmbattleList()
	{
		return embattleList;
	}

	/// <summary>
	/// A unit the list already contains is not added a second time.
	/// </summary>
	public void AddEmbattleList(EmbattlePosition unit)
	{
		if(embattleList == null)
		{
			embattleList = new List<EmbattlePosition>();
		}

		if(!embattleList.Contains(unit))
		{
			embattleList.Add(unit);
		}
	}


	/// <summary>
	/// Returns the first formation with the given id, or null.
	/// </summary>
	public EmbattlePosition GetEmbattlePosition(int id)
	{
		for(int i = 0; i < embattleList.Count; i++)
		{
			if(embattleList[i].embattleID == id)
			{
				return embattleList[i];
			}
		}

		return null;
	}

	public void ClearEmbattleList()
	{
		if(embattleList != null)
		{
			embattleList.Clear();
		}
	}

	/// <summary>
	/// Clears only pre-upgrade and particle state; embattleList, NodeData, TreeData and the current
	/// formation id are kept.
	/// </summary>
	public void Reset()
	{
		PreUpgradeNodeList.Clear();
		OldNodeDataList.Clear();
		nodeLiZiActiveList.Clear();
		CurrentNodeState = UpdateNodeState.NONE;
		TrigramNotePreChange = 0;
		IsAllowCollectData = true;
	}


	public HeroUnitCsObj UpdatePlayerProp(HeroUnitCsObj heroInfoList, HeroUnitCsObj initData)
	{
		if(embattleList.Count == 0)
		{
			return heroInfoList;
		}

		// The current checkpoint's bigType selects which formations apply: only configs whose
		// function_type equals it contribute.
		int _tianziCode = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.bigType;
		for(int i = 0; i < embattleList.Count; i++)
		{
            if (embattleList[i].embattleNodeList.Count > 0)
            {
				JSCEmbattleCfg embattleCfg = CfgMgr.Instance.GetEmbattleCfg((int)embattleList[i].embattleID);
				
				if(embattleCfg.function_type == _tianziCode)
				{
					// Formation-wide bonuses apply only when IsLock is set; per-node bonuses below
					// apply regardless.
					if(embattleList[i].IsLock)
					{
						bonusesCalculate(embattleCfg.addtype1, embattleCfg.addacount1, ref heroInfoList, initData);
						bonusesCalculate(embattleCfg.addtype2, embattleCfg.addacount2, ref heroInfoList, initData);
					}
				
					for(int j = 0; j < embattleList[i].embattleNodeList.Count; j++)
					{
						JSCEmbattleNodeCfg configNode = CfgMgr.Instance.GetEmbattleNodeCfg((int)embattleList[i].embattleNodeList[j].embattleNodeID);
						int all_att_defense = configNode.all_att_defense;
						// Nodes with all_att_defense 2 are excluded here; the bonus is addprop
						// times the node's level.
						if(all_att_defense != 2 )
						{
							float value = configNode.addprop * embattleList[i].embattleNodeList[j].nodeLevel;
							bonusesCalculate(configNode.addtype, value, ref heroInfoList, initData);
						}
					}
				}
            }
		}

		return heroInfoList;
	}

	/// <summary>
	/// Collects one buff id per matching node: function_type must equal type and all_att_defense
	/// must equal usOrOther or be 0.
	/// </summary>
	public List<int> BuffList(int type, int usOrOther)
	{
		List<int> buffList = new List<int>();
		if(embattleList.Count == 0)
		{
			return buffList;
		}
		for(int i = 0; i < embattleList.Count; i++)
		{
            if (embattleList[i].embattleNodeList.Count > 0)
            {
				for(int j = 0; j < embattleList[i].embattleNodeList.Count; j++)
				{
					JSCEmbattleNodeCfg configNode = CfgMgr.Instance.GetEmbattleNodeCfg((int)embattleList[i].embattleNodeList[j].embattleNodeID);
					
					if(configNode.function_type == type)
					{
						int all_att_defense = configNode.all_att_defense;
						
						if(all_att_defense == usOrOther || all_att_defense == 0 )
						{
							if(configNode.buff!=string.Empty)
							{
								// buff lists one id per level; a node at level 2 with
								// "501,502,503" yields 502, and level 0 or a level beyond the list
								// yields nothing.
								string[] splitBuff = configNode.buff.Split(',');
								for(int k=0;k<splitBuff.Length;k++)
								{
									if(embattleList[i].embattleNodeList[j].nodeLevel == (k+1))
									{
										buffList.Add(int.Parse(splitBuff[k]));
										break;
									}
								}
							}
						}
					}
				}
            }
		}
		return buffList;
	}
  
	public HeroUnitCsObj UpdateHeroProp(HeroUnitCsObj heroInfoList, HeroUnitCsObj initData)
	{
		// With no node data the tree bonuses below are skipped as well, even for active trees.
		if(NodeData.Count == 0)
		{
			return heroInfoList;
		}

		int _tianziCode = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.bigType;

		for(int i = 0; i < TreeData.Count; i++)
		{
			JSCEmbattleCfg embattleCfg = CfgMgr.Instance.GetEmbattleCfg((int)TreeData[i].id);
			
			// Tree-wide bonuses apply only to trees marked active (isActive 1) for the current
			// checkpoint type.
			if(embattleCfg.function_type == _tianziCode && TreeData[i].isActive == 1)
			{
				bonusesCalculate(embattleCfg.addtype1, embattleCfg.addacount1, ref heroInfoList, initData);
				bonusesCalculate(embattleCfg.addtype2, embattleCfg.addacount2, ref heroInfoList, initData);
			}
		}

		for(int i = 0; i < NodeData.Count; i++)
		{
			JSCEmbattleNodeCfg embattleNodeCfg = CfgMgr.Instance.GetEmbattleNodeCfg((int)NodeData[i].id);
			
			if(embattleNodeCfg.function_type == _tianziCode)
			{
				int all_att_defense = embattleNodeCfg.all_att_defense;
				
				// Here nodes with all_att_defense 1 are excluded, unlike UpdatePlayerProp, which
				// excludes 2.
				if(all_att_defense != 1)
				{
					float value = embattleNodeCfg.addprop * NodeData[i].level;
					bonusesCalculate(embattleNodeCfg.addtype, value, ref heroInfoList, initData);
				}
			}
		}
		
		return heroInfoList;
	}

	public void bonusesCalculate(string attribute, float value, ref HeroUnitCsObj data, HeroUnitCsObj initData)
    {
        // value is in ten-thousandths: 500 adds 5% of the matching initData stat. Since the base
        // is always initData, repeated bonuses add up rather than compound, and the uint cast
        // drops fractions (5% of 33 adds 1).
        double _percent = value / 10000f; //百分比折算
        switch (attribute)
        {
            case "attack":
                data.attack += (uint)(_percent * initData.attack);
                break;
            case "phy_def":
                data.phy_def += (uint)(_percent * initData.phy_def);
                break;
            case "mag_def":
                data.mag_def += (uint)(_percent * initData.mag_def);
                break;
            case "hp":
                data.hp += (uint)(_percent * initData.hp);
                break;
            case "all_att":
                data.attack += (uint)(_percent * initData.attack);
                data.phy_def += (uint)(_percent * initData.phy_def);
                data.mag_def += (uint)(_percent * initData.mag_def);
                data.hp += (uint)(_percent * initData.hp);
                break;
            case "hitrate":
                data.hitrate += (uint)(_percent * initData.hitrate);
                break;
            case "dodge":
                data.dodge += (uint)(_percent * initData.dodge);
                break;
            case "destory":
                data.destroy += (uint)(_percent * initData.destroy);
                break;
            case "block":
                data.block += (uint)(_percent * initData.block);
                break;
            case "crit":
                data.crit += (uint)(_percent * initData.crit);
                break;
            case "anticrit":
                data.anticrit += (uint)(_percent * initData.anticrit);
                break;
            // The _per and damage attributes add value itself rather than a share of initData.
            case "hitrate_per":
                data.hitrate_per += (uint)(value);
                break;
            case "dodge_per":
                data.dodge_per += (uint)(value);
                break;				
            case "destory_per":
                data.destory_per += (uint)(value);
                break;
            case "block_per":
                data.block_per += (uint)(value);
                break;
            case "crit_per":
                data.crit_per += (uint)(value);
                break;
            case "anticrit_per":
                data.anticrit_per += (uint)(value);
                break;
            case "damage_reflect":
                data.damage_reflect += (uint)(value);
                break;
            case "heal_bonus":
                data.heal_bonus += (uint)(value);
                break;
            case "damage_bonus":
                data.damage_bonus += (uint)(value);
                break;
            case "damage_reduce":
                data.damage_reduce += (uint)(value);
                break;
            case "real_damage":
                data.real_damage += (uint)(_percent * initData.real_damage);
                break;
            case "firm":
                data.firm += (uint)(_percent * initData.firm);
                break;
            case "pure":
                data.pure += (uint)(_percent * initData.pure);
                break;
            case "stubborn":
                data.stubborn += (uint)(_percent * initData.stubborn);
                break;
            // Attribute names not listed here are ignored.
            default:
                break;
        }
    }



    /// <summary>
    /// 收集old数据
    /// </summary>
    public void CollectOldData()
	{
		// Copies each node into a new EmbattleNode so later edits to the live nodes leave the
		// snapshot intact; nothing is cleared if the formation is missing.
		EmbattlePosition ep = GetEmbattlePosition(currentEmbattleID);
		if(ep != null)
		{
			OldNodeDataList.Clear();
			for(int i = 0; i < ep.embattleNodeList.Count; ++i)
			{
				OldNodeDataList.Add(new EmbattleNode
				{
					embattleNodeID = ep.embattleNodeList[i].embattleNodeID,
					nodeLevel = ep.embattleNodeList[i].nodeLevel
				});
			}
		}
	}


	/// <summary>
	/// 还原old数据
	/// </summary>
	public void RestoreNodeData()
	{
		// Nodes absent from the snapshot keep their current level.
		EmbattlePosition ep = GetEmbattlePosition(currentEmbattleID);
		if(ep != null)
		{
			for(int i = 0; i < ep.embattleNodeList.Count; ++i)
			{
				EmbattleNode node = OldNodeDataList.Find(value => { return value.embattleNodeID == ep.embattleNodeList[i].embattleNodeID; });
				if(node != null)
				{
					ep.embattleNodeList[i].nodeLevel = node.nodeLevel;
				}
			}
		}
	}

	/// <summary>
	/// 计算预升级消耗的铜币
	/// </summary>
	public void CalTrigramNotePreChange()
	{
		int sum = 0;
		EmbattleNode embattleNode = null;
		for(int i = 0; i < PreUpgradeNodeList.Count; ++i)
		{
			embattleNode = OldNodeDataList.Find(value => { return value.embattleNodeID == PreUpgradeNodeList[i].embattleNodeID; });
			if(embattleNode != null)
			{
				JSCEmbattleNodeCfg embattleNodeCfg = CfgMgr.Instance.GetEmbattleNodeCfg((int)embattleNode.embattleNodeID);
				// Sums the per-level prices costbase + k * costid_1 for k from the old level L up
				// to the new level minus 1. With d = new - L that is d*costbase + costid_1*(d*L +
				// d(d-1)/2), written here as d*L + (d-1) + (d-1)(d-2)/2, which is exact because
				// (d-1)(d-2) is even. Example: L=3, d=2, costbase 100, costid_1 20 gives 200 +
				// 20*7 = 340 = 160 + 180; d=0 adds 0.
				sum += (PreUpgradeNodeList[i].nodeLevel - embattleNode.nodeLevel) * embattleNodeCfg.costbase +
					embattleNodeCfg.costid_1 * ((PreUpgradeNodeList[i].nodeLevel - embattleNode.nodeLevel) * embattleNode.nodeLevel +
												(PreUpgradeNodeList[i].nodeLevel - embattleNode.nodeLevel - 1) +
												(PreUpgradeNodeList[i].nodeLevel - embattleNode.nodeLevel - 1) * (PreUpgradeNodeList[i].nodeLevel - embattleNode.nodeLevel - 2) / 2);
			}
		}
		TrigramNotePreChange = (uint)sum;
	}

	/// <summary>
	/// Describes the gain from the snapshot level to node's current level; a node missing from the
	/// snapshot yields "0".
	/// </summary>
	public string CalAttributeAdd(EmbattleNode node, int type)
	{
		int value = 0;
		EmbattleNode embattleNode = null;
		embattleNode = OldNodeDataList.Find(oldNode => { return oldNode.embattleNodeID == node.embattleNodeID; });
		if(type == -1)
		{
			if(embattleNode != null)
			{
				JSCEmbattleNodeCfg cfg = CfgMgr.Instance.GetEmbattleNodeCfg((int)embattleNode.embattleNodeID);
				// Same arithmetic series as the cost formula, with addbase and addacount giving a
				// flat attribute gain.
				value = (node.nodeLevel - embattleNode.nodeLevel) * cfg.addbase +
						cfg.addacount * ((node.nodeLevel - embattleNode.nodeLevel) * embattleNode.nodeLevel +
										(node.nodeLevel - embattleNode.nodeLevel - 1) +
										(node.nodeLevel - embattleNode.nodeLevel - 1) * (node.nodeLevel - embattleNode.nodeLevel - 2) / 2);
				return JSUtil.GetGreenTxt(JSUtil.GetAttributeName(cfg.addtype) + "+" + value);
			}
		}
		else
		{
			if(embattleNode != null)
			{
				JSCEmbattleNodeCfg cfg = CfgMgr.Instance.GetEmbattleNodeCfg((int)embattleNode.embattleNodeID);
				// addprop is in hundredths of a percent and the integer division truncates, so 250
				// shows as 2%.
				value= cfg.addprop * (node.nodeLevel - embattleNode.nodeLevel);
				return JSUtil.GetGreenTxt("{0}+{1}%".EFormat(cfg.name, value/100));
			}
		}
		
		return value.ToString();
	}
	
	public enum UpdateNodeState
	{
		NONE,
		PREUPDATE
	}

	public void AddNodeLiZiActiveList(int ID)
	{

		// An existing entry keeps its current value.
		if(!nodeLiZiActiveList.ContainsKey(ID))
		{
			nodeLiZiActiveList.Add(ID, false); 
		}
		
	}

	public void NodeLiZiActiveListSetUnActive()
	{
		// Keys are copied first so the values are set outside an enumeration of the dictionary.
		List<int> keyList = new List<int>(nodeLiZiActiveList.Keys);

		for(int i = 0; i < keyList.Count; ++i)
		{
			nodeLiZiActiveList[keyList[i]] = false;
		}
	}
}
