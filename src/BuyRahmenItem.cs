/*
 * One card of the statue buy preview. OnAwake looks up the card's child widgets, wires the buy
 * button and picks the card background from Index. UpdateBuyPreView fills stats, price and button
 * state from the list entry whose two grade fields match the selected toggle and this card's
 * Index. It also records that entry, the equipped entry and the highest entry. A button click
 * passes those three entries to the confirmation face, so UpdateBuyPreView must run before the
 * button does anything useful.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using UI;

public class BuyRahmenItem : ItemBase
{


    [HideInInspector]
    public UISprite buyBg_sp;

    [HideInInspector]
    public UISprite heroIcon_sp;

    [HideInInspector]
    public GameObject heroGaiTou_go;

    [HideInInspector]
    public UILabel att_txt;

    [HideInInspector]
    public UILabel def_txt;

    [HideInInspector]
    public UILabel hp_txt;

    [HideInInspector]
    public UILabel msgdef_txt;

    [HideInInspector]
    public GameObject moneyIcon_go;

    [HideInInspector]
    public UISprite moneyIcon_sp;

    [HideInInspector]
    public UILabel noneyNum_txt;

    [HideInInspector]
    public GameObject useing_go;

    [HideInInspector]
    public GameObject BuyBtn_go;

    [HideInInspector]
    public UISprite BuyBtnBG_sp;

    [HideInInspector]
    public UILabel buyBtn_txt;

    public int Index;
    public GoldenBodyData unit;
    public GoldenBodyData EquipUnit;

    public GoldenBodyData maxUnit;

    private bool isbuyok;
    private bool isEquip;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Child paths are fixed; if a child is missing, Find returns null and the following
        // GetComponent or gameObject access throws.
        buyBg_sp = mTransform.Find("buyBg_sp").GetComponent<UISprite>();
        heroIcon_sp = mTransform.Find("heroIcon_sp").GetComponent<UISprite>();
        heroGaiTou_go = mTransform.Find("heroGaiTou_go").gameObject;
        att_txt = mTransform.Find("infoBg/PanelInfo_pn/att_txt").GetComponent<UILabel>();
        def_txt = mTransform.Find("infoBg/PanelInfo_pn/def_txt").GetComponent<UILabel>();
        hp_txt = mTransform.Find("infoBg/PanelInfo_pn/hp_txt").GetComponent<UILabel>();
        msgdef_txt = mTransform.Find("infoBg/PanelInfo_pn/msgdef_txt").GetComponent<UILabel>();
        moneyIcon_go = mTransform.Find("moneyIcon_go").gameObject;
        // The same object serves as moneyIcon_go and as the sprite whose name switches between the
        // two currencies.
        moneyIcon_sp = mTransform.Find("moneyIcon_go").GetComponent<UISprite>();
        noneyNum_txt = mTransform.Find("moneyIcon_go/noneyNum_txt").GetComponent<UILabel>();
        useing_go = mTransform.Find("useing_go").gameObject;
        BuyBtn_go = mTransform.Find("BuyBtn_go").gameObject;
        BuyBtnBG_sp = BuyBtn_go.GetComponent<UISprite>();
        buyBtn_txt = mTransform.Find("BuyBtn_go/buyBtn_txt").GetComponent<UILabel>();
        UIEventListener.Get(BuyBtn_go).onClick = OpenBuyOrChangeTipsFace;
        // Runs here, so the background reflects whatever Index holds at awake time; a later change
        // of Index does not repaint it.
        InitBGView();
    }


    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    /// <summary>
    ///改变Item背景图
    /// </summary>
    private void InitBGView()
    {
        switch (Index)
        {
            case 0:
                buyBg_sp.spriteName = "ka01";
                break;
            case 1:
                buyBg_sp.spriteName = "ka02";
                break;
            case 2:
                buyBg_sp.spriteName = "ka03";
                break;
            case 3:
                buyBg_sp.spriteName = "ka04";
                break;
            // Any other Index builds the name by the same pattern, e.g. Index 4 gives "ka05", and
            // logs an error so the atlas can be checked for that sprite.
            default:
                buyBg_sp.spriteName = "ka0" + (Index + 1);
                EDebug.LogError(EString.EFormat("金身新增二级品级:{0}。请检查购买界面详细属性页签的背景图:{1}是否与金身图集中的背景图名称一致!",Index,buyBg_sp.spriteName));
                break;
           
        }
    }
    /// <summary>
    /// 更新预览界面的信息
    /// </summary>
    /// <param name="heroList"></param>
    /// <param name="toggleIndex"></param>
    public void UpdateBuyPreView(List<GoldenBodyData> heroList, int toggleIndex)
    {
        // Every entry is checked: if several match toggleIndex + 1 and Index, the last one wins;
        // if none match, the labels and unit keep their previous values.
        for (int i = 0; i < heroList.Count; i++)
        {
            if (heroList[i].cfg.statue_pinzhi1 == toggleIndex + 1 && heroList[i].cfg.statue_pinzhi2 == Index)
            {
                att_txt.text = JSUtil.FormatUIString(60328, JSUtil.FormatUIString(324), heroList[i].cfg.att);
                def_txt.text = JSUtil.FormatUIString(60328, JSUtil.FormatUIString(832), heroList[i].cfg.ph_def);
                hp_txt.text = JSUtil.FormatUIString(60328, JSUtil.FormatUIString(325), heroList[i].cfg.hp);
                msgdef_txt.text = JSUtil.FormatUIString(60328, JSUtil.FormatUIString(833), heroList[i].cfg.mag_def);

                // Equipped hides the buy button and shows the in-use marker; bought but not
                // equipped keeps the button with the alternate text and sprite; otherwise the
                // cover and price are shown.
                isEquip = heroList[i].State == GoldenBodyState.Equiping;
                isbuyok = heroList[i].State == GoldenBodyState.BuyOK;
                // Item id 4000026 selects the other currency sprite and the useCertifPos offset;
                // every other item id uses the copper sprite and position.
                bool iscertif = heroList[i].cfg.itemid == 4000026;
                moneyIcon_sp.spriteName = iscertif ? "icon_yuanshi" : "icon_qianbi";
                moneyIcon_go.transform.localPosition = iscertif ? useCertifPos : useCopperPos;
                heroGaiTou_go.SetActive(!isbuyok && !isEquip);

                moneyIcon_go.SetActive(!isbuyok && !isEquip);
                BuyBtn_go.SetActive(!isEquip);
                useing_go.SetActive(isEquip);

                noneyNum_txt.text = heroList[i].cfg.num.ToString();
                buyBtn_txt.text = isbuyok ? JSUtil.FormatUIString(2026) : JSUtil.FormatUIString(31);
                BuyBtnBG_sp.spriteName = isbuyok ? "axgan_zonghong" : "tongyonganniuhuang";
                unit = heroList[i];
                GoldBodyUtil.Instance.ChangeHeroBgSprite(unit,heroIcon_sp);
            }
        }

        // Computed from the whole list whether or not a card entry matched.
        EquipUnit = ALDAREX.GameDataMgr.hallMapData.GetEquipUnit(heroList);
        maxUnit = ALDAREX.GameDataMgr.hallMapData.GetMaxUnit(heroList);
    }

    /// <summary>
    /// Two price icon positions that differ only in x, chosen in UpdateBuyPreView by the entry's
    /// item id.
    /// </summary>
    private Vector3 useCopperPos = new Vector3(-325, -401, 0);
    private Vector3 useCertifPos = new Vector3(-270, -401, 0);
    /// <summary>
    /// Uses the entry last matched, which is still null if no preview update has matched yet.
    /// </summary>
    public void OpenBuyOrChangeTipsFace(UnityEngine.GameObject go)
    {
        ALDAREX.FaceCenter.OpenGoldBodySureFace(unit, EquipUnit, maxUnit);
    }
}
