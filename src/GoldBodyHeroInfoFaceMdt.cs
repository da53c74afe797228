/*
 * Shows the details of one golden-body statue hero: base stats, a shared bonus percentage, and six
 * bonus rows, each with a full sentence, a start part, an end part and a percentage. The caller
 * must set data before opening, because OnOpen and both fill methods read it and its cfg. Opening
 * dispatches EV_OPENGOLDBODYINFO and closing dispatches EV_CLOSEGOLDBODYINFO. The room face
 * listens for these to hide its model ring and to stop or resume its per-frame input. The change
 * button passes the same data on to the buy face.
 */
using System;
using CEvent;
using UnityEngine;
using UI;




[Module(UIModule.GoldBodyRoleInfoFace)]
public class GoldBodyHeroInfoFaceMdt : MediatorBase<GoldBodyHeroInfoFaceView>
{
    /// <summary>
    /// The statue being shown. OnDestroy sets it to null, so it must be assigned again before the
    /// face is reopened after a destroy.
    /// </summary>
    public GoldenBodyData data;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.GoldBodyRoleInfoFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            // Three, the same number as the panels InitPanel layers above the view's depth.
            return 3;
        }
    }

    public override void OnInit()
    {
        // Both buttons use short-press mode and the same sound. Assigning onClick with = replaces
        // any handler set earlier, so each button keeps exactly one handler.
        UIEventListener.Get(view.CloseBtn_go, SoundID.SoundID_1, EButtonClickMode.ShortPress).onClick = OnClickCloseBtn;
        UIEventListener.Get(view.ChangeHeroBtn_go, SoundID.SoundID_1, EButtonClickMode.ShortPress).onClick = OnClickChangeBtn;
    }

    public override void OnOpen()
    {
        // This is dispatched before any labels are filled, so listeners such as the room face hide
        // their rotating models while this panel is up.
        ZEventCenter.DispatchEvent(new ZEvent("EV_OPENGOLDBODYINFO"));
        // Depths are set again on every open so the child panels keep a fixed order above the
        // view, even if view.depth has changed.
        InitPanel();

        GoldBodyUtil.Instance.ChangeHeroBgSprite(data, view.icon_go.GetComponent<UISprite>(), false);

        view.heroName_txt.text = JSUtil.FormatUIString(60291, data.cfg.statue_hero_name, data.cfg.statue_pinzhi1name);
        // string.Replace with an empty string removes every occurrence of UI string 60302 from the
        // configured description before it is shown.
        view.des_txt.text = data.cfg.des.Replace(JSUtil.FormatUIString(60302),"");
        view.lv_sp.spriteName = GoldBodyUtil.Instance.GetQualityBGName(data);

        // Both calls read data.cfg throughout, so the header above and these sections all depend
        // on the same config entry.
        SetBaseInfo();
        SetExtraInfo();
    }

    public override void OnClose()
    {
        ZEventCenter.DispatchEvent(new ZEvent("EV_CLOSEGOLDBODYINFO"));
        // The depths are reapplied on close in the same way as on open.
        InitPanel();
    }

    public override void OnDestroy()
    {
        data = null;
    }

    /// <summary>
    /// Example: with view.depth 10, the GoldBody panel gets 12, PanelInfoOne gets 13 and
    /// PanelInfoTwo gets 14, so the second info panel draws on top.
    /// </summary>
    void InitPanel()
    {
        view.Panel_GoldBody_pn.depth = view.depth + 2;
        JSUtil.ResetPanel(view.PanelInfoOne_pn, view.depth + 3);
        JSUtil.ResetPanel(view.PanelInfoTwo_pn, view.depth + 4);
    }

    /// <summary> 设置基础信息 </summary>
    void SetBaseInfo()
    {
        // Each stat line fills template 60326 with a stat label string and the flat configured
        // value.
        view.att_txt.text = JSUtil.FormatUIString(60326, JSUtil.FormatUIString(324), data.cfg.att);
        view.def_txt.text = JSUtil.FormatUIString(60326, JSUtil.FormatUIString(326), data.cfg.ph_def);
        view.hp_txt.text = JSUtil.FormatUIString(60326, JSUtil.FormatUIString(325), data.cfg.hp);

        // All three percentage labels show the same All_Pre value. For example, All_Pre 15 gives
        // "+15%" on attack, defence and HP.
        view.attPre_txt.text = EString.EFormat("+{0}%", data.All_Pre);
        view.defPre_txt.text = EString.EFormat("+{0}%", data.All_Pre);
        view.hpPre_txt.text = EString.EFormat("+{0}%", data.All_Pre);
    }

    /// <summary> 设置额外信息 </summary>
    void SetExtraInfo()
    {
        view.contentDes_txt.text = JSUtil.FormatUIString(60292);
        view.JiangXingDes_txt.text = JSUtil.FormatUIString(60293);
        view.WuJiangPinZhiDes_txt.text = JSUtil.FormatUIString(60294);
        view.ShenBingJueXingDes_txt.text = JSUtil.FormatUIString(60295);
        view.WuHunLvDes_txt.text = JSUtil.FormatUIString(60296);
        view.YuanFenDes_txt.text = JSUtil.FormatUIString(60297);
        view.JinShenDes_txt.text = JSUtil.FormatUIString(200012);

        // The HeroUnit is built from the statue hero id only so that HeroQuality can be turned
        // into a quality name below.
        HeroUnit hero = new HeroUnit((uint)data.cfg.statue_hero_id);

        // Each of the six rows follows one pattern. Content holds the full sentence, StartTouMing
        // and StartFuGai hold its two start parts, EndTouMing repeats the Content sentence, and
        // EndFuGai shows the row's percentage through template 200007.
        view.JiangXingContent_txt.text = JSUtil.FormatUIString(60303, data.cfg.statue_hero_name, data.Star);
        view.JiangXingStartTouMing_txt.text = JSUtil.FormatUIString(200002, data.cfg.statue_hero_name);
        view.JiangXingStartFuGai_txt.text = JSUtil.FormatUIString(200003, data.Star);
        view.JiangXingEndTouMing_txt.text = JSUtil.FormatUIString(60303, data.cfg.statue_hero_name, data.Star);
        view.JiangXingEndFuGai_txt.text = JSUtil.FormatUIString(200007, data.Star_Per);
        // The EndFuGai label is anchored 5 units right of the Content label's measured width, and
        // its own width is kept as the right offset. Content's text must therefore be set first;
        // for example, a width of 200 puts the left edge at 205.
        view.JiangXingEndFuGai_txt.GetComponent<UILabel>().SetAnchor(view.JiangXingContent_txt.gameObject, (int)view.JiangXingContent_txt.GetComponent<UILabel>().localSize.x + 5,
            0, (int)view.JiangXingEndFuGai_txt.GetComponent<UILabel>().localSize.x, 0);

        // The quality row shows the hero's quality name, not a number, both in the sentence and in
        // StartFuGai.
        view.WuJiangContent_txt.text = JSUtil.FormatUIString(60305, data.cfg.statue_hero_name, hero.GetQutilyName(data.HeroQuality));
        view.WuJiangStartTouMing_txt.text = JSUtil.FormatUIString(60308, data.cfg.statue_hero_name);
        view.WuJiangStartFuGai_txt.text = hero.GetQutilyName(data.HeroQuality);
        view.WuJiangEndTouMing_txt.text = JSUtil.FormatUIString(60305, data.cfg.statue_hero_name, hero.GetQutilyName(data.HeroQuality));
        view.WuJiangEndFuGai_txt.text = JSUtil.FormatUIString(200007, data.HeroQuality_Pre);
        view.WuJiangEndFuGai_txt.GetComponent<UILabel>().SetAnchor(view.WuJiangContent_txt.gameObject, (int)view.WuJiangContent_txt.GetComponent<UILabel>().localSize.x + 5,
             0, (int)view.WuJiangEndFuGai_txt.GetComponent<UILabel>().localSize.x, 0);

        // The same row pattern with Soul and Soul_Per.
        view.ShenBingContent_txt.text = JSUtil.FormatUIString(60306, data.cfg.statue_hero_name, data.Soul);
        view.ShenBingStartTouMing_txt.text = JSUtil.FormatUIString(200009, data.cfg.statue_hero_name);
        view.ShenBingStartFuGai_txt.text = JSUtil.FormatUIString(200005, (data.Soul));
        view.ShenBingEndTouMing_txt.text = JSUtil.FormatUIString(60306, data.cfg.statue_hero_name, data.Soul);
        view.ShenBingEndFuGai_txt.text = JSUtil.FormatUIString(200007, data.Soul_Per);
        view.ShenBingEndFuGai_txt.GetComponent<UILabel>().SetAnchor(view.ShenBingContent_txt.gameObject, (int)view.ShenBingContent_txt.GetComponent<UILabel>().localSize.x + 5,
                 0, (int)view.ShenBingEndFuGai_txt.GetComponent<UILabel>().localSize.x, 0);

        // The same row pattern with WuHun and WuHun_Pre.
        view.WuHunContent_txt.text = JSUtil.FormatUIString(60304, data.cfg.statue_hero_name, data.WuHun);
        view.WuHunStartTouMing_txt.text = JSUtil.FormatUIString(200002, data.cfg.statue_hero_name);
        view.WuHunStartFuGai_txt.text = JSUtil.FormatUIString(200004, data.WuHun);
        view.WuHunEndTouMing_txt.text = JSUtil.FormatUIString(60304, data.cfg.statue_hero_name, data.WuHun);
        view.WuHunEndFuGai_txt.text = JSUtil.FormatUIString(200007, data.WuHun_Pre);
        view.WuHunEndFuGai_txt.GetComponent<UILabel>().SetAnchor(view.WuHunContent_txt.gameObject, (int)view.WuHunContent_txt.GetComponent<UILabel>().localSize.x + 5,
                 0, (int)view.WuHunEndFuGai_txt.GetComponent<UILabel>().localSize.x, 0);

        // The same row pattern with YuanFen and YuanFen_Pre.
        view.YuanFenContent_txt.text = JSUtil.FormatUIString(60307, data.cfg.statue_hero_name, data.YuanFen);
        view.YuanFenStartTouMing_txt.text = JSUtil.FormatUIString(200002, data.cfg.statue_hero_name);
        view.YuanFenStartFuGai_txt.text = JSUtil.FormatUIString(200006, data.YuanFen);
        view.YuanFenEndTouMing_txt.text = JSUtil.FormatUIString(60307, data.cfg.statue_hero_name, data.YuanFen);
        view.YuanFenEndFuGai_txt.text = JSUtil.FormatUIString(200007, data.YuanFen_Pre);
        view.YuanFenEndFuGai_txt.GetComponent<UILabel>().SetAnchor(view.YuanFenContent_txt.gameObject, (int)view.YuanFenContent_txt.GetComponent<UILabel>().localSize.x + 5,
                 0, (int)view.YuanFenEndFuGai_txt.GetComponent<UILabel>().localSize.x, 0);

        // The same row pattern with StatueNum and StatueNum_Per.
        view.JinShenContent_txt.text = JSUtil.FormatUIString(200010, data.cfg.statue_hero_name, data.StatueNum);
        view.JinShenStartTouMing_txt.text = JSUtil.FormatUIString(200011, data.cfg.statue_hero_name);
        view.JinShenStartFuGai_txt.text = JSUtil.FormatUIString(200008, data.StatueNum);
        view.JinShenEndTouMing_txt.text = JSUtil.FormatUIString(200010, data.cfg.statue_hero_name, data.StatueNum);
        view.JinShenEndFuGai_txt.text = JSUtil.FormatUIString(200007, data.StatueNum_Per);
        view.JinShenEndFuGai_txt.GetComponent<UILabel>().SetAnchor(view.JinShenContent_txt.gameObject, (int)view.JinShenContent_txt.GetComponent<UILabel>().localSize.x + 5,
                 0, (int)view.JinShenEndFuGai_txt.GetComponent<UILabel>().localSize.x, 0);

        // The ShenBingJueXing heading is shown only when an item config exists at 3190000 plus the
        // statue hero id. A null lookup hides it.
        view.ShenBingJueXingDes_txt.gameObject.SetActive(CfgMgr.Instance.GetItemCfg(3190000 + data.cfg.statue_hero_id) != null);

        // Makes the grid lay out its children again after the heading's visibility has changed.
        view.YeQian_grd.repositionNow = true;
    }


    public void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseGoldBodyRoleInfoFace();
    }

    public void OnClickChangeBtn(GameObject go)
    {
        // Reopens the buy face with the same statue data so a different hero can be chosen.
        ALDAREX.FaceCenter.OpenGoldBodyBuyFace(data);
    }
}
