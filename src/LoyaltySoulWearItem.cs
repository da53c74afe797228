/*
 * Shows one loyalty soul slot in one of three states: the worn soul's details, an "add" marker for
 * an open empty slot, or a lock for a slot not yet open. OnAwake caches the child widgets by
 * hierarchy path. UpdataView picks the state from the unit and slot index. OnDestroy drops every
 * cached reference.
 */
using UnityEngine;

/// <summary>
/// LoyaltySoulWearItem
/// </summary>
public class LoyaltySoulWearItem : UI.ItemBase
{

	private LoyaltySoulUnit unit;
private UISprite icon;
private UILabel strengthLevel;
private UILabel starLevel;
private UILabel name;
private GameObject main;
private UISprite lockSprite;
private UISprite typeSp;
private UISprite addSp;

	private uint index;

	/// <summary>
	/// Each path must exist in the prefab, because a failed Find returns null and the following
	/// GetComponent or gameObject call throws.
	/// </summary>
	public override void OnAwake( GameObject viewGO )
	{
		base.OnAwake( viewGO );
		main = mTransform.Find("main").gameObject;
		lockSprite = mTransform.Find("lock").GetComponent<UISprite>();
		icon = mTransform.Find("main/Icon").GetComponent<UISprite>();
		strengthLevel = mTransform.Find("main/strengthLevel").GetComponent<UILabel>();
		starLevel = mTransform.Find("main/starLevel").GetComponent<UILabel>();
		name = mTransform.Find("main/nameSp/name").GetComponent<UILabel>();
		typeSp = mTransform.Find("main/typeSp").GetComponent<UISprite>();
		addSp = mTransform.Find("add").GetComponent<UISprite>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		unit = null;
		icon = null;
		strengthLevel = null;
		starLevel = null;
		name = null;
		main = null;
		lockSprite = null;
		typeSp = null;
		addSp = null;
	}

	/// <summary>
	/// A null unit means nothing is worn in this slot, so the open-position count for the currently
	/// selected hero decides between lock and add.
	/// </summary>
	public void UpdataView(LoyaltySoulUnit unit, uint index)
	{
		this.unit = unit;
		this.index = index;
		if (unit == null) {
			main.SetActive(false);
			int openPos = ALDAREX.GameDataMgr.loyaltySoulData.GetOpenPosition(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
			// The index is zero-based and openPos is a count, so slot index is open only while
			// index + 1 <= openPos. For example, with openPos 3, index 2 gives 3 < 3, which is
			// false, so add is shown; index 3 gives 3 < 4, which is true, so the lock is shown.
			if (openPos < index + 1) {
				lockSprite.gameObject.SetActive(true);
				addSp.gameObject.SetActive(false);
			} else {
				addSp.gameObject.SetActive(true);
				lockSprite.gameObject.SetActive(false);
			}
		} else {
			main.SetActive(true);
			addSp.gameObject.SetActive(false);
			lockSprite.gameObject.SetActive(false);
			icon.spriteName = unit.smallIconName;
			typeSp.spriteName = unit.growQualityIconName;
            strengthLevel.text = "Lv" + unit.strengthenLevel;
			// The star level goes through UI string 400229 as a format argument; the strength
			// level is built directly as "Lv" plus the number.
			starLevel.text = JSUtil.FormatUIString(400229, unit.starLevel.ToString());
			name.text = unit.loyaltySoulName;
		}

	}

};
