/*
 * Shows one equipment slot for a hero. OnAwake caches the icon holder, background and frame
 * sprite, and wraps the holder as a goods icon. UpdataArmsBookEquip picks the frame, then shows or
 * hides the icon for the given book.
 */
using UnityEngine;
using UI;

public class ArmsBookEquipPosItem : ItemBase
{
	private float width = 0;

	private float height = 0;

	private GameObject artsBookIcon;

	private UISprite artBookBG;

	private UISprite addProp;

	public EquipPosEnum equipPos;

	private InstanceIconItem armsBookIcon;

	public ArmsBookUnit unit;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		artsBookIcon = mTransform.Find("ArtsBookIcon").gameObject;
		artBookBG = mTransform.Find("ArtBookBG").gameObject.GetComponent<UISprite>();
		addProp = mTransform.Find("Sprite_AddProp").gameObject.GetComponent<UISprite>();
		armsBookIcon = new InstanceIconItem(artsBookIcon, IconType.Icon_goods);
		UIEventListener.Get(mTransform.gameObject).onClick = OnClickTitle;
	}

	public void UpdataArmsBookEquip(ArmsBookUnit unit, HeroUnit heroUnit)
	{
		// The special01 slot gets the weikaifangkuangjia frame while IntelligenceTip is below 6,
		// for example 5. At 6 or above, or on any other slot, the frame is weixuanzhongkuangjia.
		addProp.spriteName = heroUnit.IntelligenceTip < 6 && equipPos == EquipPosEnum.special01 ? "weikaifangkuangjia" : "weixuanzhongkuangjia";
		// A null unit hides the icon but leaves the unit field holding the previous book.
		if (unit == null)
		{
			armsBookIcon.mTransform.gameObject.SetActive(false);
		}
		else
		{
			// The unit is kept so the icon lambda and other code can read it after this call.
			this.unit = unit;
            armsBookIcon.mTransform.gameObject.SetActive(true);
            armsBookIcon.SetIconType(() => {
                armsBookIcon.GoodsIcon.Initialize((uint)unit.ItemID);
                armsBookIcon.GoodsIcon.SetTipsFace(false);
            });
        }
	}

	private void OnClickTitle(GameObject go)
	{
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		artsBookIcon = null;
		armsBookIcon.Clear();
		armsBookIcon = null;
		artBookBG = null;
		addProp = null;
		unit = null;
	}
}
