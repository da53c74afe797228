/*
 * Renders one arms-book row in the recovery selection list and lets the player tick several rows.
 * UpdateItem binds an ArmsBookUnit, fills the icon and labels, and restores the tick when the
 * unit's ID is already in recoveryData.CurSelectArmsBookDeIDList. Clicking the operation button
 * toggles the tick and writes or clears that ID in the shared list. Each change ends with
 * recoverySelectMdt.RefreshEquipNum so the selection face can recount. OnAwake must run before
 * UpdateItem, and UpdateItem must run before any click, because the click reads the bound unit.
 */
using UI;
using UnityEngine;
using DRARIRO;

public class ArmsBookDeItem:ItemBase
{
    public const string NAME = "UI/RecoveryUI/ArmsBookDeItem.prefab";

    private GameObject objOffset;
    private InstanceIconItem iconItem;
    private UILabel labelName;
    private UILabel labelLv;
    private UILabel labelAdvance;
    private GameObject button;
    private UISprite spriteSelete;
    private GameObject buttonSelete;

    /// <summary>
    /// Mirrors whether the tick sprite is shown; the click handler flips it to decide between
    /// adding and removing the ID.
    /// </summary>
    private bool IsSelete;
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
        spriteSelete = mTransform.Find("Obj_offse/Button_operation/Sprite_selete").GetComponent<UISprite>();
        iconItem = new InstanceIconItem(mTransform.Find("Obj_offse/Obj_iconPos"), IconType.Icon_goods);

        UIEventListener.Get(buttonSelete).onClick = OnClickSeleteBtn;
    }

    public void UpdateItem(ArmsBookUnit ut)
    {
        unit = ut;
        // The tick is cleared first because rows are rebound to new units; the loop below turns it
        // back on only for IDs already stored.
        UpdateSeleteState(false);
        iconItem.SetIconType(() => {
            iconItem.GoodsIcon.Initialize((uint)unit.ItemID);
            iconItem.GoodsIcon.SetTipsFace(false);
        });

        PropUnit pu = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)unit.ItemID);
        // The name colour comes from the prop config entry for the book's ItemID. It is passed
        // with the name into UI string 500282.
        labelName.text = JSUtil.FormatUIString(500282, pu.TxtColor, unit.ArmsBookName);
        labelLv.text = JSUtil.FormatUIString(5305, ut.ArmsBooklv);
        labelAdvance.text = ut.ArmsBookStar.ToString();

        for (int i = 0; i < ALDAREX.GameDataMgr.recoveryData.CurSelectArmsBookDeIDList.Length; i++)
        {
            if (unit.ID == ALDAREX.GameDataMgr.recoveryData.CurSelectArmsBookDeIDList[i])
            {
                UpdateSeleteState(true);
            }
        }
        ALDAREX.FaceCenter.recoverySelectMdt.RefreshEquipNum();
    }

    public void UpdateSeleteState(bool isSelete)
    {
        IsSelete = isSelete;
        spriteSelete.gameObject.SetActive(IsSelete);
    }


    void OnClickSeleteBtn(GameObject go)
    {
        bool isSelect = !IsSelete;
        UpdateSeleteState(isSelect);

        if (isSelect)
        {
            for (int i = 0; i < ALDAREX.GameDataMgr.recoveryData.CurSelectArmsBookDeIDList.Length; i++)
            {
                // A slot counts as empty when it holds null or "". The ID goes into the first such
                // slot and the search stops there.
                if (string.IsNullOrEmpty(ALDAREX.GameDataMgr.recoveryData.CurSelectArmsBookDeIDList[i]))
                {
                    ALDAREX.GameDataMgr.recoveryData.CurSelectArmsBookDeIDList[i] = unit.ID;
                    break;
                }
            }
        }
        else
        {
            for (int i = 0; i < ALDAREX.GameDataMgr.recoveryData.CurSelectArmsBookDeIDList.Length; i++)
            {
                // Every slot equal to the ID is blanked, so any duplicates are removed as well.
                if (unit.ID == ALDAREX.GameDataMgr.recoveryData.CurSelectArmsBookDeIDList[i])
                {
                    ALDAREX.GameDataMgr.recoveryData.CurSelectArmsBookDeIDList[i] = "";
                }
            }
        }

        ALDAREX.FaceCenter.recoverySelectMdt.RefreshEquipNum();
    }

    public override void OnDestroy()
    {
        // The view object is destroyed before the base teardown runs. The icon is cleared before
        // its reference is dropped.
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();

        objOffset = null;
        labelName = null;
        labelLv = null;
        labelAdvance = null;
        button = null;
        buttonSelete = null;
        spriteSelete = null;

        iconItem.Clear();
        iconItem = null;
    }
}
