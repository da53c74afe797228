/*
 * Builds one treasure box from a reward config: its ID, a NoGet state and up to three reward
 * items. With a null config the box keeps ID 0, the default state and an empty reward list.
 */
using System.Collections.Generic;

public class DigBoxUnit
{
    public JSCNewServerTreasureRewardCfg cfg;
    public uint boxID;
    public List<PropUnit> rewardList = new List<PropUnit>();
    public DigBoxState boxState;

    public DigBoxUnit(JSCNewServerTreasureRewardCfg cfg)
    {
        this.cfg = cfg;
        if (cfg != null)
        {
            boxID = (uint)cfg.id;
            boxState = DigBoxState.NoGet;

            AddBoxRewardProp(cfg.itemId1, cfg.itemNum1, cfg.rewardNum);
            AddBoxRewardProp(cfg.itemId2, cfg.itemNum2, cfg.rewardNum);
            AddBoxRewardProp(cfg.itemId3, cfg.itemNum3, cfg.rewardNum);
        }


    }

    private void AddBoxRewardProp(int id, int num, int maxNum)
    {
        // Slots with a non-positive ID or count are skipped, and the list is capped at maxNum;
        // e.g. with maxNum 2 and three valid slots only the first two are added.
        if (id > 0 && num > 0 && rewardList.Count < maxNum)
        {
            PropUnit propUnit = new PropUnit();
            propUnit.id = (uint)id;
            propUnit.num = (uint)num;
            rewardList.Add(propUnit);
        }
    }
}
