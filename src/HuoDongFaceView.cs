/*
 * Extends the activity panel with scroll views, wrap contents and icon wrappers built from nodes
 * the base panel exposes. OnAwake pairs each panel node with its UIScrollView and each grid node
 * with its MUIWrapContent. It also wraps the top-reward and chest icon nodes as goods icons and
 * gathers the five chest sprites and seven day icon nodes into indexable collections. OnDestroy
 * clears the icon wrappers and drops the references.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;

public class HuoDongFaceView : HuoDongUIPanel
{
    public MUIWrapContent   Equipwrap;
    public UIScrollView     ChengZhangJiJin_sv;

    public MUIWrapContent   VIPLB_Equipwrap;
    public UIScrollView     VIPLB_sv;

    //兑换入口
    public MUIWrapContent   ExpenseWeek_Equipwrap;
    public UIScrollView     ExpenseWeek_sv;

    public MUIWrapContent   EncryptedExchange_Equipwrap;
    public UIScrollView     EncryptedExchange_sv;

    //每日充值
    public MUIWrapContent   RechargeWrap;
    public UIScrollView     Recharge_sv;

    public InstanceIconItem ExpenseWeek_InsIcon_1;
    public InstanceIconItem ExpenseWeek_InsIcon_2;
    public InstanceIconItem ExpenseWeek_InsIcon_3;

    public InstanceIconItem XE_InsIcon_1;
    public InstanceIconItem XE_InsIcon_2;
    public InstanceIconItem XE_InsIcon_3;

    public InstanceIconItem daoJuBaoXiang;

    /// <summary>
    /// Chest sprites in order, from baoXiang_1_sp at index 0 to baoXiang_5_sp at index 4.
    /// </summary>
    public UISprite[] XE_baoXiangList;


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        ChengZhangJiJin_sv = Panel_CZJJ_pn.GetComponent<UIScrollView>();
        Equipwrap = Grid_CZJJ_go.GetComponent<MUIWrapContent>();

        VIPLB_sv = Panel_VIPLB_pn.GetComponent<UIScrollView>();
        VIPLB_Equipwrap = Grid_VIPLB_go.GetComponent<MUIWrapContent>();

        ExpenseWeek_sv = Panel_expenseWeek_pn.GetComponent<UIScrollView>();
        ExpenseWeek_Equipwrap = Grid_expenseWeek_go.GetComponent<MUIWrapContent>();

        EncryptedExchange_sv = Panel_EncryptedExchange_pn.GetComponent<UIScrollView>();
        EncryptedExchange_Equipwrap = Grid_EncryptedExchange_go.GetComponent<MUIWrapContent>();

        RechargeWrap = Grid_Recharge_go.GetComponent<MUIWrapContent>();
        Recharge_sv = Panel_Recharge_pn.GetComponent<UIScrollView>();

        ExpenseWeek_InsIcon_1 = new InstanceIconItem(weekTopIcon1_inicon, IconType.Icon_goods);
        ExpenseWeek_InsIcon_2 = new InstanceIconItem(weekTopIcon2_inicon, IconType.Icon_goods);
        ExpenseWeek_InsIcon_3 = new InstanceIconItem(weekTopIcon3_inicon, IconType.Icon_goods);

        XE_InsIcon_1 = new InstanceIconItem(XECZ_InsIcon_1_inicon, IconType.Icon_goods);
        XE_InsIcon_2 = new InstanceIconItem(XECZ_InsIcon_2_inicon, IconType.Icon_goods);
        XE_InsIcon_3 = new InstanceIconItem(XECZ_InsIcon_3_inicon, IconType.Icon_goods);

        daoJuBaoXiang = new InstanceIconItem(daoJuBaoXiang_inicon, IconType.Icon_goods);

        XE_baoXiangList = new UISprite[5]
        {
            baoXiang_1_sp,
            baoXiang_2_sp,
            baoXiang_3_sp,
            baoXiang_4_sp,
            baoXiang_5_sp
        };

        // Each OnAwake call appends seven entries, day 1 at index 0 through day 7 at index 6, to
        // the list made by the field initializer.
        oppoDayItemPosList.Add(oppoDay1Icon_go);
        oppoDayItemPosList.Add(oppoDay2Icon_go);
        oppoDayItemPosList.Add(oppoDay3Icon_go);
        oppoDayItemPosList.Add(oppoDay4Icon_go);
        oppoDayItemPosList.Add(oppoDay5Icon_go);
        oppoDayItemPosList.Add(oppoDay6Icon_go);
        oppoDayItemPosList.Add(oppoDay7Icon_go);
    }


    public override void OnDestroy()
    {
        base.OnDestroy();
        Equipwrap = null;

        ExpenseWeek_Equipwrap = null;
        ExpenseWeek_sv = null;

        EncryptedExchange_Equipwrap = null;
        EncryptedExchange_sv = null;

        // Each icon wrapper is cleared before its reference is dropped.
        ExpenseWeek_InsIcon_1.Clear();
        ExpenseWeek_InsIcon_2.Clear();
        ExpenseWeek_InsIcon_3.Clear();

        ExpenseWeek_InsIcon_1 = null;
        ExpenseWeek_InsIcon_2 = null;
        ExpenseWeek_InsIcon_3 = null;

        ChengZhangJiJin_sv = null;

        VIPLB_Equipwrap = null;
        VIPLB_sv = null;

        XE_InsIcon_1.Clear();
        XE_InsIcon_2.Clear();
        XE_InsIcon_3.Clear();

        XE_InsIcon_1 = null;
        XE_InsIcon_2 = null;
        XE_InsIcon_3 = null;

        daoJuBaoXiang = null;
        XE_baoXiangList = null;

        // The list is emptied rather than set to null, so the same instance stays in place.
        oppoDayItemPosList.Clear();

    }

    /// <summary>
    /// Created with the object, so it already exists when OnAwake fills it.
    /// </summary>
    public List<GameObject> oppoDayItemPosList = new List<GameObject>();
}
