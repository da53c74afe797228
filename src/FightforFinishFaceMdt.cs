/*
 * Fills the result panel of a Fightfor battle with the player's level, an experience bar, both
 * player names and the first reward. When SetData(params) passes true, OnOpen hides the data
 * block, clears the flag and requests the check finish; the "FightWinData" handler then
 * unsubscribes and fills the panel, which shows the block again. OnInit also subscribes, so the
 * event fills the panel even without the flag.
 */
using CEvent;
using UI;
using UnityEngine;
using ZMG;

public class FightforFinishFaceMdt : MediatorBase<FightforFinishUIPanel>
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.FightforFinishFace); }
    }
    /// <summary>
    /// Set by the first SetData argument and consumed in OnOpen.
    /// </summary>
    private bool IsReqCheckFinish;
    InstanceIconItem InsIcon_inicon;

    public void SetData(CEvent.ZEvent zv)
    {
        ZEventCenter.RemoveEventListener("FightWinData", SetData);
        UpdatePanel();
    }

    public override void SetData(params object[] datas)
    {
        if (datas != null && datas.Length > 0)
            IsReqCheckFinish = (bool)datas[0];
    }

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.mTransform.Find("TextureBG").GetComponent<UITexture>(), 281, -581, -2, 2, go);


        // Wraps the view's single icon object; OnDestroy releases it.
        InsIcon_inicon = new InstanceIconItem(view.InsIcon_inicon.transform, IconType.Icon_goods);

        UIEventListener.Get(view.Button_Statistics_sp.gameObject).onClick = OnBtnStatistics;
        UIEventListener.Get(view.Button_back_sp.gameObject).onClick = OnBtnBack;

        ZEventCenter.AddEventListener("FightWinData", SetData);
    }

    public override void OnOpen()
    {
        if (IsReqCheckFinish)
        {
            IsReqCheckFinish = false;
            // Stays hidden until UpdatePanel runs, which shows it again as its last step.
            view.Obj_uiData_go.SetActive(false);
            ZEventCenter.AddEventListener("FightWinData", SetData);
            GameMgr.instance.ReqCheckFinish();
        }
        SoundMgr.PlaySound(246);
    }

    public override void OnClose()
    {
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ZEventCenter.RemoveEventListener("FightWinData", SetData);
        InsIcon_inicon.Clear();
        InsIcon_inicon = null;
    }


    void OnBtnStatistics(GameObject go)
    {
    }

    void UpdatePanel()
    {
        view.Label_level_txt.text = JSUtil.FormatUIString((uint)3601, ALDAREX.GameDataMgr.playerData.Level);

        // A zero UpExp gives an empty bar and "0/0" rather than a division; otherwise Exp 150 of
        // UpExp 600 fills 0.25 of the bar.
        if (ALDAREX.GameDataMgr.playerData.UpExp == 0)
        {
            view.Sprite_exp_sp.fillAmount = 0;
            view.Label_preExp_txt.text = "0/0";
        }
        else
        {
            view.Sprite_exp_sp.fillAmount = 1.0f * ALDAREX.GameDataMgr.playerData.Exp / ALDAREX.GameDataMgr.playerData.UpExp;
            view.Label_preExp_txt.text = JSUtil.GetPercent(1.0f * ALDAREX.GameDataMgr.playerData.Exp / ALDAREX.GameDataMgr.playerData.UpExp, 2);
        }


        view.Label_player01_txt.text = ALDAREX.GameDataMgr.playerData.Name;
        view.Label_player02_txt.text = ALDAREX.GameDataMgr.fightforData.seletePlayer.name;

        // Only the first reward item is shown; with no items the icon and salary label keep what
        // they had.
        if (ALDAREX.LevelMgr.resFinishData != null && ALDAREX.LevelMgr.resFinishData.itemList.Count > 0)
        {
            InsIcon_inicon.SetIconType(ALDAREX.LevelMgr.resFinishData.itemList[0].id);
            SoundMgr.PlaySound(248);
            view.Label_salary_txt.text = EString.EFormat("+{0}", ALDAREX.LevelMgr.resFinishData.itemList[0].num);
        }
        view.Obj_uiData_go.SetActive(true);
    }

    void OnBtnBack(GameObject go)
    {
        ALDAREX.GameDataMgr.levelData.ExitCheckPoint();
    }
}
