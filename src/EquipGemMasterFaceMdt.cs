/*
 * Shows the gem master table for the equip whose id is the current selection in the shared equip
 * data. OnOpen looks that equip up into curEquip and then calls UpdateFace, so UpdateFace relies
 * on OnOpen having run first. The close sprite's click handler, set once in OnInit, asks
 * FaceCenter to close this face.
 */
using UI;
using UnityEngine;
using CEvent;

public class EquipGemMasterFaceMdt : MediatorBase<EquipGemMasterFaceView>
{
    EquipUnit curEquip;
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.EquipGemMasterFace); }
    }

    public override void OnClose()
    {
    }

    public override void OnOpen()
    {
        curEquip = ALDAREX.GameDataMgr.equipData.GetEquipUnit(ALDAREX.GameDataMgr.equipData.CurSeleteEquipId);
        UpdateFace();
    }

    public override void OnDestroy()
    {
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Close_sp.gameObject).onClick = OnClickClose;
    }

    void OnClickClose(GameObject go)
    {
        ALDAREX.FaceCenter.CloseEquipGemMasterFace();
    }

    public void UpdateFace()
    {
        int maxLv=curEquip.maxlv2DuanWei(curEquip);
        string strInfo = "";
        string strInfoAtt = "";
        string strCurInfoLv = "";
        string strCurInfoAtt = "";
        // Fills two pairs of columns with one line per level, from 1 to equipGemMaxlv. The Info
        // pair gets a blank line at the level equal to maxLv and a filled line at every other
        // level, and the CurInfo pair is the reverse, so their rows line up. With equipGemMaxlv 3
        // and maxLv 2, strInfo is "L1\n\nL3\n" and strCurInfoLv is "\nL2\n\n".
        for(int i=0;i<EquipData.equipGemMaxlv;i++)
        {
            strInfo += (i + 1 == maxLv) ? "\n" : JSUtil.FormatUIString(40875, curEquip.maxlvAtEquipQuatily(curEquip, i + 1), ALDAREX.GameDataMgr.equipData.GetGemMasterAtt(curEquip, i + 1)) + "\n";
            strInfoAtt += (i + 1 == maxLv) ? "\n" : ALDAREX.GameDataMgr.equipData.GetGemMasterAtt(curEquip, i + 1) + "\n";


            strCurInfoLv += (i + 1 != maxLv) ? "\n" : JSUtil.FormatUIString(40875, curEquip.maxlvAtEquipQuatily(curEquip, i + 1)) + "\n";
            strCurInfoAtt += (i + 1 != maxLv) ? "\n" : ALDAREX.GameDataMgr.equipData.GetGemMasterAtt(curEquip, i + 1) + "\n";
        }
        view.Info_txt.text = strInfo;
        view.InfoAtt_txt.text = strInfoAtt;

        view.CurInfoLv_txt.text = strCurInfoLv;
        view.CurInfoAtt_txt.text = strCurInfoAtt;

    }
}
