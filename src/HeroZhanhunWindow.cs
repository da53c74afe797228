/*
 * Mediator for the detail window of one hero's Zhanhun, identified by the ids given to SetData.
 * OnOpen subscribes to push and player-info events and renders at once. UpdatePanel re-reads the
 * hero and unit each time and shows the current level's attribute. Below the level limit it also
 * shows the next level and the upgrade costs. The upgrade button checks both costs, sends the
 * request and blocks further clicks until the upgrade event arrives; OnClose removes all three
 * listeners.
 */
using UnityEngine;
using ZMG;

/// <summary>
/// 英雄战魂界面
/// </summary>
public class HeroZhanhunWindow : UI.MediatorBase<HeroZhanhunWindowPanel>
{
    /// <summary>
    /// 英雄ID
    /// </summary>
    uint heroId;
    /// <summary>
    /// 战魂ID
    /// </summary>
    uint zhanhunId;

    HeroUnit heroUt;
    ZhanhunUnit zhanhunUt;
    /// <summary>
    /// False only between sending an upgrade request and receiving its response.
    /// </summary>
    bool requestMessageEnd = true;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.HeroZhanhunFace);
        }
    }

    /// <summary>
    /// 英雄ID 战魂ID
    /// </summary>
    public void SetData( uint heroId, uint zhanhunId)
    {
        this.heroId = heroId;
        this.zhanhunId = zhanhunId;
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
        UIEventListener.Get(view.Button_ok_go).onClick = OnClickUpBtn;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void OnOpen()
    {
        CEvent.ZEventCenter.AddEventListener("EV_HERO_ZHANHUN_PUSH", UpdatePanel);
        CEvent.ZEventCenter.AddEventListener("EV_PLAYER_INFO", UpdatePanel);
        // Reset here so a window closed during a request accepts clicks when reopened.
        requestMessageEnd = true;
        UpdatePanel(null);
    }

    public override void OnClose()
    {
        CEvent.ZEventCenter.RemoveEventListener("EV_HERO_ZHANHUN_PUSH", UpdatePanel);
        CEvent.ZEventCenter.RemoveEventListener("EV_PLAYER_INFO", UpdatePanel);
        CEvent.ZEventCenter.RemoveEventListener("EV_HERO_ZHANHUN_UPGRADE", ResUpgrade);
    }

    void UpdatePanel(CEvent.ZEvent ev)
    {
        // Fetched again on every event so pushed changes are shown.
        heroUt = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroId);
        zhanhunUt = heroUt.GetZhanhunUnit(zhanhunId);

        view.Sprite_icon_sp.spriteName = zhanhunUt.cfg.icon;
        view.Label_name_txt.text = zhanhunUt.cfg.name.ToString();//战魂名称

        view.Label_lv_txt.text = JSUtil.FormatUIString(5201, zhanhunUt.lv, zhanhunUt.cfg.level_limit); //结魂等级 
        //当前战魂强化等级
        JSCHeroZhanhunUpgradeCfg curUpCfg = zhanhunUt.GetZhanhunUpgradeCfg();
        view.Label_topAtt_title_txt.text = JSUtil.FormatUIString(5202, curUpCfg.level);
        view.Label_topAtt_key_txt.text = JSUtil.GetAttributeName(curUpCfg.value);
        if (!zhanhunUt.IsAttPer)
        {
            view.Label_topAtt_value_txt.text = EString.EFormat("+{0}", curUpCfg.value_number);
        }
        else
        {
            view.Label_topAtt_value_txt.text = EString.EFormat("+{0}", JSUtil.GetPercent(curUpCfg.value_number_per / 10000f));
        }

        //下级属性
        bool isMaxLv = zhanhunUt.lv >= zhanhunUt.cfg.level_limit;
        if (!isMaxLv)
        {
            // With a next-level block the current block moves left to make room; at max level it
            // is centred instead.
            view.Obj_up_top_go.transform.localPosition = new Vector3(-215, -81, 0);
            view.Obj_up_next_go.SetActive(true);
            view.Sprite_jantou_go.SetActive(true);
            JSCHeroZhanhunUpgradeCfg nextUpCfg = zhanhunUt.GetNextZhanhunUpgradeCfg();
            view.Label_nextAtt_title_txt.text = JSUtil.FormatUIString(5202, nextUpCfg.level);
            view.Label_nextAtt_key_txt.text = JSUtil.GetAttributeName(nextUpCfg.value);
            if (!zhanhunUt.IsAttPer)
            {
                view.Label_nextAtt_value_txt.text = EString.EFormat("+{0}", nextUpCfg.value_number);
            }
            else
            {
                //1000代表10% 
                view.Label_nextAtt_value_txt.text = EString.EFormat("+{0}", JSUtil.GetPercent(nextUpCfg.value_number_per / 10000f));
            }
        }
        else
        {
            view.Obj_up_top_go.transform.localPosition = new Vector3(0, -81, 0);
            view.Obj_up_next_go.SetActive(false);
            view.Sprite_jantou_go.SetActive(false);
        }

        if (!isMaxLv)
        {
            view.Obj_cost_go.SetActive(true);
            PropUnit p1 = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)curUpCfg.item1);
            PropUnit p2 = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)curUpCfg.item2);
            view.Sprite_propIcon1_sp.spriteName = p1.config.largeIcon;
            view.Sprite_propIcon2_sp.spriteName = p2.config.largeIcon;
            // Shows required over owned, red when short; e.g. 5/3 turns red.
            string s1 = EString.EFormat("{0}/{1}", curUpCfg.item_number1, p1.num);
            view.Label_costNum1_txt.text = p1.num < curUpCfg.item_number1 ? JSUtil.GetRedTxt(s1) : JSUtil.GetGreenTxt(s1);
            string s2 = EString.EFormat("{0}", JSUtil.NumToString_wan((uint)curUpCfg.item_number2));
            // The second cost is checked against the player's count for that item id and shows
            // only the required amount.
            view.Label_costNum2_txt.text = ALDAREX.GameDataMgr.playerData.GetCountByItemId(p2.id) < curUpCfg.item_number2 ? JSUtil.GetRedTxt(s2) : JSUtil.GetGreenTxt(s2);
        }
        else
        {
            view.Obj_cost_go.SetActive(false);
        }

        // At max level the button is greyed and its collider disabled.
        SetBtnState(view.Button_ok_go, !isMaxLv);
    }

    void ResUpgrade(CEvent.ZEvent ev)
    {
        // One-shot listener: removed on arrival and added again on each request.
        CEvent.ZEventCenter.RemoveEventListener("EV_HERO_ZHANHUN_UPGRADE", ResUpgrade);
        view.ui_zhanhun_shengji_ps.Play();
        requestMessageEnd = true;
    }

    //---------------点击事件相关------------------------
    void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseHeroZhanhunFace();
    }

    void OnClickUpBtn(GameObject go)
    {
        if (!requestMessageEnd)
            return;

        JSCHeroZhanhunUpgradeCfg curUpCfg = zhanhunUt.GetZhanhunUpgradeCfg();
        PropUnit p1 = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)curUpCfg.item1);
        if (p1.num < curUpCfg.item_number1)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, JSUtil.FormatUIString(5220, p1.Name));
            return;
        }
        PropUnit p2 = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)curUpCfg.item2);
        // Returns without sending when IsCopperFulfil reports false.
        if (!ALDAREX.GameDataMgr.playerData.IsCopperFulfil((uint)curUpCfg.item_number2))
            return;

        requestMessageEnd = false;
        // Subscribed before sending so the response event cannot be missed.
        CEvent.ZEventCenter.AddEventListener("EV_HERO_ZHANHUN_UPGRADE", ResUpgrade);
        MsgHero.Instance.ReqZhanhunUpgrade(heroId, zhanhunId);
        // Resets the particle so it plays from the start when the response arrives.
        view.ui_zhanhun_shengji_ps.Clear();
    }

    void SetBtnState(GameObject go, bool state)
    {
        go.GetComponent<BoxCollider>().enabled = state;
        // Disabled buttons lose the red channel, showing (0,1,1).
        go.GetComponent<UISprite>().color = new Color(state ? 1 : 0, 1f, 1f);
    }
}
