/*
 * Shows the three difficulty choices for one tower group. SetData must run before OnOpen: it
 * stores the page, group, layer and GroupData and looks up the group config, and UpdateView
 * dereferences both. UpdateView loads the checkpoint config for each difficulty, shows its power,
 * multiple and floor text, and lights stars from groupData.level. At three stars a difficulty's
 * sweep button replaces its challenge button. Challenge handlers close the panel, record page,
 * group and difficulty through Set12003, then enter that checkpoint; sweep handlers close it and
 * send Req12021 with the group and difficulty.
 */
using UnityEngine;
using UI;

/// <summary>
/// 关卡难度界面  KruunnuInfoFaceMdt.cs
/// </summary>
public class KruunnuInfoFaceMdt : MediatorBase<KruunuInfoFaceView>
{
    /// <summary>
    /// -- 组Id
    /// </summary>
    private int groupId;

    /// <summary>
    /// -- 层数
    /// </summary>
    private int layer;

    /// <summary>
    /// -- 卷Id
    /// </summary>
    private int pageId;
    /// <summary>
    /// Set in SetData from groupId; supplies Checkpoint1..3, multiple1..3 and storey to UpdateView.
    /// </summary>
    private JSCTowerGroupCfg groupCfg;
    /// <summary>
    /// Fourth SetData argument; level.low, level.middle and level.high are the star counts for
    /// simple, ordinary and difficult.
    /// </summary>
    private GroupData groupData;
    /// <summary>
    /// Filled by UpdateView; the challenge handlers read the id from these three, so those handlers
    /// need UpdateView to have run.
    /// </summary>
    private JSCCheckpointCfg SimplepowerCheckPointCfg;
    private JSCCheckpointCfg OrdinarypowerCheckPointCfg;
    private JSCCheckpointCfg DifficultypowerCheckPointCfg;

