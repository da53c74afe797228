/*
 * Shows the total stat bonus that lineup positions 5 to 12 give. For each position holding a hero,
 * the hero's hp, attack and both defences go with that position's embattle plus value to
 * Formula.ComputReinPlusAtt, and the results are summed into one PlusAtt that fills four labels.
 * The hero ids arrive through SetData as a list in slot order, so SetData must be called before
 * OnOpen.
 */
using UI;
using UnityEngine;
using System.Collections.Generic;

public class TeamReinInfoFaceMdt : UI.MediatorBase<TeamReinInfoFaceView>
{
    /// <summary>
    /// Hero id per slot in slot order; 0 or less marks an empty slot. It holds the caller's list
    /// itself, not a copy.
    /// </summary>
    List<int> heroTeamList = new List<int>();


    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.TeamReinInfoFace);
        }
    }

    public override int needPanelNum { get { return 3; } }

    public void SetData(List<int> teamList)
    {
        heroTeamList = teamList;
    }



    public override void OnClose()
    {

    }

    public override void OnOpen()
    {
        // The child panels sit one and two above the face's own depth, so the info and close
        // layers draw over it.
        view.Info_pn.depth = view.panel.depth + 1;
        view.Panel_close_pn.depth = view.panel.depth + 2;

        // With this VIP gift every position uses attPlus_T instead of attPlus, and the footer text
        // switches to match.
        bool isHaveVipGirt = ALDAREX.GameDataMgr.vipData.IsHaveGifg(VipGiftType.Gift_2);
        int pos5_num = isHaveVipGirt ? CfgMgr.Instance.GetHeroEmbattleCfg(5).attPlus_T : CfgMgr.Instance.GetHeroEmbattleCfg(5).attPlus;
        int pos6_num = isHaveVipGirt ? CfgMgr.Instance.GetHeroEmbattleCfg(6).attPlus_T : CfgMgr.Instance.GetHeroEmbattleCfg(6).attPlus;
        int pos7_num = isHaveVipGirt ? CfgMgr.Instance.GetHeroEmbattleCfg(7).attPlus_T : CfgMgr.Instance.GetHeroEmbattleCfg(7).attPlus;
        int pos8_num = isHaveVipGirt ? CfgMgr.Instance.GetHeroEmbattleCfg(8).attPlus_T : CfgMgr.Instance.GetHeroEmbattleCfg(8).attPlus;
        int pos9_num = isHaveVipGirt ? CfgMgr.Instance.GetHeroEmbattleCfg(9).attPlus_T : CfgMgr.Instance.GetHeroEmbattleCfg(9).attPlus;
        int pos10_num = isHaveVipGirt ? CfgMgr.Instance.GetHeroEmbattleCfg(10).attPlus_T : CfgMgr.Instance.GetHeroEmbattleCfg(10).attPlus;
        int pos11_num = isHaveVipGirt ? CfgMgr.Instance.GetHeroEmbattleCfg(11).attPlus_T : CfgMgr.Instance.GetHeroEmbattleCfg(11).attPlus;
        int pos12_num = isHaveVipGirt ? CfgMgr.Instance.GetHeroEmbattleCfg(12).attPlus_T : CfgMgr.Instance.GetHeroEmbattleCfg(12).attPlus;


        Formula.PlusAtt plusAtt = new Formula.PlusAtt();

        FormulAttPlus(HERO_LINEUP.Slot_pos5, pos5_num, plusAtt);
        FormulAttPlus(HERO_LINEUP.Slot_pos6, pos6_num, plusAtt);
        FormulAttPlus(HERO_LINEUP.Slot_pos7, pos7_num, plusAtt);
        FormulAttPlus(HERO_LINEUP.Slot_pos8, pos8_num, plusAtt);
        FormulAttPlus(HERO_LINEUP.Slot_pos9, pos9_num, plusAtt);
        FormulAttPlus(HERO_LINEUP.Slot_pos10, pos10_num, plusAtt);
        FormulAttPlus(HERO_LINEUP.Slot_pos11, pos11_num, plusAtt);
        FormulAttPlus(HERO_LINEUP.Slot_pos12, pos12_num, plusAtt);



        view.curRein01_txt.text = JSUtil.FormatUIString(40510, plusAtt.hp);
        view.curRein02_txt.text = JSUtil.FormatUIString(40511, plusAtt.phy_def);
        view.curRein03_txt.text = JSUtil.FormatUIString(40513, plusAtt.attack);
        view.curRein04_txt.text = JSUtil.FormatUIString(40512, plusAtt.mag_def);

        view.ReinAddInfo_txt.text = isHaveVipGirt ? JSUtil.FormatUIString(600040) : JSUtil.FormatUIString(40502);
        // Width stays 934 while the background height follows the footer text plus 50; a label 120
        // high gives 170.
        view.Sprite_bgDown_sp.SetDimensions(934, view.ReinAddInfo_txt.height + 50);
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Close_go).onClick = OnBackClick;
    }

    public override void OnDestroy()
    {

    }

    private void FormulAttPlus(HERO_LINEUP lineup, int plus, Formula.PlusAtt plusAtt)
    {
        // Positions are one-based here: the enum value minus one indexes heroTeamList, and an
        // index past the end of the list throws.
        if (heroTeamList[(int)lineup - 1] > 0)
        {
            var heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)heroTeamList[(int)lineup - 1]);

            var plua = Formula.ComputReinPlusAtt(heroUnit.hp, heroUnit.attack, heroUnit.phy_def, heroUnit.mag_def, plus);
            // Every position adds into the same PlusAtt, so the order of calls does not matter;
            // two heroes adding 100 and 50 hp show 150.
            plusAtt.hp += plua.hp;
            plusAtt.attack += plua.attack;
            plusAtt.phy_def += plua.phy_def;
            plusAtt.mag_def += plua.mag_def;

        }
    }



    #region event

    void OnBackClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseTeamReinInfoFace();
    }
    #endregion
}
