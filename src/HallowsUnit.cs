/*
 * Groups one hallows entry's data: its ID string, soul jade list, one soul jade stand, reward data
 * and summed attribute list, each Attributes entry pairing an attribute id with a value. The
 * constructor creates every collection and member object, so none of them start out null.
 */
using System.Collections.Generic;

/// <summary>
/// 勇者
/// </summary>
public class HallowsUnit
{
    public string hallowsID;                                    ///勇者ID
    public List<SoulJadeUnit> soulJadeUnitList;                 ///魂玉
    public LargeSoulJadeUnit largeSoulJadeUnit;                 ///魂玉台
    public HallowsRewardUnit hallowsRewardUnit;                 ///勇者奖励
    public List<Attributes> attributesList;                     ///身上总属性

    public HallowsUnit()
    {
        soulJadeUnitList = new List<SoulJadeUnit>();
        largeSoulJadeUnit = new LargeSoulJadeUnit();
        hallowsRewardUnit = new HallowsRewardUnit();
        attributesList = new List<Attributes>();
    }

    /// <summary>
    /// 身上总属性
    /// </summary>
    public class Attributes
    {
        public uint type;                                        /// 属性ID
        public uint value;                                      ///属性值
    }
}
