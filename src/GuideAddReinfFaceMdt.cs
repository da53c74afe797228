/*
 * On open, spawns guide NPCs for the round given to SetData. Type 1 goes to HeroMgr, and type 2
 * goes to NpcMgr with the canFight flag. Any other type opens without spawning anything, and
 * SetData must run before open.
 */
using UI;
using UnityEngine;

public class GuideAddReinfFaceMdt : MediatorBase<GuideAddReinforcementsPanel>
{
    private int type;
    private int round;
    private bool canFight;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.GuideAddReinfFace); }
    }

    public void SetData(int type, int round, bool canFight)
    {
        this.type = type;
        this.round = round;
        this.canFight = canFight;
    }

    #region 系统方法

    public override void OnInit()
    {

    }

    public override void OnOpen()
    {
        switch (type)
        {
            case 1:
                HeroMgr.instance.CreatGuideNpcs(round);
                break;
            case 2:
                NpcMgr.instance.CreatGuideNpcs(round, canFight);
                break;
        }
    }

    public override void OnClose()
    {

    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    #endregion
}
