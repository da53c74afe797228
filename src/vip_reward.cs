/*
 * Wraps its own transform as a goods icon; Refresh sets the item id, then the count and tips in
 * the icon callback, and Clear or destroy empties it.
 */
using UnityEngine;
using DRARIRO;
using UI;

public class vip_reward : ItemBase {
	private InstanceIconItem _icon;

	public override void OnAwake(GameObject viewGO) {
		base.OnAwake(viewGO);
		_icon = new InstanceIconItem(mTransform, IconType.Icon_goods);
	}

	public void Refresh(uint id, uint num) {
		_icon.SetIconType(id, (UI_Icon icon) => {
			_icon.GoodsIcon.SetGoodNum(num);
			_icon.GoodsIcon.SetTipsFace(true);
		});
	}

	public void Clear() {
		_icon.Clear();
	}
	
	public override void OnDestroy() {
		_icon.Clear();
		_icon = null;
		base.OnDestroy();
	}
}
