// Written from the callers of the first commit because the combat engine was not in it.
using System.Collections.Generic;

/// <summary>
/// The buffs on a fighter, by id.
/// </summary>
public class BuffCtrl
{
    public List<int> buffIds = new List<int>();

    public void AddBuff(int buffID)
    {
        if (buffID > 0)
            buffIds.Add(buffID);
    }

    public void RemoveBuffByID(int buffID)
    {
        buffIds.RemoveAll(id => id == buffID);
    }

    /// <summary>
    /// The icon state of the first buff that shows one (1, 2 or 3), else 0.
    /// </summary>
    public int GetBuffIconState()
    {
        for (int i = 0; i < buffIds.Count; i++)
        {
            JSCBuffCfg cfg = CfgMgr.Instance.GetBuffCfg(buffIds[i]);
            if (cfg != null && cfg.icon_effect >= 1 && cfg.icon_effect <= 3)
                return cfg.icon_effect;
        }
        return 0;
    }
}
