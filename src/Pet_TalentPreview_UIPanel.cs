/*
 * Caches a title label, a list panel with its table, a close button, and an item object with its
 * label in OnAwake, and nulls them in OnDestroy.
 */
using UI;
using UnityEngine;
public class Pet_TalentPreview_UIPanel : UI.PanelBase {

    [HideInInspector]
    public UILabel Label_tile_txt;
    [HideInInspector]
    public UIPanel Panel_TalentLook_pn;
    [HideInInspector]
    public GameObject Table_Talent_go;
    [HideInInspector]
    public GameObject Button_close_go;
    [HideInInspector]
    public GameObject TalentItem_go;
    [HideInInspector]
    public UILabel Label_Talent_txt;

   public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        Label_tile_txt = mTransform.Find("ObjBG/Sprite_tile/Label_tile_txt").GetComponent<UILabel>();
        Panel_TalentLook_pn = mTransform.Find("Panel_TalentLook_pn").GetComponent<UIPanel>();
        Table_Talent_go = mTransform.Find("Panel_TalentLook_pn/Table_Talent_go").gameObject;
        Button_close_go = mTransform.Find("Button_close_go").gameObject;
        // TalentItem_go is looked up at the view root, outside Panel_TalentLook_pn and
        // Table_Talent_go, and Label_Talent_txt is read from inside it.
        TalentItem_go = mTransform.Find("TalentItem_go").gameObject;
        Label_Talent_txt = mTransform.Find("TalentItem_go/Label_Talent_txt").GetComponent<UILabel>();
    }



   public override void OnDestroy()
  {
        base.OnDestroy();

        // Nulling follows base.OnDestroy, so any base teardown still sees the fields set.
        Label_tile_txt = null;
        Panel_TalentLook_pn = null;
        Table_Talent_go = null;
        Button_close_go = null;
        TalentItem_go = null;
        Label_Talent_txt = null;
    }
}
