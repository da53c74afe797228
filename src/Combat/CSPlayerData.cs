// Written from the callers of the first commit because the combat engine was not in it.
using System.Collections.Generic;

/// <summary>
/// The fight's copy of the player, with the opponent of a PVP fight.
/// </summary>
public class CSPlayerData : CSData<PalyerDataCSObj>
{
    /// <summary>
    /// True when the opponent is a robot (OtherPlayerCsObj.type 1).
    /// </summary>
    public bool IsPVPRobat()
    {
        return data != null && data.currentOtherPlayer != null && data.currentOtherPlayer.type == 1;
    }

    /// <summary>
    /// The opponent's heroes; empty when there is no opponent.
    /// </summary>
    public List<HeroUnitCsObj> GetMonsterUnits()
    {
        List<HeroUnitCsObj> list = new List<HeroUnitCsObj>();
        if (data != null && data.currentOtherPlayer != null && data.currentOtherPlayer.heroInfoList != null)
        {
            list.AddRange(data.currentOtherPlayer.heroInfoList);
        }
        return list;
    }
}
