/*
 * A list item that shows an item config as an icon with a quality frame and a notify badge.
 * Clicking it passes the config and this item's GameObject to robFaceMdt.RefreshRobItems. OnAwake
 * has to run before InitData, because it looks up both sprites and asks NotifyMgr for the badge.
 * The badge arrives later through CallBackNotify, so whichever of CallBackNotify and InitData runs
 * last sets the badge's visibility from robData.CanItemHeCheng.
 */
using UnityEngine;

public class RobBaoWuItem : UI.ItemBase
{
	public const string NAME = "UI/RobUI/RobBaowuItem.prefab";

	[SerializeField]
	private UISprite itemIcon;

	[SerializeField]
	private UISprite itemPinziIcon;

	private NotifyItem notifyItem;

	public JSCItemCfg itemCfg;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// The icon is the sprite on the root object, and the quality frame is the sprite on the
		// child "bg".
		itemIcon = mTransform.gameObject.GetComponent<UISprite>();
		itemPinziIcon = mTransform.Find("bg").GetComponent<UISprite>();
		UIEventListener.Get(mTransform.gameObject).onClick = OnBtn_RobBaoWu;
		// The badge sits two depth steps above the frame so it draws in front of it.
		ALDAREX.NotifyMgr.CreatNotify(mTransform.gameObject, new Vector3(64.32f, 69f, 0f), itemPinziIcon.depth + 2, CallBackNotify);
	}

	public override void OnDestroy()
	{
		if (mTransform != null)
		{
			Object.Destroy(mTransform.gameObject);
		}
		base.OnDestroy();
		itemIcon = null;
		itemPinziIcon = null;
		if (notifyItem != null)
		{
			notifyItem.Clear();
			notifyItem = null;
		}
	}

	private bool NotifyTip_HeCheng(CEvent.ZEvent e)
	{
		// Before InitData sets a config, the badge stays hidden.
		if (itemCfg == null)
		{
			return false;
		}
		return ALDAREX.GameDataMgr.robData.CanItemHeCheng(itemCfg);
	}

	private void OnBtn_RobBaoWu(GameObject obj)
	{
		ALDAREX.FaceCenter.robFaceMdt.RefreshRobItems(itemCfg, mTransform.gameObject);
	}

	public void InitData(JSCItemCfg itemCfg)
	{
		this.itemCfg = itemCfg;
		itemIcon.spriteName = itemCfg.icon;
		// The config's level is cast to PROP_QUATILY to pick the frame sprite.
		itemPinziIcon.spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily((PROP_QUATILY)itemCfg.level);
		// If the badge does not exist yet, CallBackNotify applies the same state when it arrives.
		if (notifyItem != null)
		{
			notifyItem.SetShowState(NotifyTip_HeCheng(null));
		}
	}

	private void CallBackNotify(NotifyItem notify)
	{
		notifyItem = notify;
		notifyItem.SetShowState(NotifyTip_HeCheng(null));
	}
}
