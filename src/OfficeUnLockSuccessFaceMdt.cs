/*
 * Runs the office unlock success face. OnInit wires the Ensure button to close the face. OnOpen
 * fills the icon, a "country  name" label and the info text for officeSystemData.curOfficeID, so
 * curOfficeID must be set before the face opens.
 */
using UI;

public class OfficeUnLockSuccessFaceMdt : MediatorBase<OfficeUnLockSuccessView>
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.OfficeUnLockSuccessFace); }
    }

    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }

    OfficeSystemData officeSystemData;
    public override void OnInit()
    {
        officeSystemData = ALDAREX.GameDataMgr.officeSystemData;

        // Clicking Ensure only closes the face; it changes no office data.
        UIEventListener.Get(view.Ensure_go.gameObject, 225).onClick = (go) => {

            ALDAREX.FaceCenter.CloseOfficeUnLockSuccessFace();
        };
    }
    public override void OnDestroy()
    {
        base.OnDestroy();

        officeSystemData = null;
    }
    public override void OnOpen()
    {
        OfficeCellUnit unLockOfficeCellItem = officeSystemData.GetOfficeCellUnit(officeSystemData.GetCountryEnumByOfficeID(officeSystemData.curOfficeID), officeSystemData.curOfficeID);

        // The base sprite comes from the office config's difficult_level, as in the office cell.
        view.OfficeIcon_sp.spriteName = officeSystemData.GetBaseSpriteName(CfgMgr.Instance.GetGZCfg(officeSystemData.curOfficeID).difficult_level);

        JSCGZCfg gzCfg = CfgMgr.Instance.GetGZCfg(officeSystemData.curOfficeID);

        // Country name and office name are joined by two spaces.
        view.OfficecountryAndName_txt.text = officeSystemData.GetCountryName(gzCfg.country) + "  " + gzCfg.name;

        view.OfficeUnLockInfo_txt.text = JSUtil.FormatUIString((uint)400204);
    }

    public override void OnClose()
    {
    }
}