    /// <summary>
    /// Sent only by OnBtn_Start as the difficulty argument of Set12003.
    /// </summary>
    int difficulty = 1; //1 简单  2普通  3 困难

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.KruunnuInfo); }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void OnClose()
    {

    }

    public override void OnInit()
    {
    }

    public override void OnOpen()
    {
        UIEventListener.Get(view.CloseBtn_sp.gameObject).onClick = OnBtn_Close;
        UIEventListener.Get(view.SimpleSDBtn_sp.gameObject).onClick = OnBtn_SimpleSD;
        UIEventListener.Get(view.SimpleBtn_sp.gameObject, 223).onClick = OnBtn_Simple;
        UIEventListener.Get(view.OrdinarySDBtn_sp.gameObject).onClick = OnBtn_OrdinarySD;
        UIEventListener.Get(view.OrdinaryBtn_sp.gameObject, 223).onClick = OnBtn_Ordinary;
        UIEventListener.Get(view.DifficultySDBtn_sp.gameObject).onClick = OnBtn_DifficultySD;
        UIEventListener.Get(view.DifficultyBtn_sp.gameObject, 223).onClick = OnBtn_Difficulty;
        UpdateView();
    }

    public void OnBtn_Close(GameObject obj)
    {
        ALDAREX.FaceCenter.CloseKruunnuInfoFaceMdt();
    }

    /// <summary>
    /// Each challenge handler closes this panel first, then records the selection, then enters the
    /// checkpoint; the three differ only in difficulty code and checkpoint row.
    /// </summary>
    public void OnBtn_Simple(GameObject obj)
    {
        OnBtn_Close(null);
        MsgKruunu.Instance.Set12003((uint)pageId, (uint)groupId, 1);
        ALDAREX.LevelMgr.EnterCheckPoint((uint)SimplepowerCheckPointCfg.id, "", COUNTRY.NONE, OFFICE_NAME.NONE, "", 0, 0, "", false, FunctionFightType.FFT_None);
    }

    public void OnBtn_Ordinary(GameObject obj)
    {
        OnBtn_Close(null);
        MsgKruunu.Instance.Set12003((uint)pageId, (uint)groupId, 2);
        ALDAREX.LevelMgr.EnterCheckPoint((uint)OrdinarypowerCheckPointCfg.id, "", COUNTRY.NONE, OFFICE_NAME.NONE, "", 0, 0, "", false, FunctionFightType.FFT_None);
    }

    public void OnBtn_Difficulty(GameObject obj)
    {
        OnBtn_Close(null);
        MsgKruunu.Instance.Set12003((uint)pageId, (uint)groupId, 3);
        ALDAREX.LevelMgr.EnterCheckPoint((uint)DifficultypowerCheckPointCfg.id, "", COUNTRY.NONE, OFFICE_NAME.NONE, "", 0, 0, "", false, FunctionFightType.FFT_None);
    }

    /// <summary>
    /// Sweep handlers are visible only when that difficulty has more than two stars, as set in
    /// UpdateView.
    /// </summary>
    public void OnBtn_SimpleSD(GameObject obj)
    {
        OnBtn_Close(null);
        MsgKruunu.Instance.Req12021((uint)groupId,1);
    }

    public void OnBtn_OrdinarySD(GameObject obj)
    {
        OnBtn_Close(null);
        MsgKruunu.Instance.Req12021((uint)groupId, 2);
    }

    public void OnBtn_DifficultySD(GameObject obj)
    {
        OnBtn_Close(null);
        MsgKruunu.Instance.Req12021((uint)groupId, 3);
    }

    public void OnBtn_BuZhen(GameObject obj)
    {
        ALDAREX.FaceCenter.OpenTeamSelectFace(0);
    }

    public void OnBtn_Start(GameObject obj)
    {
        MsgKruunu.Instance.Set12003((uint)pageId, (uint)groupId, (uint)difficulty);
    }

    public override int needPanelNum
    {
        get
        {
            return 10;
        }
    }

    /// <summary>
    /// Expects boxed values in the order pageId, groupId and layer as int, then a GroupData; a
    /// wrong type throws on the cast, and an array with fewer than four entries throws on indexing.
    /// </summary>
    public override void SetData(params object[] datas)
    {
        if(datas != null && datas.Length > 0)
        {
            pageId = (int)datas[0];
            groupId=(int)datas[1];
            layer=(int)datas[2];
            groupCfg = CfgMgr.Instance.GetTowerGroupCfg(groupId);
            groupData=(GroupData)datas[3];
        }
    }

    public void UpdateView()
    {
        // Difficulties map to Checkpoint1, Checkpoint2 and Checkpoint3 in that order.
        SimplepowerCheckPointCfg=CfgMgr.Instance.GetCheckpointCfg(groupCfg.Checkpoint1);
        view.Simplepower_txt.text = SimplepowerCheckPointCfg.power.ToString();

        OrdinarypowerCheckPointCfg = CfgMgr.Instance.GetCheckpointCfg(groupCfg.Checkpoint2);
        view.Ordinarypower_txt.text = OrdinarypowerCheckPointCfg.power.ToString();

        DifficultypowerCheckPointCfg = CfgMgr.Instance.GetCheckpointCfg(groupCfg.Checkpoint3);
        view.Difficultypower_txt.text = DifficultypowerCheckPointCfg.power.ToString();

        view.SimpleContent_txt.text = JSUtil.FormatUIString(50024, groupCfg.multiple1);
        view.OrdinaryContent_txt.text = JSUtil.FormatUIString(50024, groupCfg.multiple2);
        view.DifficultyContent_txt.text = JSUtil.FormatUIString(50024, groupCfg.multiple3);

        view.LayerLable_txt.text = JSUtil.FormatUIString(50003, groupCfg.storey);

        // Example: level.low 0 shows no stars, 1 shows the first, 2 shows two, and 3 or more shows
        // all three and switches to the sweep button.
        view.SimpleStar1_sp.gameObject.SetActive(groupData.level.low != 0);
        view.SimpleStar2_sp.gameObject.SetActive(groupData.level.low > 1);
        view.SimpleStar3_sp.gameObject.SetActive(groupData.level.low > 2);

        if (groupData.level.low > 2)
        {
            view.SimpleSDBtn_sp.gameObject.SetActive(true);
            view.SimpleBtn_sp.gameObject.SetActive(false);
        }
        else
        {
            view.SimpleSDBtn_sp.gameObject.SetActive(false);
            view.SimpleBtn_sp.gameObject.SetActive(true);
        }

        view.OrdinaryStar1_sp.gameObject.SetActive(groupData.level.middle != 0);
        view.OrdinaryStar2_sp.gameObject.SetActive(groupData.level.middle > 1);
        view.OrdinaryStar3_sp.gameObject.SetActive(groupData.level.middle > 2);

        // Same three-star rule as for simple, applied to level.middle.
        if (groupData.level.middle > 2)
        {
            view.OrdinarySDBtn_sp.gameObject.SetActive(true);
            view.OrdinaryBtn_sp.gameObject.SetActive(false);
        }
        else
        {
            view.OrdinarySDBtn_sp.gameObject.SetActive(false);
            view.OrdinaryBtn_sp.gameObject.SetActive(true);
        }


        view.DifficultyStar1_sp.gameObject.SetActive(groupData.level.high != 0);
        view.DifficultyStar2_sp.gameObject.SetActive(groupData.level.high > 1);
        view.DifficultyStar3_sp.gameObject.SetActive(groupData.level.high > 2);

        // Same three-star rule, applied to level.high.
        if (groupData.level.high > 2)
        {
            view.DifficultySDBtn_sp.gameObject.SetActive(true);
            view.DifficultyBtn_sp.gameObject.SetActive(false);
        }
        else
        {
            view.DifficultySDBtn_sp.gameObject.SetActive(false);
            view.DifficultyBtn_sp.gameObject.SetActive(true);
        }
    }

}
