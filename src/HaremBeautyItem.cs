/*
 * A harem beauty list entry: UpdataBeautyItem shows a unit's name and picture and darkens both
 * when the unit is not owned. It switches the toggle on only for the unit currently held as
 * haremData.beautyUnit.
 */
using UnityEngine;
using UI;

public class HaremBeautyItem : ItemBase
{
    private UISprite Sprite_label_sp;
    private UILabel Label_name_txt;
    private UISprite thisSprite;
    private UISprite Sprite_beauty_sp;
    private BoxCollider thisBox;
    private UIToggle toggle;
    public HaremBeautyAttUnit unit;

    public const string NAME = "UI/HaremUI/HaremBeautyItem.prefab";
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        thisSprite = mTransform.GetComponent<UISprite>();
        thisBox = mTransform.GetComponent<BoxCollider>();
        toggle = mTransform.GetComponent<UIToggle>();
        Sprite_label_sp = mTransform.Find("Sprite_label_sp").GetComponent<UISprite>();
        Label_name_txt = mTransform.Find("Label_name_txt").GetComponent<UILabel>();
        Sprite_beauty_sp = mTransform.Find("Sprite_beauty_sp").GetComponent<UISprite>();
    }
    public void UpdataBeautyItem(HaremBeautyAttUnit unit)
    {
        this.unit = unit;
        Label_name_txt.text = unit.BeautyName;
        Sprite_beauty_sp.spriteName = unit.beautyImageItem;
        // Unowned beauties are drawn black and owned ones white; the name label follows the same
        // rule.
        Sprite_beauty_sp.color = unit.IsHave ? Color.white : Color.black;
        Label_name_txt.color = unit.IsHave ? Color.white : Color.black;
        // This is a reference comparison, so a different object with the same data leaves the
        // toggle off.
        if (unit == ALDAREX.GameDataMgr.haremData.beautyUnit)
        {
            toggle.Set(true);
        }
        else
        {
            toggle.Set(false);
        }
    }
    /// <summary>
    /// Destroys the item's own GameObject before the base teardown, then drops the cached
    /// references.
    /// </summary>
    public override void OnDestroy()
    {
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        unit = null;
        Sprite_label_sp = null;
        Label_name_txt = null;
        Sprite_beauty_sp = null;
    }
}
