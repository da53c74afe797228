/*
 * Fills a cross-boss gift row. OnAwake finds the child widgets by name and wraps icon_go in a
 * goods InstanceIconItem. ResetGiftItem fills the icon, counts, drop text and box name from a
 * CrossBossGiftInfo and its config. OnDestroy clears the icon item and drops the widget
 * references.
 */
using UnityEngine;
using UI;

public class CrossBossGiftItem : ItemBase
{
	[HideInInspector] public GameObject otherbg_go;
	[HideInInspector] public GameObject icon_go;
	[HideInInspector] public UILabel boxName_txt;
	[HideInInspector] public UILabel gaiLv_txt;
	[HideInInspector] public UILabel myNum_txt;
	[HideInInspector] public UILabel leftNum_txt;
	[HideInInspector] public UILabel allNum_txt;

	private CrossBossData _data;
	private InstanceIconItem iconItem;

	public override void OnAwake (GameObject go)
	{
		base.OnAwake (go);
		otherbg_go = mTransform.Find("otherbg_go").gameObject;
		icon_go = mTransform.Find("icon_go").gameObject;
		boxName_txt = mTransform.Find("boxName_txt").GetComponent<UILabel>();
		gaiLv_txt = mTransform.Find("gaiLv_txt").GetComponent<UILabel>();
		myNum_txt = mTransform.Find("myNum_txt").GetComponent<UILabel>();
		leftNum_txt = mTransform.Find("leftNum_txt").GetComponent<UILabel>();
		allNum_txt = mTransform.Find("allNum_txt").GetComponent<UILabel>();
		_data = ALDAREX.GameDataMgr.crossBossData;
		iconItem = new InstanceIconItem(icon_go,IconType.Icon_goods);
	}

	public override void OnDestroy ()
	{
		base.OnDestroy ();
		iconItem.Clear();
		otherbg_go = null;
		icon_go = null;
		boxName_txt = null;
		gaiLv_txt = null;
		myNum_txt = null;
		leftNum_txt = null;
		allNum_txt = null;
	}

	/// <summary>
	/// A null info leaves the row showing whatever it held before.
	/// </summary>
	public void ResetGiftItem( CrossBossGiftInfo info ) {
		if (info != null) {
			// The callback receives an id and initializes the goods icon with it. It first checks
			// iconItem and GoodsIcon for null, then enables the tips face.
			iconItem.SetIconType (info.cfg.item_id, (int ii)=>{
				if(iconItem != null && iconItem.GoodsIcon != null){
					iconItem.GoodsIcon.Initialize((uint)ii);
					iconItem.GoodsIcon.SetTipsFace(true);

				}
			});
			// An if_limit_num of 0 shows UI string 200376 in both the remaining and total labels.
			// Otherwise the labels show the server's remaining count and the configured server
			// total.
			if (info.cfg.if_limit_num == 0) {
				allNum_txt.text = leftNum_txt.text = JSUtil.FormatUIString (200376);
			}else{
				leftNum_txt.text = info.serverLeftNum.ToString ();
				allNum_txt.text = info.cfg.server_num.ToString ();
			}
			myNum_txt.text = info.myNum.ToString ();
			gaiLv_txt.text = JSUtil.FormatUIString (200146,info.cfg.drop_per_text);
			// A missing propUnit shows the literal text "error" as the box name.
			boxName_txt.text = info.propUnit == null ? "error" : info.propUnit.Name;
		}

	}
}
