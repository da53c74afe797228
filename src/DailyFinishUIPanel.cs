/*
 * Binds a view's widgets in OnAwake. These are a sprite under Texture_BJ, a copper sprite with a
 * label and a marker object nested inside it, a grid, two buttons and a UIFBXDisplaySprite
 * component. OnDestroy releases all eight references after the base teardown.
 */
using UnityEngine;
using UI;

public class DailyFinishUIPanel : PanelBase
{

    [HideInInspector]
    public UISprite Sprite_font_sp;
    [HideInInspector]
    public UISprite Sprite_copper_sp;
    [HideInInspector]
    public UILabel Label_copper_txt;
    [HideInInspector]
    public GameObject Obj_copper_double_go;
    [HideInInspector]
    public UIGrid Grid_grd;
    [HideInInspector]
    public GameObject Button_hurt_go;
    [HideInInspector]
    public GameObject Button_back_go;
    [HideInInspector]
    public UIFBXDisplaySprite Fbx_hero_fbx;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        Sprite_font_sp = mTransform.Find("Texture_BJ/Sprite_font_sp").GetComponent<UISprite>();
        Sprite_copper_sp = mTransform.Find("Sprite_copper_sp").GetComponent<UISprite>();
        Label_copper_txt = mTransform.Find("Sprite_copper_sp/Label_copper_txt").GetComponent<UILabel>();
        // Child of Sprite_copper_sp, so it is hidden whenever that sprite's object is inactive,
        // whatever its own active state.
        Obj_copper_double_go = mTransform.Find("Sprite_copper_sp/Obj_copper_double_go").gameObject;
        Grid_grd = mTransform.Find("Grid_grd").GetComponent<UIGrid>();
        Button_hurt_go = mTransform.Find("Button_hurt_go").gameObject;
        Button_back_go = mTransform.Find("Button_back_go").gameObject;
        // GetComponent looks only on the Fbx_hero_fbx object itself, not its children. If the
        // component sits elsewhere, the field stays null.
        Fbx_hero_fbx = mTransform.Find("Fbx_hero_fbx").GetComponent<UIFBXDisplaySprite>();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        Sprite_font_sp = null;
        Sprite_copper_sp = null;
        Label_copper_txt = null;
        Obj_copper_double_go = null;
        Grid_grd = null;
        Button_hurt_go = null;
        Button_back_go = null;
        Fbx_hero_fbx = null;
    }
}
