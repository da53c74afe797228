/*
 * Briefly shows the selected hero's level and stat gains, closing itself through FaceCenter two
 * seconds after it opens.
 */
using UnityEngine;
using CEvent;
using UI;

public class HeroShengjiWindow : MediatorBase<HeroShengjiWindowPanel>
{
    override public PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.HeroShengjiFace);
        }
    }

    public override void OnInit()
    {
    }

    override public void OnOpen()
    {
        BehaviourUtil.DelayCall(2f, ALDAREX.FaceCenter.CloseHeroShengjiFace);
        UpdatePanel(null);
    }

    private void UpdatePanel(ZEvent ev)
    {
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        view.Label_level_txt.text = "" + hero.lv;
        // Gains are looked up at lv - 1, so a level 5 hero queries index 4, and they are passed to
        // string 890 in the order attack, hp, physical defence, magic defence.
        int addHp = hero.GetUpgradeAddHp(hero.lv - 1);
        int addAtack = hero.GetUpgradeAddAtack(hero.lv - 1);
        int addPhyDef = hero.GetUpgradeAddPhyDef(hero.lv - 1);
        int addmagDef = hero.GetUpgradeAddMagDef(hero.lv - 1);
        view.Label_attribute_txt.text = JSUtil.FormatUIString(890, addAtack, addHp, addPhyDef, addmagDef);
    }

    override public void OnClose()
    {
    }

    override public void OnDestroy()
    {
        base.OnDestroy();
    }
}
