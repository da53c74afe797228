/*
 * Displays one ornament entry in the equipment UI. Init looks up the prop by its id and fills a
 * goods icon in ornament-info mode, plus the name, the count and the description. The Jump_go
 * button sends the player to that prop's jump target. OnAwake binds the child widgets by path and
 * wires the click, and the click handler reads the unit stored by Init, so Init has to run before
 * any click.
 */
using UnityEngine;
using System;
using CEvent;

public class OrnamentItem:UI.ItemBase
{
    public const string NAME = "UI/EquipUI/OrnamentItem.prefab";
    public int ID;

    [SerializeField]
    private InstanceIconItem InsIcon;
    [SerializeField]
    private UILabel LabNum;
    [SerializeField]
    private UILabel LabName;
    [SerializeField]
    private UILabel LabInfo;

    PropUnit unit;
    private bool isCompound;
    GameObject Jump_go;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        InsIcon = new InstanceIconItem(mTransform.Find("Icon"), IconType.Icon_goods);
        LabName = mTransform.Find("Label_Name").GetComponent<UILabel>();
        LabNum = mTransform.Find("Label_Num").GetComponent<UILabel>();
        LabInfo = mTransform.Find("Label_Info").GetComponent<UILabel>();
        Jump_go = mTransform.Find("Jump_go").gameObject;
        RegisterBtnEvent();
    }

    public override void OnDestroy()
    {
        // The item destroys its own GameObject before the base teardown, then drops its references
        // so the icon wrapper and unit are released.
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        Jump_go = null;
        InsIcon.Clear();
        InsIcon = null;
        LabName = null;
        LabNum = null;
        LabInfo = null;
        unit = null;
    }

    void RegisterBtnEvent()
    {
        UIEventListener.Get(Jump_go).onClick = (GameObject go) =>
        {
            ALDAREX.GameDataMgr.faceGotoData.FaceGoto(unit.jump, "");
        };
    }

    public void Init(int id)
    {
        this.ID = id;
        unit = ALDAREX.GameDataMgr.propData.GetPropUnit((uint)ID);
        InsIcon.SetIconType(() =>
        {
            InsIcon.GoodsIcon.Initialize(unit.id);
            InsIcon.GoodsIcon.SetOrnamentInfoFace(true);
        });
        JSCItemCfg cfg = CfgMgr.Instance.GetItemCfg(ID);
        JSUtil.SetNameStr(LabName, unit);
        // The count is shown with an x prefix, so num 3 reads "x3".
        LabNum.text = EString.EFormat("x{0}", unit.num);
        LabInfo.text = EString.EFormat("{0}", unit.Describe);

    }
}
