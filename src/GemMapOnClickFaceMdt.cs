/*
 * Shows details for the gem whose id is held in GemMapFaceMdt.curSelectGemID. On open it reads
 * that id, looks up its config unit as a GemstoneUnit, and fills in the icon, attribute text and
 * name. Both the background and the function button close the panel.
 */
using UnityEngine;


public class GemMapOnClickFaceMdt : UI.MediatorBase<GemMapInfoFaceView>
{
    public uint id;
    InstanceIconItem InsIcon_inicon;
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.GemMapInfoFace);//宝石信息界面
        }
    }
    
    public override void OnClose()
    {
    }

    public override void OnOpen()
    {
        id = GemMapFaceMdt.curSelectGemID;
        // The cast needs the config unit for this id to be a GemstoneUnit.
        GemstoneUnit gemstone = (GemstoneUnit)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(id,0);

        
        InsIcon_inicon.SetIconType(() =>
        {
            InsIcon_inicon.GoodsIcon.Initialize(id);
        });
        view.Info_txt.text = gemstone.GetGamstoneAttStr();
        view.Label_num_txt.text = "";
        view.Function_txt.text = JSUtil.FormatUIString(23);
        JSUtil.SetNameStr(view.Lable_name_txt, gemstone);
    }

    public override void OnDestroy()
    {
        InsIcon_inicon = null;
        
    }
    
    public override void OnInit()
    {
        // The icon wrapper is created once here and reused on every open.
        InsIcon_inicon = new InstanceIconItem(view.InsIcon_go.transform, IconType.Icon_goods);
        UIEventListener.Get(view.Sprite_Bace_sp.gameObject).onClick = OnclickClose;
        UIEventListener.Get(view.Function_btn.gameObject).onClick = OnClickFunction;
    }
    private void OnClickFunction(GameObject go)
    {
        ALDAREX.FaceCenter.CloseGemMapOnClickFace();
    }
    private void OnclickClose(GameObject go)
    {
        ALDAREX.FaceCenter.CloseGemMapOnClickFace();
    }

}
