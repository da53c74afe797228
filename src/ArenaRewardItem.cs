/*
 * Shows one reward tier in an arena reward list, driven by whichever of two config types was
 * passed to SetCfg. SetData compares the given score with the tier's integral to enable or disable
 * the claim button. It also fills the reward icons and counts, and swaps the button for the
 * yilingqu sprite once the reward is claimed. The click handler sends the stored id to MsgArena or
 * MsgArenaInterService, depending on the config kind. OnAwake must run before SetData and SetCfg
 * before SetData; when both configs are set, cfg takes priority everywhere.
 */
using UnityEngine;
using UI;

public class ArenaRewardItem : ItemBase
{
    [SerializeField]
    InstanceIconItem InsIcon = null;
    /// <summary>
    /// With cfg only InsIcon2 is filled; with cprCfg all three icons are used.
    /// </summary>
    InstanceIconItem InsIcon1 = null;
    InstanceIconItem InsIcon2 = null;
    UISprite PrizeCoins_sp;
    UISprite PrizeGold_sp;
    [SerializeField]
    UILabel coinsNum;
    [SerializeField]
    UILabel goldNum;
    [SerializeField]
    UIButton getbtn;
    [SerializeField]
    UILabel getBtnLable;
    [SerializeField]
    UILabel LvNum;
    [SerializeField]
    UILabel LvNum1;
    [SerializeField]
    UISprite LvBg;
    [SerializeField]
    UISprite yilingqu;
    /// <summary>
    /// Copied from the active config in SetData and sent by OnClick_GetBtn; it stays 0 if SetData
    /// ran with neither config set.
    /// </summary>
    int id = 0;
    public JSCJJCIntegralCfg cfg;
    public JSCCrossPvpRevardCfg cprCfg;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        InsIcon = new InstanceIconItem(mTransform.Find("Icons/Icon1"), IconType.Icon_goods);
        InsIcon1 = new InstanceIconItem(mTransform.Find("Icons/Icon2"), IconType.Icon_goods);
        InsIcon2 = new InstanceIconItem(mTransform.Find("Icons/Icon3"), IconType.Icon_goods);
        coinsNum = mTransform.Find("Icons/PrizeCoins_sp/PrizeCoinsNum_txt").GetComponent<UILabel>();
        goldNum = mTransform.Find("Icons/PrizeGold_sp/PrizeGoldNum_txt").GetComponent<UILabel>();
        getbtn = mTransform.Find("GetBtn").GetComponent<UIButton>();
        getBtnLable = mTransform.Find("GetBtn/lable_txt").GetComponent<UILabel>();
        LvNum = mTransform.Find("Index/lable_txt").GetComponent<UILabel>();
        LvNum1 = mTransform.Find("Index/lable_txt1").GetComponent<UILabel>();
        LvBg = mTransform.Find("Index").GetComponent<UISprite>();
        yilingqu = mTransform.Find("yilingqu").GetComponent<UISprite>();
        PrizeCoins_sp = mTransform.Find("Icons/PrizeCoins_sp").GetComponent<UISprite>();
        PrizeGold_sp = mTransform.Find("Icons/PrizeGold_sp").GetComponent<UISprite>();
        // Assignment replaces any earlier click handler on the button rather than adding to it.
        UIEventListener.Get(getbtn.gameObject).onClick = OnClick_GetBtn;
    }

    public override void OnDestroy()
    {
        InsIcon.OnDestroy();
        InsIcon1.OnDestroy();
        InsIcon2.OnDestroy();
        PrizeGold_sp = null;
        PrizeCoins_sp = null;
        InsIcon = null;
        coinsNum = null;
        goldNum = null;
        getbtn = null;
        getBtnLable = null;
        LvNum = null;
        LvNum1 = null;
        LvBg = null;
        yilingqu = null;
        base.OnDestroy();
    }
    //领取奖励
    void IsGetReward(bool isGet, string text)
    {
        // One of LvNum and LvNum1 gets the text and the other is blanked, so the two labels never
        // show the number at once.
        if (isGet)
        {
            LvNum.text = text;
            LvNum1.text = "";
            getbtn.state = UIButtonColor.State.Normal;
            getbtn.isEnabled = true;
            getBtnLable.text = JSUtil.FormatUIString(92);
        }
        else
        {
            LvNum1.text = text;
            LvNum.text = "";
            getbtn.state = UIButtonColor.State.Disabled;
            getbtn.isEnabled = false;
            // The disabled case keeps the same UI string but passes it through GetGrayTxt.
            getBtnLable.text = JSUtil.GetGrayTxt(JSUtil.FormatUIString(92));
        }
    }

    public void SetCfg(JSCJJCIntegralCfg cfg)
    {
        this.cfg = cfg;
    }

    public void SetCfg(JSCCrossPvpRevardCfg cprCfg)
    {
        this.cprCfg = cprCfg;
    }

    //grade isGot
    public void SetData(int jifen, bool isGot)
    {
        if (cfg != null)
        {
            id = cfg.id;
            // The tier is claimable once the score reaches the threshold. For example, integral
            // 500 with jifen 620 gives IsGetReward(true, "500") and an enabled button, while jifen
            // 300 puts "500" in LvNum1 and disables the button.
            IsGetReward(jifen >= cfg.integral, cfg.integral.ToString());
            PrizeGold_sp.gameObject.SetActive(true);
            PrizeCoins_sp.gameObject.SetActive(true);
            coinsNum.text = "" + cfg.reward1;
            goldNum.text = "" + cfg.reward2;
            // The lambda reads the cfg field itself when SetIconType invokes it.
            InsIcon2.SetIconType(() =>
            {
                InsIcon2.GoodsIcon.Initialize((uint)cfg.reward_type1);
                InsIcon2.GoodsIcon.SetGoodNum((uint)cfg.reward_number1);
                InsIcon2.GoodsIcon.SetTipsFace(true);
            });
        }
        else if (cprCfg != null)
        {
            // The coin and gold sprites are hidden here; this kind of tier shows its rewards only
            // through the three goods icons.
            PrizeGold_sp.gameObject.SetActive(false); PrizeCoins_sp.gameObject.SetActive(false);
            id = cprCfg.id;
            IsGetReward(jifen >= cprCfg.integral, cprCfg.integral.ToString());
            InsIcon.SetIconType(() =>
            {
                InsIcon.GoodsIcon.Initialize((uint)cprCfg.reward_type1);
                InsIcon.GoodsIcon.SetGoodNum((uint)cprCfg.reward_number1);
                InsIcon.GoodsIcon.SetTipsFace(true);
            });
            InsIcon1.SetIconType(() =>
            {
                InsIcon1.GoodsIcon.Initialize((uint)cprCfg.reward_type2);
                InsIcon1.GoodsIcon.SetGoodNum((uint)cprCfg.reward_number2);
                InsIcon1.GoodsIcon.SetTipsFace(true);
            });
            InsIcon2.SetIconType(() =>
                {
                    InsIcon2.GoodsIcon.Initialize((uint)cprCfg.reward_type3);
                    InsIcon2.GoodsIcon.SetGoodNum((uint)cprCfg.reward_number3);
                    InsIcon2.GoodsIcon.SetTipsFace(true);
                });
        }
        // Runs for either config and even for neither, so a claimed row shows yilingqu in place of
        // the button.
        getbtn.gameObject.SetActive(!isGot);
        yilingqu.gameObject.SetActive(isGot);
    }

    /// <summary>
    /// Disables the button without touching its label or visibility, unlike IsGetReward and
    /// SetData.
    /// </summary>
    public void SetBtnState()
    {
        getbtn.state = UIButtonColor.State.Disabled;
        getbtn.isEnabled = false;
    }

    void OnClick_GetBtn(GameObject go)
    {
        // Uses the same priority as SetData: cfg is checked first, and with neither config set the
        // click sends nothing.
        if (cfg != null)
        {
            MsgArena.Instance.ReqArenaGetIntegralReward((uint)id);
        }
        else if (cprCfg != null)
        {
            MsgArenaInterService.Instance.Req15013((uint)id);
        }
    }
}
