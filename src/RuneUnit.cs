/*
 * Describes one rune and looks up its item config and upgrade config from the item id and level.
 */
using UnityEngine;
using Net;
public class RuneUnit
{
    public string runeID;
    public uint itemID;
    public uint level;
    public uint state;
    public uint heroID;
    public uint value;
    private JSCItemCfg _cfg;
    public JSCItemCfg cfg
    {
        get
        {
            // The item config is loaded on first access and cached, so changing itemID afterwards
            // does not refresh it.
            if (this._cfg == null)
            {
                this._cfg = CfgMgr.Instance.GetItemCfg((int)this.itemID);
            }
            return this._cfg;
        }
    }

    public JSCRuneUpgradeCfg upCfg
    {
        get
        {
            // For example, itemID 3170005 at level 3 gives (5 * 1000) + 3 = 5003. This value is
            // recomputed on every access.
            int upCfgid = ((int)itemID - 3170000) * 1000 + (int)level;
            return CfgMgr.Instance.GetRuneUpgradeCfg(upCfgid);
        }
    }
}
