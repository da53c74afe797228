// Written from the callers of the first commit because the combat engine was not in it.
using System.Collections.Generic;

/// <summary>
/// The buffs on a fighter, by id, each for its lasttime seconds (a permanent one, or one the buff table lacks,
/// for the whole fight). A buff's funN names the number it changes and paraN the change in ten-thousandths, as
/// the screens show para1 / 100 as a percent.
/// </summary>
public class BuffCtrl
{
    /// <summary>
    /// The numbers a buff changes, in the order the fighters' tables hold them.
    /// </summary>
    public const int ATTACK = 1;
    public const int PHY_DEF = 2;
    public const int MAG_DEF = 3;

    public List<int> buffIds = new List<int>();
    private List<float> buffTimes = new List<float>();

    /// <summary>
    /// A buff already on the fighter starts its time again, unless the table lets it stack (self_repeat).
    /// </summary>
    public void AddBuff(int buffID)
    {
        if (buffID <= 0)
            return;
        JSCBuffCfg cfg = CfgMgr.Instance.GetBuffCfg(buffID);
        float time = cfg == null || cfg.permanent ? float.MaxValue : cfg.lasttime;
        int index = buffIds.IndexOf(buffID);
        if (index >= 0 && (cfg == null || !cfg.self_repeat))
        {
            buffTimes[index] = time;
            return;
        }
        buffIds.Add(buffID);
        buffTimes.Add(time);
    }

    public void RemoveBuffByID(int buffID)
    {
        for (int i = buffIds.Count - 1; i >= 0; i--)
        {
            if (buffIds[i] == buffID)
            {
                buffIds.RemoveAt(i);
                buffTimes.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// The buffs' time runs; a buff whose time is up leaves.
    /// </summary>
    public void Update(float deltaTime)
    {
        for (int i = buffIds.Count - 1; i >= 0; i--)
        {
            buffTimes[i] -= deltaTime;
            if (buffTimes[i] <= 0)
            {
                buffIds.RemoveAt(i);
                buffTimes.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// What the buffs add to the number fun, in ten-thousandths.
    /// </summary>
    public int GetAdd(int fun)
    {
        int add = 0;
        for (int i = 0; i < buffIds.Count; i++)
        {
            JSCBuffCfg cfg = CfgMgr.Instance.GetBuffCfg(buffIds[i]);
            if (cfg == null)
                continue;
            add += (cfg.fun1 == fun ? cfg.para1 : 0) + (cfg.fun2 == fun ? cfg.para2 : 0) + (cfg.fun3 == fun ? cfg.para3 : 0) + (cfg.fun4 == fun ? cfg.para4 : 0);
        }
        return add;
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
