/*
 * Represents one rune cell in a bag list. OnAwake finds the level label, icon and relation sprite
 * under the prefab, and Init binds a RuneUnit to them. Clicking the icon opens the rune info face.
 * iconClear blanks the cell so it can be shown without an item.
 */
using UnityEngine;

public class MingGeItem : UI.ItemBase {
	public const string NAME = "UI/MingGe/MingGeItem.prefab";
	private UILabel dengji;
	private InstanceIconItem _insIcon;
	private UISprite yuanFeng_sp;

	private RuneUnit unit;

	public override void OnAwake (GameObject viewGO)
	{
		base.OnAwake (viewGO);
		dengji = mTransform.Find ("dengJi").GetComponent<UILabel> ();
		_insIcon = new InstanceIconItem (mTransform.Find ("Icon"), IconType.Icon_equip);
		yuanFeng_sp = mTransform.Find ("yuanFen_sp").GetComponent<UISprite> ();
		UIEventListener.Get (_insIcon.mTransform.gameObject).onClick = beiBaoClick;
	}
	public override void OnDestroy ()
	{
		// The view object is destroyed before the base cleanup, and then the icon wrapper is
		// cleared.
		GameObject.Destroy (this.mTransform.gameObject);

		base.OnDestroy ();
		dengji = null;
		_insIcon.Clear ();
		_insIcon = null;
		yuanFeng_sp = null;
	}

	public void Init(RuneUnit item){
		unit = item;
		_insIcon.mTransform.gameObject.SetActive (true);
		_insIcon.SetIconType (() => {
			_insIcon.EquipIcon.Initialize (unit.itemID);
			// The icon object is named with the rune ID, and beiBaoClick passes that name on as
			// the rune to show.
			_insIcon.mTransform.gameObject.name = unit.runeID;
		});
		dengji.text = JSUtil.FormatUIString(7, item.level);
		// The relation sprite shows when the rune config's relationHeroID contains the selected
		// hero's ID as text.
		this.yuanFeng_sp.gameObject.SetActive (unit.cfg.relationHeroID.Contains (ALDAREX.GameDataMgr.heroData.CurSeleteHeroId.ToString ()));
	}

	/// <summary>
	/// 背包上的Icon点击
	/// </summary>
	/// <param name="go"></param>
	private void beiBaoClick(GameObject go){
		//显示信息面板
		if (unit.state == 0) {
			// Only units with state 0 react. If no slot is selected yet, the hero's equippable
			// slot is stored first. A positive same-type point is then preferred over the selected
			// slot and uses a different face mode.
			int sameTypePoint = ALDAREX.GameDataMgr.mingGeData.GetRuneSameTypePoint (unit.runeID);
			if (ALDAREX.GameDataMgr.mingGeData.dangQianXuanZhongGe == 0) {
				ALDAREX.GameDataMgr.mingGeData.dangQianXuanZhongGe = (uint)ALDAREX.GameDataMgr.mingGeData.GetHeroCanEquipRunePoint (ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
			}

			if (sameTypePoint > 0) {
				ALDAREX.FaceCenter.OpenMingGeShuXinFace (go.gameObject.name, 60003, 60005, sameTypePoint);
			} else {
				ALDAREX.FaceCenter.OpenMingGeShuXinFace (go.gameObject.name, 60003, 60000, (int)ALDAREX.GameDataMgr.mingGeData.dangQianXuanZhongGe);
			}
		}
	}

	public void iconClear(){
		dengji.text = "";
		this._insIcon.mTransform.gameObject.SetActive (false);
		yuanFeng_sp.gameObject.SetActive (false);
	}
}
