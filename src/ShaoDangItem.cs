/*
 * Renders one sweep result row from a Response14051.SweepInfo. UpdateItem shows one of two
 * layouts: for type 0, a layer label plus the first two entries' icons and counts; otherwise up to
 * five goods icons, with unused slots hidden. OnAwake resolves every widget by path once, and
 * OnDestroy destroys the row's GameObject and releases the icons.
 */
using UnityEngine;

public class ShaoDangItem : UI.ItemBase
{
	public const string NAME = "UI/ProvingGroundsUI/ShaoDangItem.prefab";

	private GameObject a_go;
	private GameObject b_go;
	private UILabel Label_gold_txt;
	private UILabel Label_exp_txt;
	private UILabel time_txt;
	private UISprite exp_sp;
	private UISprite qianbi_sp;
	private GameObject data;
	
	[SerializeField]
	private InstanceIconItem[] InsIcons;
	public override void OnAwake (GameObject viewGO)
	{
		base.OnAwake (viewGO);
		data = mTransform.Find ("data").gameObject;

		a_go = mTransform.Find ("data/a_go").gameObject;
		b_go = mTransform.Find ("data/b_go").gameObject;
		
		Label_gold_txt = mTransform.Find ("data/a_go/qianbi/Label_gold_txt").GetComponent<UILabel> ();
		Label_exp_txt = mTransform.Find ("data/a_go/exp/Label_exp_txt").GetComponent<UILabel> ();
		qianbi_sp = mTransform.Find ("data/a_go/qianbi").GetComponent<UISprite> ();
		exp_sp = mTransform.Find ("data/a_go/exp").GetComponent<UISprite> ();
		time_txt = mTransform.Find ("data/a_go/time_txt").GetComponent<UILabel> ();

		// Fixed at five slots, so a list longer than five shows only its first five entries.
		InsIcons = new InstanceIconItem[5];
		InsIcons [0] = new InstanceIconItem(mTransform.Find ("data/b_go/icon1"), IconType.Icon_goods );
		InsIcons [1] = new InstanceIconItem(mTransform.Find ("data/b_go/icon2"), IconType.Icon_goods );
		InsIcons [2] = new InstanceIconItem(mTransform.Find ("data/b_go/icon3"), IconType.Icon_goods );
		InsIcons [3] = new InstanceIconItem(mTransform.Find ("data/b_go/icon4"), IconType.Icon_goods );
		InsIcons [4] = new InstanceIconItem(mTransform.Find ("data/b_go/icon5"), IconType.Icon_goods );
	}

	public override void OnDestroy ()
	{
		Object.Destroy (mTransform.gameObject);
		base.OnDestroy ();

		for (int i = 0; i < InsIcons.Length; i++) {
			if(InsIcons[i] != null)
				InsIcons[i].OnDestroy();
		}

		InsIcons = null;

		a_go = null;
		b_go = null;
		Label_gold_txt = null;
		Label_exp_txt = null;
		time_txt = null;
		exp_sp = null;
		qianbi_sp = null;
		data = null;
	}

	public void HideItem(bool isHide)
	{
	}

	public void UpdateItem(Response14051.SweepInfo datas)
	{
		// The begin and end sample calls bracket the whole update and must stay paired.
		JSUtil.JSBeginSample ("SetData-----");
		HideItem (true);
		Response14051.SweepInfo info = datas;
		if (info.type == 0) {
			a_go.SetActive(true);
			b_go.SetActive(false);

			time_txt.text = JSUtil.FormatUIString(50174, info.layer);
			if(info.itemList != null)
			{
				if(info.itemList.Length > 0)
				{
					// Entry 0 fills the exp widgets and entry 1 the coin widgets; with a one-entry
					// list the coin widgets keep their previous values.
					JSCItemCfg item = CfgMgr.Instance.GetItemCfg((int)info.itemList[0].itemID);
					exp_sp.spriteName = item.largeIcon;
					Label_exp_txt.text = info.itemList[0].itemNum.ToString();
				}
				
				if(info.itemList.Length > 1)
				{
					JSCItemCfg item = CfgMgr.Instance.GetItemCfg((int)info.itemList[1].itemID);
					qianbi_sp.spriteName = item.largeIcon;
					Label_gold_txt.text = info.itemList[1].itemNum.ToString();
				}
			}
		
		} else {
			a_go.SetActive(false);
			b_go.SetActive(true);

			for (int i = 0; i < InsIcons.Length; i++) {
				// A null list leaves every icon slot as it was.
				if(info.itemList != null )
				{
					if(i < info.itemList.Length)
					{
						InsIcons[i].mTransform.gameObject.SetActive(true);
						// The slot index is passed in as ii and used inside the callback instead
						// of the loop variable i, so each callback reads its own slot even if it
						// runs later.
						InsIcons[i].SetIconType(i, delegate(int ii) {
							InsIcons[ii].GoodsIcon.Initialize( info.itemList[ii].itemID  );
							InsIcons[ii].GoodsIcon.SetGoodNum( info.itemList[ii].itemNum );
							InsIcons[ii].GoodsIcon.SetTipsFace(true);
						} );
					}else{
						InsIcons[i].mTransform.gameObject.SetActive(false);
					}
				}
			}
		}
		JSUtil.JSEndSample ();

	}
}
