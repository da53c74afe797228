/*
 * Shows a tooltip with the buy count and recovery timers for strength or energy. Show sets the
 * type and position, then registers for per-frame updates and for player, shop and checkpoint
 * events. It then either asks the shop for exchange times for goods 285 or 286 and leaves
 * UpdateView to a later event, or calls UpdateView at once. UpdateView fills the buy and cooldown
 * labels and seeds two countdowns, which ZUpdate ticks down once per second while redrawing their
 * labels. Hide reverses the registrations and deactivates the view.
 */
using CEvent;
using UnityEngine;
using ZMG;

public class UITileTipWindow : UI.ItemBase, IZUpdate
{
    public enum OpenType
    {
        none,
        strength,//体力
        energy,//精力
    }
    UILabel label_buy_count;
    UILabel lable_recovery_time;
    UILabel label_recovery_all_time;
    UILabel Label_recovery_cd;

    /// <summary>
    /// Set to none by Hide and OnDestroy; ZUpdate and UpdateView both branch on it.
    /// </summary>
    private OpenType curOpenType;

    private float curTime;
    /// <summary>
    /// Seconds until the next point recovers and until the stat is full; ZUpdate counts both down.
    /// </summary>
    private int recoveryTime;
    private int recoveryAllTime;

    /// <summary>
    /// Set on the first Show of each type and reset only in OnAwake, so each instance sends the
    /// shop request at most once per type.
    /// </summary>
    private bool isRequestStrength = false;
    private bool isRequestEnergy = false;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        label_buy_count = mTransform.Find("Grid/Label_buy_count").GetComponent<UILabel>();
        lable_recovery_time = mTransform.Find("Grid/Label_recovery_time").GetComponent<UILabel>();
        label_recovery_all_time = mTransform.Find("Grid/Label_recovery_all_time").GetComponent<UILabel>();
        Label_recovery_cd = mTransform.Find("Grid/Label_recovery_cd").GetComponent<UILabel>();
        isRequestStrength = false;
        isRequestEnergy = false;
    }

    public void Show(OpenType ot, Vector3 pos)
    {
        curOpenType = ot;
        mTransform.position = pos;
        AllUpdate.AddUpdate(this);

        ZEventCenter.AddEventListener("EV_PLAYER_INFO", UpdateView);
        ZEventCenter.AddEventListener("EV_SHOP_EXCHANGE_TIMES ", UpdateView);
        ZEventCenter.AddEventListener("EV_SHOP_EXCHANGE_TILI_JINGLI", UpdateView);
        ZEventCenter.AddEventListener("EV_PUSH_CHECKPOINT_COUNT", UpdateView);
        // On a first request the view is not activated here; a listened event later calls
        // UpdateView, which activates it.
        if (curOpenType == OpenType.strength && !isRequestStrength)
        {
            isRequestStrength = true;
            int goodsId = 285;
            uint goodsType = (uint)CfgMgr.Instance.GetGoodsCfg(goodsId).type;
            MsgShop.Instance.ReqShopExchangeTimes((uint)goodsId, goodsType);
        }
        else if (curOpenType == OpenType.energy && !isRequestEnergy)
        {
            isRequestEnergy = true;
            int goodsId = 286;
            uint goodsType = (uint)CfgMgr.Instance.GetGoodsCfg(goodsId).type;
            MsgShop.Instance.ReqShopExchangeTimes((uint)goodsId, goodsType);
        }
        else
        {
            // Reached once the type was already requested or is none; none still activates the
            // view in UpdateView and only logs.
            UpdateView(null);
        }
    }

    public void Hide()
    {
        curOpenType = OpenType.none;
        AllUpdate.RemoveUpdate(this);

        ZEventCenter.RemoveEventListener("EV_PLAYER_INFO", UpdateView);
        ZEventCenter.RemoveEventListener("EV_SHOP_EXCHANGE_TIMES ", UpdateView);
        ZEventCenter.RemoveEventListener("EV_SHOP_EXCHANGE_TILI_JINGLI", UpdateView);
        ZEventCenter.RemoveEventListener("EV_PUSH_CHECKPOINT_COUNT", UpdateView);

        mTransform.gameObject.SetActive(false);
    }

    public void ZUpdate()
    {
        //文字显示
        int buy_label_key = 0;
        int all_time_label_key = 0;
        // Text keys differ per type; with none both stay 0.
        switch (curOpenType)
        {
            case OpenType.strength:
                buy_label_key = 4302;
                all_time_label_key = 4303;
                break;
            case OpenType.energy:
                buy_label_key = 4306;
                all_time_label_key = 4307;
                break;
        }
        curTime += Time.deltaTime;
        // Whole-second tick: curTime resets to 0 instead of subtracting 1, so the fraction past
        // one second is dropped.
        if (curTime >= 1)
        {
            curTime = 0;
            recoveryAllTime--;
            recoveryTime--;
        }
        label_recovery_all_time.text = JSUtil.FormatUIString(all_time_label_key, new object[] { JSUtil.GetTime_today(recoveryAllTime) });
        lable_recovery_time.text = JSUtil.FormatUIString(buy_label_key, new object[] { JSUtil.GetTime_today(recoveryTime) });
    }

    public void UpdateView(ZEvent ev)
    {
        mTransform.gameObject.SetActive(true);
        PlayerData data = ALDAREX.GameDataMgr.playerData;
        switch (curOpenType)
        {
            case OpenType.strength:
                {
                    curOpenType = OpenType.strength;
                    int goodsId = 285;
                    int buyLimit = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgByLevelAndGoodId((int)data.VipLevel, goodsId).goods_time;

                    // Seconds since the last recovery; the modulo gives the time already spent in
                    // the current period, and a CD of 0 throws DivideByZeroException.
                    int deltaTime = (int)(TimeMgr.serverTime - ALDAREX.GameDataMgr.playerData.LastVigourTime);
                    int deltaFG = deltaTime % ALDAREX.GameDataMgr.playerData.VigourRecoveryCD;//已经进行的分钟恢复
                    // Example: CD 300, last recovery 1000 s ago, 10 points short, 1 point per
                    // tick: deltaFG 100, next point in 200 s, full in 10 / 1 × 300 − 100 = 2900 s.
                    // At or above the cap both values are 0.
                    recoveryTime = data.UpVigour - data.Tili <= 0 ? 0 : ALDAREX.GameDataMgr.playerData.VigourRecoveryCD - deltaFG;
                    recoveryAllTime = (int)Mathf.Max((data.UpVigour - data.Tili) / data.VigourRecoveryNum * data.VigourRecoveryCD - deltaFG, 0);//取整时不足需分函数

                    label_buy_count.text = JSUtil.FormatUIString(4301, new object[] { data.VigourBuyCount, buyLimit });
                    // Cooldown shown in whole minutes; 300 s displays as 5.
                    Label_recovery_cd.text = JSUtil.FormatUIString(4304, new object[] { data.VigourRecoveryCD / 60 });
                }
                break;
            case OpenType.energy:
                {
                    curOpenType = OpenType.energy;
                    int goodsId = 286;
                    int buyLimit = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgByLevelAndGoodId((int)data.VipLevel, goodsId).goods_time;

                    // Same calculation as strength, using the energy fields and energy text keys.
                    int deltaTime = (int)(TimeMgr.serverTime - ALDAREX.GameDataMgr.playerData.LastEnergyTime);
                    int deltaFG = deltaTime % ALDAREX.GameDataMgr.playerData.EnergyRecoveryCD;//已经进行的分钟恢复
                    recoveryTime = data.UpEnergy - data.Jingli <= 0 ? 0 : ALDAREX.GameDataMgr.playerData.EnergyRecoveryCD - deltaFG;
                    recoveryAllTime = (int)Mathf.Max((data.UpEnergy - data.Jingli) / data.EnergyRecoveryNum * data.EnergyRecoveryCD - deltaFG, 0);//取整时不足需分函数

                    label_buy_count.text = JSUtil.FormatUIString(4305, new object[] { data.EnergyBuyCount, buyLimit });
                    Label_recovery_cd.text = JSUtil.FormatUIString(4308, new object[] { data.EnergyRecoveryCD / 60 });
                }
                break;
            default:
                EDebug.Log(EString.EFormat("UITileTipWindow中没有类型为{0}的打开方式", curOpenType));
                break;
        }
    }

    public bool IsShowingStrength()
    {
        // True only while the object is active and showing that type; after Hide both checks fail.
        return mTransform.gameObject.activeSelf && curOpenType == OpenType.strength;
    }

    public bool IsShowingEnergy()
    {
        return mTransform.gameObject.activeSelf && curOpenType == OpenType.energy;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        label_buy_count = null;
        lable_recovery_time = null;
        label_recovery_all_time = null;
        Label_recovery_cd = null;
        curOpenType = OpenType.none;
    }
}
