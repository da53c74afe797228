/*
 * Shows the result of an office level-up for curOfficeID. On open it stretches the background to
 * the camera's width, then fills the office icon, the new and previous level and two attribute
 * lines from officeSystemData; the only button closes the window.
 */
using UI;
using UnityEngine;

/// <summary>
///  升级成功窗口
/// </summary>
public class OfficeLevelUpSuccessFaceMdt : MediatorBase<OfficeLevelUpSuccessView>
{
    private int oneAw;
    private int twoAw;
    private OfficeSystemData officeSystemData;
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.OfficeLevelUpFace); } }
    public override int needPanelNum { get { return 3; } }
    public override void OnInit()
    {
        UIEventListener.Get(view.Ensure_go, 225).onClick = (value) => { ALDAREX.FaceCenter.CloseOfficeLevelUpFace(); };
        officeSystemData = ALDAREX.GameDataMgr.officeSystemData;
	}
    public override void OnDestroy()
    {
        base.OnDestroy();
        officeSystemData = null;
    }
    public override void OnOpen()
    {
        Vector3[] sides = NGUITools.GetSides(ZMG.GlobalGOMgr.uiCamera, 0f, view.mTransform);
        //拿到背景图片 设置其宽高
        view.mTransform.Find("BG").GetComponent<UITexture>().width = (int)(Mathf.Abs(sides[0].x) + Mathf.Abs(sides[2].x));
        UpdateShow();
    }
    public override void OnClose()
    {
        
    }
    #region 运行时逻辑

    /// <summary>
    /// 刷新窗口文本
    /// </summary>
    private void UpdateShow()
    {
        // The cell is found by the country derived from curOfficeID.
        OfficeCellUnit cell = officeSystemData.GetOfficeCellUnit(officeSystemData.GetCountryEnumByOfficeID(officeSystemData.curOfficeID), officeSystemData.curOfficeID);
        view.OfficeIcon_sp.spriteName = officeSystemData.GetBaseSpriteName(CfgMgr.Instance.GetGZCfg(officeSystemData.curOfficeID).difficult_level);
        view.OfficeLevelBack_txt.text = cell.level.ToString();
        // The previous level is shown as the current level minus one, so level 4 shows 3.
        view.OfficeLevelFont_txt.text = (cell.level - 1).ToString();
        // oneAw and twoAw come back as out values and set the two arrow states.
        officeSystemData.GetLevelUpSuccessAttitudeTxt(view.OfficeNameOne_txt, view.OfficeAttitudeFontOne_txt, view.OfficeAttitudeBackOne_txt, view.OfficeNameTwo_txt, view.OfficeAttitudeFontTwo_txt, view.OfficeAttitudeBackTwo_txt, out oneAw, out twoAw);
        view.SetJianTouOneActive(oneAw);
        view.SetJianTouTwoActive(twoAw);
	}
    #endregion
}
