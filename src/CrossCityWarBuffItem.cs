/*
 * Shows one buff icon with an optional stack count and a tip that appears while the icon is held.
 * A press writes the buff name, tip text and anchor position into shared prop data and opens the
 * tips face; a release closes it. For buffs without a count, the press also registers the item
 * with AllUpdate, so ZUpdate refreshes the tip text and raises EV_PROP_TIPS_UPDATE. Releasing,
 * hiding or destroying the item unregisters it. UpdateItem must set unit before any press.
 */
using CEvent;
using UI;
using UnityEngine;

public class CrossCityWarBuffItem : UI.ItemBase, IZUpdate
{
	private UILabel BuffNum;

	private CrossCityBuffUnit unit;

	private GameObject tipsPosition;

	private UISprite icon_sp;

	private float time;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		BuffNum = mTransform.Find("BuffNum").GetComponent<UILabel>();
		tipsPosition = mTransform.Find("TipsPosition").gameObject;
		icon_sp = mTransform.GetComponent<UISprite>();
		UIEventListener.Get(mTransform.gameObject).onPress = OnBuffTipsClick;
		HideItem();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		BuffNum = null;
		AllUpdate.RemoveUpdate(this);
	}

	private void OnBuffTipsClick(GameObject go, bool state)
	{
		if (state)
		{
			ALDAREX.GameDataMgr.propData.curtipsType = TIPS_TYPE.TP_Info;
			ALDAREX.GameDataMgr.propData.tipsStr = unit.cfg.name;
			ALDAREX.GameDataMgr.propData.tipsInfoStr = unit.GetTips();
			ALDAREX.GameDataMgr.propData.curtipsPos = tipsPosition.transform.position;
			ALDAREX.FaceCenter.OpenPropTipsFace();
			// Only buffs without a count get the timed refresh. The timer is zeroed here, so the
			// first refresh comes about one second after the press.
			if (!unit.isCountType)
			{
				time = 0f;
				AllUpdate.AddUpdate(this);
			}
		}
		else
		{
			AllUpdate.RemoveUpdate(this);
			ALDAREX.FaceCenter.ClosePropTipsFace();
		}
	}

	public void UpdateItem(CrossCityBuffUnit unit)
	{
		this.unit = unit;
		mTransform.gameObject.SetActive(true);
		icon_sp.spriteName = unit.spriteStr;
		// The count is shown only for count-type buffs with a count above zero. Otherwise the
		// label is cleared, so a reused item does not keep the previous unit's number.
		if (unit.isCountType && unit.count > 0)
		{
			BuffNum.text = unit.count.ToString();
		}
		else
		{
			BuffNum.text = "";
		}
	}

	public void HideItem()
	{
		mTransform.gameObject.SetActive(false);
		AllUpdate.RemoveUpdate(this);
	}

	public void ZUpdate()
	{
		time += Time.deltaTime;
		// The tip is refreshed about once a second while the item stays registered.
		if (time > 1f)
		{
			time = 0f;
			ALDAREX.GameDataMgr.propData.tipsInfoStr = unit.GetTips();
			ZEventCenter.DispatchEvent(new ZEvent("EV_PROP_TIPS_UPDATE"));
		}
	}
}
