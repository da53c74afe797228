/*
 * Shows one union building or research entry and handles its upgrade button; the int passed to
 * Init picks the mode (0 build, 1 science). Init rebuilds all the visible state from the data
 * object and the shared union data: level, bonus text, cost (in red when unaffordable), button
 * enabled state and red point. OnClickBtn rechecks those conditions when clicked. A build sends
 * its request directly, while research either confirms a contribution spend or goes through two
 * dialogs that make up a contribution shortfall with gold.
 */
using UnityEngine;
using UI;

public class ScienceItem : ItemBase
{
    public const string NAME = "UI/ShiLiUI/ScienceItem.prefab";
    #region Field

    /// <summary> 点击按钮 </summary>
    [SerializeField]
    public GameObject Btn_click_go;
    /// <summary> 描述1 </summary>
    [SerializeField]
    public UILabel describe1_txt;
    /// <summary> 描述2 </summary>
    [SerializeField]
    public UILabel describe2_txt;
    /// <summary> 道具 </summary>
    [SerializeField]
    public UISprite item_sp;
    /// <summary> 等级 </summary>
    [SerializeField]
    public UILabel level_txt;
    /// <summary> 贡献值 </summary>
    [SerializeField]
    public UILabel contribute_txt;
    /// <summary> 按钮名称 </summary>
    [SerializeField]
    public UILabel btnName_txt;
    /// <summary> 升级所需要的等级 </summary>
    [SerializeField]
    public UILabel UnionScienceLv_txt;
    /// <summary> 红点提示 </summary>
    [SerializeField]
    public GameObject Sprite_redPointTip;
    /// <summary> 消耗描述 </summary>
    [SerializeField]
    public GameObject label_go;

    /// <summary>
    /// Set by Init and read by OnClickBtn and SecondCertain; it holds cfg, both levels, both costs
    /// and the bonus percentages.
    /// </summary>
    public ShiliScienceInfo m_item; // 军团科技/建筑数据
    ScienceItemType m_type; // 类型
    /// <summary>
    /// Mirrors the last value passed to RedPointTip_State, and is only written when the red point
    /// object exists.
    /// </summary>
    bool redPoint_state = false; // 是否显示小红点
    #endregion

    #region Function

