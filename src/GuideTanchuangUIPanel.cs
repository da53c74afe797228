/*
 * Caches four objects of the view on wake and clears them all on destroy. Two of the lookups go
 * through obj_offset_go, so that object must keep both children. Button_close_go sits at the root
 * beside it.
 */
using UnityEngine;
using UI;

public class GuideTanchuangUIPanel : PanelBase
{
    [HideInInspector]
    public GameObject obj_offset_go;
    [HideInInspector]
    public GameObject SpriteBG_go;
    [HideInInspector]
    public UILabel Label_file_txt;
    [HideInInspector]
    public GameObject Button_close_go;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        obj_offset_go = mTransform.Find("obj_offset_go").gameObject;
        SpriteBG_go = mTransform.Find("obj_offset_go/SpriteBG_go").gameObject;
        // If the path is missing, Find returns null and the chained call throws. If the node
        // exists but has no UILabel, GetComponent yields null and nothing fails until the field is
        // used.
        Label_file_txt = mTransform.Find("obj_offset_go/Label_file_txt").GetComponent<UILabel>();
        Button_close_go = mTransform.Find("Button_close_go").gameObject;
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        obj_offset_go = null;
        SpriteBG_go = null;
        Label_file_txt = null;
        Button_close_go = null;
    }
}
