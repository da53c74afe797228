/*
 * Pack cell for one owned book. It caches the holder and the selection mark, and wraps the holder
 * as a goods icon. On update it shows the book's icon and marks the cell when its unit is the one
 * being trained.
 */
using UnityEngine;
using UI;

public class ArmsBooksPackItem : ItemBase
{
	public const string NAME = "UI/ArmsCourtUI/ArmsBooksPackItem.prefab";

	private GameObject HaveArmsBooks_go;
	private GameObject Sprite_select_go;

	private InstanceIconItem armsBookIcon;

    public ArmsBookUnit unit;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		HaveArmsBooks_go = mTransform.Find("HaveArmsBooks_go").gameObject;
		Sprite_select_go = mTransform.Find("Sprite_select_go").gameObject;
		armsBookIcon = new InstanceIconItem(HaveArmsBooks_go, IconType.Icon_goods);
	}

	public void UpdataHaveArmsBooksItem(ArmsBookUnit unit)
	{
        this.unit = unit;
        // This is a reference comparison, so the mark shows only for the very object stored as the
        // trained unit.
        Sprite_select_go.SetActive(ALDAREX.GameDataMgr.armsCourtData.nowTrainArmsBookUnit == unit);
        armsBookIcon.mTransform.gameObject.SetActive(true);
        armsBookIcon.SetIconType(() => {
            armsBookIcon.GoodsIcon.Initialize((uint)unit.ItemID);
            armsBookIcon.GoodsIcon.SetTipsFace(false);
        });
    }

	public override void OnDestroy()
	{
		base.OnDestroy();
		armsBookIcon.Clear();
		unit = null;
		armsBookIcon = null;
		HaveArmsBooks_go = null;
		Sprite_select_go = null;
	}
}
