/*
 * Renders one arms-book row for picking a single book to recover. UpdateItem binds an ArmsBookUnit
 * and fills the icon, quality-coloured name, level and star. Clicking the operation button stores
 * the unit's ID as recoveryData.CurSelectArmsBookReID and closes the selection face. UpdateItem
 * must therefore run before any click.
 */
using UI;
using UnityEngine;
using DRARIRO;

public class ArmsBookReItem:ItemBase
{
    public const string NAME = "UI/RecoveryUI/ArmsBookReItem.prefab";

    private GameObject objOffset;
    private InstanceIconItem iconItem;
    private UILabel labelName;
    private UILabel labelLv;
    private UILabel labelAdvance;
    private GameObject button;
    private GameObject buttonSelete;

    private ArmsBookUnit unit;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        objOffset = mTransform.Find("Obj_offse").gameObject;
        labelName = mTransform.Find("Obj_offse/Label_name").GetComponent<UILabel>();
        labelLv = mTransform.Find("Obj_offse/Label_level_tile/Label_level").GetComponent<UILabel>();
        labelAdvance = mTransform.Find("Obj_offse/Label_advance_tile/Label_advance").GetComponent<UILabel>();
        button = mTransform.Find("Obj_offse/SpriteBG").gameObject;
        buttonSelete = mTransform.Find("Obj_offse/Button_operation").gameObject;
        iconItem = new InstanceIconItem(mTransform.Find("Obj_offse/Obj_iconPos"), IconType.Icon_goods);

        UIEventListener.Get(buttonSelete).onClick = OnClickSeleteBtn;
    }

    public void UpdateItem(ArmsBookUnit ut)
    {
        unit = ut;
        iconItem.SetIconType(() => {
            iconItem.GoodsIcon.Initialize((uint)unit.ItemID);
            iconItem.GoodsIcon.SetTipsFace(false);
        });
        // The name is coloured from the book's own quality value, with no config lookup.
        JSUtil.SetNameStr(labelName, unit.ArmsBookName, unit.ArmsBookQuality);
        labelLv.text = JSUtil.FormatUIString(5305, ut.ArmsBooklv);
        labelAdvance.text = ut.ArmsBookStar.ToString();
    }

    void OnClickSeleteBtn(GameObject go)
    {
        // Only one ID is kept: a new click overwrites any earlier pick before the face closes.
        ALDAREX.GameDataMgr.recoveryData.CurSelectArmsBookReID = unit.ID;
        ALDAREX.FaceCenter.CloseRecoverySelectFace();
    }

    public override void OnDestroy()
    {
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();

        objOffset = null;
        labelName = null;
        labelLv = null;
        labelAdvance = null;
        button = null;
        buttonSelete = null;

        iconItem.Clear();
        iconItem = null;
    }
}
