/*
 * Plain data holders for formations. A formation keeps a lock flag and a list of leveled nodes,
 * which it can reset or raise in place, while the smaller classes pair an id with a level, an
 * active flag or a value, and one class groups a formation's stat bonuses. None of them checks ids
 * or ranges.
 */
using System.Collections.Generic;


/// <summary>
/// Formation with its nodes; ReSetData unlocks it and sets every node back to level 0.
/// </summary>
public class EmbattlePosition
{
    public uint embattleID;
    public bool IsLock;
    public void ReSetData()
    {
        IsLock = false;
        for(int i=0;i<embattleNodeList.Count;i++)
        {
            embattleNodeList[i].nodeLevel = 0;
        }
    }
    /// <summary>
    /// Raises every node with a matching id by one, so duplicate ids would each go up; an unknown
    /// id changes nothing.
    /// </summary>
    public void AddNodeLevel(int nodeId)
    {
        for (int i = 0; i < embattleNodeList.Count; i++)
        {
            // nodeId is an int compared with a uint id, so both widen to long, and a negative
            // nodeId never matches.
            if(embattleNodeList[i].embattleNodeID == nodeId)
            {
                // No upper bound is checked, so three calls for one node take its level from 0 to
                // 3.
                embattleNodeList[i].nodeLevel +=1;
            }
        }
    }
    /// <summary>
    /// Starts empty and is filled by callers; on an empty list AddNodeLevel does nothing and
    /// ReSetData only clears IsLock.
    /// </summary>
    public List<EmbattleNode> embattleNodeList = new List<EmbattleNode>();
}
public class EmbattleNode
{
    public uint embattleNodeID;
    public int nodeLevel;

}

public class EmbattleLock
{
    public uint embattleID;
    public bool IsLock;
}

public class EmBattleCombatNodeData
{
    public uint id;
    public uint level;

    /// <summary>
    /// The constructor just copies its two arguments, and with no parameterless constructor every
    /// instance needs both values.
    /// </summary>
    public EmBattleCombatNodeData(uint m_id, uint m_level)
    {
        this.id = m_id;
        this.level = m_level;
    }
}

public class EmBattleCombatTreeData
{
    public uint id;
    public uint isActive;

    public EmBattleCombatTreeData(uint m_id, uint m_isActive)
    {
        this.id = m_id;
        this.isActive = m_isActive;
    }
}

public class EmbattleAttributePro
{
    public uint id;
    public uint pro;
}
/// <summary>
/// Bonus values for one formation, each stat stored as an id with its value; buff holds any extra
/// entries.
/// </summary>
public class EmbattleAttributeInfo
{
    public uint embattleID;
    /// <summary>
    /// Each stat starts as its own holder with id and pro at 0, so reading any field never finds
    /// null.
    /// </summary>
    public EmbattleAttributePro hp_all = new EmbattleAttributePro();
    public EmbattleAttributePro attack_all = new EmbattleAttributePro();
    public EmbattleAttributePro phy_def_all = new EmbattleAttributePro();
    public EmbattleAttributePro mag_def_all = new EmbattleAttributePro();
    public EmbattleAttributePro hp_def = new EmbattleAttributePro();
    public EmbattleAttributePro attack_def = new EmbattleAttributePro();
    public EmbattleAttributePro phy_def_def = new EmbattleAttributePro();
    public EmbattleAttributePro mag_def_def = new EmbattleAttributePro();
    public EmbattleAttributePro crit_per = new EmbattleAttributePro();
    public EmbattleAttributePro anticrit_per = new EmbattleAttributePro();
    public EmbattleAttributePro block_per = new EmbattleAttributePro();
    public EmbattleAttributePro destory_per = new EmbattleAttributePro();
    public EmbattleAttributePro dodge_per = new EmbattleAttributePro();
    public EmbattleAttributePro hitrate_per = new EmbattleAttributePro();
    public EmbattleAttributePro fury = new EmbattleAttributePro();
    public EmbattleAttributePro all_attr = new EmbattleAttributePro();

    public EmbattleAttributePro addHp = new EmbattleAttributePro();
    public EmbattleAttributePro addTreat = new EmbattleAttributePro();
    public EmbattleAttributePro hurtTreat = new EmbattleAttributePro();
    public EmbattleAttributePro real_damage = new EmbattleAttributePro();//额外伤害
    public EmbattleAttributePro damage_bonus = new EmbattleAttributePro();//伤害加成
    public EmbattleAttributePro damage_reduce = new EmbattleAttributePro();//伤害减免

    public List<EmbattleAttributePro> buff = new List<EmbattleAttributePro>();
}
