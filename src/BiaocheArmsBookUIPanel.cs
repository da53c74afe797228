/*
 * Caches eight widgets under mTransform in OnAwake, after the base setup, and releases them in
 * OnDestroy once the base teardown is done. At the top level it finds a background sprite with a
 * child sprite, a close sprite and a description label. Three icon objects and a sprite are found
 * beneath an Obj_ArmBooksBox node that has no field.
 */
using UnityEngine;

public class BiaocheArmsBookUIPanel:UI.PanelBase
{
    [HideInInspector]
    public UISprite SpriteBG_sp;
    [HideInInspector]
    public UISprite Sprite_ditu_sp;
    [HideInInspector]
    public UISprite CloseBtn_sp;
    [HideInInspector]
    public UILabel Label_Description_txt;
    [HideInInspector]
    public UISprite Sprite_ditu01_sp;
    [HideInInspector]
    public GameObject Icon01_go;
    [HideInInspector]
    public GameObject Icon02_go;
    [HideInInspector]
    public GameObject Icon03_go;


    public override void OnAwake( GameObject viewGO)
    {
        base.OnAwake(viewGO);
        SpriteBG_sp = mTransform.Find("SpriteBG_sp").GetComponent<UISprite>();
        Sprite_ditu_sp = mTransform.Find("SpriteBG_sp/Sprite_ditu_sp").GetComponent<UISprite>();
        CloseBtn_sp = mTransform.Find("CloseBtn_sp").GetComponent<UISprite>();
        Label_Description_txt = mTransform.Find("Label_Description_txt").GetComponent<UILabel>();
        Sprite_ditu01_sp = mTransform.Find("Obj_ArmBooksBox/Sprite_ditu01_sp").GetComponent<UISprite>();
        // Icons 01 to 03 are fixed names. A fourth child would get no field, and a missing one
        // makes Find return null and OnAwake throw here.
        Icon01_go = mTransform.Find("Obj_ArmBooksBox/Icon01_go").gameObject;
        Icon02_go = mTransform.Find("Obj_ArmBooksBox/Icon02_go").gameObject;
        Icon03_go = mTransform.Find("Obj_ArmBooksBox/Icon03_go").gameObject;
    }
    public override void OnDestroy()
	{
		base.OnDestroy();
        SpriteBG_sp = null;
        Sprite_ditu_sp = null;
        CloseBtn_sp = null;
        Label_Description_txt = null;
        Sprite_ditu01_sp = null;
        Icon01_go = null;
        Icon02_go = null;
        Icon03_go = null;
    }
}
