/*
 * Renders one beauty row in the recovery selection list for picking a single beauty. UpdateItem
 * stores the table ID and the instance ID from a HaremBeautyAttUnit and fills the icon, name,
 * level and star. Clicking the operation button writes both IDs to recoveryData and closes the
 * selection face.
 */
using UI;
using UnityEngine;
using DRARIRO;

public class HaremReBeautyItem : ItemBase
{
    public const string PATH = "UI/RecoveryUI/HaremReBeautyItem.prefab";

    /// <summary>
    /// Config table ID; it drives the icon and is stored together with the instance ID beautyID
    /// when picked.
    /// </summary>
    private uint beautyTableId;
    private string beautyID;
    private GameObject Obj_iconPos_go;
    private UILabel Label_name_txt;
    private UILabel Label_starLv_txt;
    private UILabel Label_level_txt;
    private GameObject Button_operation_go;
    private InstanceIconItem InsIcon;
    
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Obj_iconPos_go = mTransform.Find("Obj_offse/Obj_iconPos_go").gameObject;
        Label_name_txt = mTransform.Find("Obj_offse/Label_name_txt").GetComponent<UILabel>();
        Label_starLv_txt = mTransform.Find("Obj_offse/Label_starLv_tile/Label_starLv_txt").GetComponent<UILabel>();
        Label_level_txt = mTransform.Find("Obj_offse/Label_level_tile/Label_level_txt").GetComponent<UILabel>();
        Button_operation_go = mTransform.Find("Obj_offse/Button_operation_go").gameObject;
        InsIcon = new InstanceIconItem(Obj_iconPos_go, IconType.Icon_beauty);

        UIEventListener.Get(Button_operation_go.gameObject).onClick = OnClickSeleteBtn;
    }

    public void UpdateItem(HaremBeautyAttUnit unit)
    {
        // A null unit leaves the row and its stored IDs unchanged.
        if(unit!=null)
        {
            beautyTableId = unit.TableId;
            beautyID = unit.Id;
            InsIcon.SetIconType(() =>
            {
                // The callback reads the field when it runs, so it uses the table ID current at
                // that moment.
                InsIcon.BeautyIcon.Initialize(beautyTableId);
            });

            JSUtil.SetNameStr(Label_name_txt, unit);
            // The level reads as "Lv" followed by the number, for example "Lv12".
            Label_level_txt.text = EString.EFormat("Lv{0}", unit.Lv);
            Label_starLv_txt.text = unit.StarLv.ToString();
        }
    }

    void OnClickSeleteBtn(GameObject go)
    {
        ALDAREX.GameDataMgr.recoveryData.CurSelectBeautyTableId = beautyTableId;
        ALDAREX.GameDataMgr.recoveryData.CurSelectBeautyId = beautyID;
        ALDAREX.FaceCenter.CloseRecoverySelectFace();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Obj_iconPos_go = null;
        Label_name_txt = null;
        Label_starLv_txt = null;
        Label_level_txt = null;
        Button_operation_go = null;
        InsIcon.Clear();
        InsIcon = null;
    }
}