    /// <summary>
    /// Binds children by paths relative to the item root and wires the button to OnClickBtn once;
    /// Init later changes only the button's state, not its handler.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        mTransform = viewGO.transform;
        Btn_click_go = mTransform.Find("btn_go").gameObject;
        describe1_txt = mTransform.Find("describe1_txt").GetComponent<UILabel>();
        describe2_txt = mTransform.Find("describe2_txt").GetComponent<UILabel>();
        item_sp = mTransform.Find("iconItem_sp").GetComponent<UISprite>();
        level_txt = mTransform.Find("level_txt").GetComponent<UILabel>();
        contribute_txt = mTransform.Find("num_txt").GetComponent<UILabel>();
        btnName_txt = mTransform.Find("btn_go/Label").GetComponent<UILabel>();
        UnionScienceLv_txt = mTransform.Find("UnionLevel_txt").GetComponent<UILabel>();
        Sprite_redPointTip = mTransform.Find("Sprite_redPointTip").gameObject;
        label_go = mTransform.Find("Label_go").gameObject;
        UIEventListener.Get(Btn_click_go).onClick = OnClickBtn;
    }

    public override void OnDestroy()
    {
        // Destroys the item's GameObject before the base teardown, then drops every widget
        // reference along with the data.
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
        mTransform = null;
        Btn_click_go = null;
        describe1_txt = null;
        describe2_txt = null;
        item_sp = null;
        level_txt = null;
        contribute_txt = null;
        btnName_txt = null;
        UnionScienceLv_txt = null;
        Sprite_redPointTip = null;
        label_go = null;
        m_item = null;
    }
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="item"></param>
    /// <param name="type"></param>
    public void Init(ShiliScienceInfo item, int type)
    {
        // Resets cost text, hint text, red point and the button (visible but disabled) before
        // branching, so a reused item keeps nothing from an earlier entry.
        m_item = item;
        m_type = (ScienceItemType)type;
        label_go.SetActive(false);
        contribute_txt.text = "";
        describe1_txt.text = item.cfg.des_1;
        item_sp.spriteName = item.cfg.icon;
        Btn_click_go.SetActive(true);
        SetBtnState(Btn_click_go, false);
        RedPointTip_State(false);
        UnionScienceLv_txt.text = "";
        // A type value other than the two enum members leaves only the reset state above.
        switch ((ScienceItemType)type)
        {
            case ScienceItemType.build: // 建筑
                level_txt.text = string.Format("Lv{0}", item.lv);
                btnName_txt.text = JSUtil.FormatUIString(60281);
                describe2_txt.text = JSUtil.GetAttributeName(item.cfg.value_type) + "+" + item.buildingAddPre + "%";
                // Without a union (UnionID 0 or less) the build case stops here: the button stays
                // visible but disabled and no cost is shown.
                if (ALDAREX.GameDataMgr.playerData.UnionID <= 0)
                    break;
                // Only myZhiWei 1 or 2 can build; any other role gets the button hidden.
                if (ALDAREX.GameDataMgr.shiLiData.myZhiWei == 1 || ALDAREX.GameDataMgr.shiLiData.myZhiWei == 2)
                {
                    // The building must be below both the union level and its own max. For
                    // example, lv 3 with union lv 5 and total_lv 10 passes, while lv 5 with union
                    // lv 5 fails and leaves the button disabled with no cost.
                    if (item.lv < ALDAREX.GameDataMgr.shiLiData.unionLv && item.lv < item.cfg.total_lv)
                    {
                        // If the union's contribution covers the cost, the button is enabled and
                        // the red point is shown; otherwise the cost shows in red and the button
                        // stays disabled.
                        if (ALDAREX.GameDataMgr.shiLiData.unionContributeValue >= item.buildingMoney)
                        {
                            SetBtnState(Btn_click_go, true);
                            contribute_txt.text = item.buildingMoney.ToString();
                            label_go.SetActive(true);
                            RedPointTip_State(true);
                        }
                        else
                        {
                            contribute_txt.text = JSUtil.GetColorTxt(item.buildingMoney.ToString(), JSUtil.s_ColorRed);
                            label_go.SetActive(true);
                        }
                    }
                }
                else
                {
                    Btn_click_go.SetActive(false);
                }
                break;
            case ScienceItemType.science: // 科技
                // The science case compares the research level ScienceLv with the building level
                // item.lv.
                level_txt.text = string.Format("Lv{0}", item.ScienceLv);
                btnName_txt.text = JSUtil.FormatUIString(300019);
                // The cost is shown only below max level. The red point also needs the cost to be
                // affordable and research to trail the building, e.g. ScienceLv 2 under lv 3.
                if (item.ScienceLv < item.cfg.total_lv)
                {
                    if (ALDAREX.GameDataMgr.shiLiData.scienceContributeValue >= item.ScienceMoney)
                    {
                        contribute_txt.text = item.ScienceMoney.ToString();
                        label_go.SetActive(true);
                        if (item.lv > item.ScienceLv)
                        {
                            RedPointTip_State(true);
                        }
                    }
                    else
                    {
                        contribute_txt.text = JSUtil.GetColorTxt(item.ScienceMoney.ToString(), JSUtil.s_ColorRed);
                        label_go.SetActive(true);
                    }
                }
                describe2_txt.text = JSUtil.GetAttributeName(item.cfg.value_type) + "+" + item.ScienceAddPre + "%";
                // The button is enabled whenever research trails the building, even if
                // contribution is short, and OnClickBtn handles a shortfall through the gold
                // dialogs. For example, with lv 3, ScienceLv 2 enables it, while ScienceLv 3
                // instead shows next level 4 in hint 300020 if 4 is below total_lv.
                if (item.ScienceLv + 1 <= item.lv)
                {
                    SetBtnState(Btn_click_go, true);
                }
                else
                {
                    if (item.ScienceLv + 1 < item.cfg.total_lv)
                    {
                        UnionScienceLv_txt.text = JSUtil.FormatUIString(300020, item.ScienceLv + 1);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// 设置按钮状态
    /// </summary>
    /// <param name="go"></param>
    /// <param name="isState"></param>
    private void SetBtnState(GameObject go, bool isState)
    {
        // Enabled gives a white tint. Disabled zeroes the red channel, giving a cyan tint, and
        // turns off the collider so clicks stop reaching OnClickBtn.
        go.GetComponent<UISprite>().color = new Color(isState ? 1 : 0, 1, 1);
        go.GetComponent<BoxCollider>().enabled = isState;
    }
    /// <summary>
    /// 红点提示状态
    /// </summary>
    /// <param name="isShow"></param>
    public void RedPointTip_State(bool isShow)
    {
        // Both the red point and the cached flag change only if the red point object was found.
        if (Sprite_redPointTip != null)
        {
            Sprite_redPointTip.SetActive(isShow);
            redPoint_state = isShow;
        }
    }
    /// <summary>
    /// 按钮事件
    /// </summary>
    /// <param name="go"></param>
    void OnClickBtn(GameObject go)
    {
        // If cfg is null, the click stops here and the item id is logged.
        JSCShiliLevelupCfg cfg = m_item.cfg;
        if (m_item.cfg == null)
        {
            EDebug.LogError("m_item.cfg == null。id:" + m_item.id);
            return;
        }
        // Only the two enum types act; any other value makes the click do nothing.
        switch (m_type) // 类型
        {
            case ScienceItemType.build: // 建筑
                // Repeats Init's union, role and contribution checks before sending the build
                // request.
                if (ALDAREX.GameDataMgr.playerData.UnionID <= 0)
                    return;
                if ((ALDAREX.GameDataMgr.shiLiData.myZhiWei != 1 && ALDAREX.GameDataMgr.shiLiData.myZhiWei != 2)
                    || ALDAREX.GameDataMgr.shiLiData.unionContributeValue < m_item.buildingMoney)
                    return;
                MsgShiLi.Instance.ReqShiliBuild((uint)m_item.id);
                break;
            case ScienceItemType.science: // 科技
                // Computed before the shortfall check but used only in that branch. For example, a
                // cost of 500 with 300 held gives a shortfall of 200, and needMoney is 200 times
                // int_value of config 1172.
                long needMoney = (m_item.ScienceMoney - ALDAREX.GameDataMgr.shiLiData.scienceContributeValue) * CfgMgr.Instance.GetAllConfigCfg(1172).int_value;
                if (m_item.ScienceMoney > ALDAREX.GameDataMgr.shiLiData.scienceContributeValue)
                {
                    ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(300017, JSUtil.GetColorTxt(needMoney.ToString(), JSUtil.s_ColorRed), JSUtil.GetColorTxt((m_item.ScienceMoney - ALDAREX.GameDataMgr.shiLiData.scienceContributeValue).ToString(), JSUtil.s_ColorRed)), DialogType.None,
                            new System.Action[] { () => {
                                // Both values are cast to int, and the shortfall is recomputed
                                // when the callback runs, so it uses the contribution held at that
                                // moment.
                                SecondCertain((int)needMoney, (int)(m_item.ScienceMoney - ALDAREX.GameDataMgr.shiLiData.scienceContributeValue));
                            } },
                            new string[] { JSUtil.FormatUIString(23), JSUtil.FormatUIString(24) });
                    return;
                }
                else
                {
                    // With enough contribution, a single confirmation sends the science request
                    // with mode 1.
                    ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(300054), DialogType.None,
                            new System.Action[] { () =>
                            {
                                MsgShiLi.Instance.ReqShiliScience((uint)m_item.id, 1);
                            } },
                            new string[] { JSUtil.FormatUIString(23), JSUtil.FormatUIString(24) });
                }
                break;
        }
    }
    /// <summary>
    /// 元宝购买贡献值二次确认窗
    /// </summary>
    /// <param name="expendMoney">消耗元宝</param>
    /// <param name="expend">消耗贡献值</param>
    public void SecondCertain(int expendMoney,int expend)
    {
        // Opens the final confirmation only when IsGoldFulfil accepts the amount; otherwise
        // nothing happens here. Confirming sends the science request with mode 2, where the
        // contribution-only path uses 1.
        if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)expendMoney))
        {
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(300057, JSUtil.GetColorTxt(expendMoney.ToString(), JSUtil.s_ColorRed), JSUtil.GetColorTxt(expend.ToString(), JSUtil.s_ColorRed)), DialogType.None,
               new System.Action[] { () =>
            {
                MsgShiLi.Instance.ReqShiliScience((uint)m_item.id, 2);
            } },
               new string[] { JSUtil.FormatUIString(1003), JSUtil.FormatUIString(1004)});
        }
    }

    #endregion

    /// <summary>
    /// 类型
    /// </summary>
    private enum ScienceItemType
    {
        /// <summary>
        /// Values match the int passed to Init: 0 for build, 1 for science.
        /// </summary>
        build = 0,   // 建筑
        science = 1, // 科技
    }
}
