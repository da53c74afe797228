/*
 * A harem title slot: UpdateTitle shows the title's name and rate, its locked marker and, when a
 * beauty occupies it, that beauty's icon sized by IconSize. WithinTheItem lets a caller hit-test a
 * world position against the slot's add-beauty area, using half-sizes measured in OnAwake.
 */
using UnityEngine;
using UI;


public class HaremTitileItem : ItemBase
{
    float width;
    float height;

    UILabel titleLabel;
    GameObject iconGo;

    public UISprite AddBeauty;//空的可点击按钮
    public UISprite Sprite_NotUnlocked_sp;//未解锁标识

    public HaremTitleUnit unit;

    private InstanceIconItem beautyIcon;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        this.iconGo = mTransform.Find("beautyIcon").gameObject;
        AddBeauty = mTransform.Find("Sprite_AddBeauty").GetComponent<UISprite>();
        titleLabel = mTransform.Find("Sprite_BeautyHead/Label_TitleName").GetComponent<UILabel>();
        Sprite_NotUnlocked_sp = mTransform.Find("Sprite_AddBeauty/Sprite_NotUnlocked_sp").GetComponent<UISprite>();

        // Half-extents of the AddBeauty sprite scaled by its own and the item's local scale: a 200
        // by 240 sprite at scale 1 gives 100 and 120.
        width = AddBeauty.width * AddBeauty.transform.localScale.x * mTransform.transform.localScale.x * 0.5f;
        height = AddBeauty.height * AddBeauty.transform.localScale.y * mTransform.transform.localScale.y * 0.5f;

        beautyIcon = new InstanceIconItem(iconGo.gameObject, IconType.Icon_beauty);

        UIEventListener.Get(mTransform.gameObject).onClick = OnClickTitle;
    }

    public void UpdateTitle(HaremTitleUnit unit)
    {
        this.unit = unit;
        iconGo.SetActive(unit.beautyId > 0 && unit.OpenState == TitleOpenState.Occupied);
        switch (unit.OpenState)
        {
            // The not-unlocked marker is shown only in the TurnedOn state; TurnedOff and Occupied
            // both hide it.
            case TitleOpenState.TurnedOff:
                Sprite_NotUnlocked_sp.gameObject.SetActive(false);
                break;
            case TitleOpenState.TurnedOn:
                Sprite_NotUnlocked_sp.gameObject.SetActive(true);
                break;
            case TitleOpenState.Occupied:
                Sprite_NotUnlocked_sp.gameObject.SetActive(false);
                break;
        }

        // The icon is filled inside the SetIconType callback, with the beauty looked up in
        // haremData by beautyId.
        if (unit.beautyId > 0 && unit.OpenState == TitleOpenState.Occupied)
        {
            beautyIcon.SetIconType(() =>
            {
                beautyIcon.BeautyIcon.Initialize(ALDAREX.GameDataMgr.haremData.ReturnBeautyUnit((uint)unit.beautyId).TableId);
                // IconSize 1, 2 and 3 pick 120x150, 170x210 and 200x260; any other value leaves
                // the size as it was.
                switch (unit.IconSize)
                {
                    case 1:
                        beautyIcon.BeautyIcon.SetSize(120, 150);
                        break;
                    case 2:
                        beautyIcon.BeautyIcon.SetSize(170, 210);
                        break;
                    case 3:
                        beautyIcon.BeautyIcon.SetSize(200, 260);
                        break;
                }
                beautyIcon.BeautyIcon.SetTipsFace(false);
                beautyIcon.BeautyIcon.Setquatily(false);
            });

        }
        titleLabel.text = unit.Name + (unit.PropRate / 100) + "%";
    }
    public HaremTitleUnit WithinTheItem(Vector3 mousePos)
    {
        // Returns null when no beauty is selected or the title is TurnedOff. Otherwise the point
        // is converted to the slot's local space and counts as inside when |x| < width and |y| <
        // height, e.g. x 80 and y 50 against 100 and 120.
        if (ALDAREX.GameDataMgr.haremData.beautyUnit == null || unit.OpenState == TitleOpenState.TurnedOff) return null;

        //这样转换需要返回本地坐标  
        mousePos = mTransform.InverseTransformPoint(mousePos);

        if (Mathf.Abs(mousePos.x) < width && Mathf.Abs(mousePos.y) < height)
        {
            return unit;
        }
        return null;
    }

    void OnClickTitle(GameObject go)
    {
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        AddBeauty = null;
        titleLabel = null;
        if (beautyIcon != null)
        {
            beautyIcon.Clear();
        }
        beautyIcon = null;
        iconGo = null;
        unit = null;
        Sprite_NotUnlocked_sp = null;
    }
}
