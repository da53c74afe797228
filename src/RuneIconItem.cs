/*
 * Shows one rune slot on a hero. SetIndex binds the slot to rune config index + 1, and Init then
 * shows it as locked, empty or filled with the rune whose ID is passed, with an upgrade hint and a
 * relation effect. Clicking an unlocked, filled slot opens the rune info face. SetIndex must be
 * called before Init or a click, because both read runeCfg.
 */
using UnityEngine;

public class RuneIconItem : UI.ItemBase {
	private InstanceIconItem icon;
	/// <summary>
	/// 信息对象
	/// </summary>
	private GameObject xinxi;
	/// <summary>
	/// 图标属性type/value
	/// </summary>
	private UILabel shuxing;
	/// <summary>
	/// 可升级，强化的
	/// </summary>
	private GameObject ui_greend01_go;
	/// <summary>
	/// 未达到等级锁
	/// </summary>
	private GameObject suo;
	/// <summary>
	/// 状态特效GO
	/// </summary>
	private GameObject ZhuangTaiTeXiao_go;
	/// <summary>
	/// 明格状态特效
	/// </summary>
	private ParticleSystem ui_mingge_zhuangtai_ps;
	/// <summary>
	/// 明格缘分特效。英雄对应缘分上阵时出现
	/// </summary>
	private ParticleSystem ui_mingge_yuan_ps;

	private int index;
	private JSCRuneCfg runeCfg;

	private RuneUnit runeUnit;


	private JSCItemCfg item;
	private JSCRuneUpgradeCfg runeUp;
	/// <summary>
	/// 波纹TweenPosition
	/// </summary>
	private TweenPosition tp;

	public override void OnAwake (GameObject viewGO)
	{
		base.OnAwake (viewGO);
		this.icon = new InstanceIconItem (mTransform.Find("Icon"),IconType.Icon_equip);

		xinxi 		= this.mTransform.Find ("xinXi").gameObject;
		shuxing 	= this.mTransform.Find ("xinXi/shuXing").GetComponent<UILabel> ();
		ui_greend01_go 	= this.mTransform.Find ("ui_greend01").gameObject;
		suo 		= this.mTransform.Find ("suo").gameObject;
		ZhuangTaiTeXiao_go = this.mTransform.Find ("ZhuangTaiTeXiao").gameObject;
		ui_mingge_zhuangtai_ps = this.mTransform.Find ("ZhuangTaiTeXiao/ui_mingge_zhuangtai").GetComponent<ParticleSystem> ();
		ui_mingge_yuan_ps = this.mTransform.Find ("ZhuangTaiTeXiao/ui_mingge_yuan").GetComponent<ParticleSystem> ();

		UIEventListener.Get (this.mTransform.Find("Icon").gameObject).onClick = fuWenClick;

		tp = ui_greend01_go.GetComponent<TweenPosition> ();
	}

	/// <summary>
	/// Locked slots ignore clicks. Filled slots open the info face with the rune ID and the 1-based
	/// slot number index + 1, and empty unlocked slots do nothing.
	/// </summary>
	private void fuWenClick(GameObject go){
		//升级前置条件
		if (runeCfg.openlevel > ALDAREX.GameDataMgr.playerData.Level) {
			return;
		}

		//升级
		if (runeUnit != null) {
			ALDAREX.FaceCenter.OpenMingGeShuXinFace (runeUnit.runeID, 60001, 60002, index + 1);
		}

	}

	public override void OnDestroy ()
	{
		base.OnDestroy ();
		icon.Clear ();
		icon = null;
		xinxi = null;
		shuxing = null;
		ui_greend01_go = null;
		suo = null;
		ZhuangTaiTeXiao_go = null;
		ui_mingge_zhuangtai_ps = null;
		ui_mingge_yuan_ps = null;
		runeCfg = null;
		tp = null;
	}

	public void SetIndex(int index){
		this.index = index;
		runeCfg = CfgMgr.Instance.GetRuneCfg (index + 1);
	}

	public void Init(string id){

		// An empty ID means no rune. While the player's level is below the config's open level,
		// the slot shows the lock and the open level followed by a UI string; otherwise everything
		// is hidden.
		if (string.IsNullOrEmpty (id)) {
			icon.Clear ();
			ui_greend01_go.SetActive (false);
			if (runeCfg.openlevel <= ALDAREX.GameDataMgr.playerData.Level) {
				
				xinxi.SetActive (false);
				suo.SetActive (false);
				ZhuangTaiTeXiao_go.SetActive (false);
				shuxing.text = "";
			} else {
				xinxi.SetActive (true);
				suo.SetActive (true);
				ZhuangTaiTeXiao_go.SetActive (false);
				shuxing.text = runeCfg.openlevel + JSUtil.FormatUIString (60011);
			}
			runeUnit = null;
		} else {
			xinxi.SetActive (true);
			suo.SetActive (false);
			ZhuangTaiTeXiao_go.SetActive (true);
			ui_mingge_zhuangtai_ps.gameObject.SetActive (true);
			ui_mingge_yuan_ps.gameObject.SetActive (false);
			// An ID missing from runeDic only clears the icon.
			if (ALDAREX.GameDataMgr.mingGeData.runeDic.ContainsKey (id)) {
				runeUnit = ALDAREX.GameDataMgr.mingGeData.runeDic [id];
				item = CfgMgr.Instance.GetItemCfg ((int)runeUnit.itemID);
				JSUtil.SetNameStr (shuxing, item.name +  JSUtil.FormatUIString(7 ,(int)runeUnit.level) , item.level);

				JSCRuneUpgradeCfg thisLevCfg = ALDAREX.GameDataMgr.mingGeData.getRuneUp ((int)runeUnit.itemID, (int)runeUnit.level);
				// The upgrade hint can appear only below maxlevel. The player must hold at least
				// the next level's costItemNum minus runeUnit.value of item 4000010.
				if(runeUnit.level<thisLevCfg.maxlevel){
					
					runeUp = ALDAREX.GameDataMgr.mingGeData.getRuneUp ((int)runeUnit.itemID, (int)runeUnit.level + 1);
					if (ALDAREX.GameDataMgr.propData.IshavePropByNum (4000010u, runeUp.costItemNum - (int)runeUnit.value)) {//可升级
						ui_greend01_go.SetActive (true);
						// The hint bounces between y -95 and -88, just right of the label: a label
						// 100 wide puts it at x 100 * 0.5 + 20 = 70.
						tp.from = new Vector3 (shuxing.width * 0.5f + 20, -95, 0);
						tp.to = new Vector3 (shuxing.width * 0.5f + 20, -88, 0);
					}
				}else{
					ui_greend01_go.SetActive (false);
				}

				icon.SetIconType (() => {
					icon.EquipIcon.MingGeInitialize (runeUnit.itemID);
					icon.EquipIcon.SetLiuGuang (false);
				});

				// The relation effect was switched off above and is turned on only when the item
				// config's relationHeroID contains the selected hero's ID as text.
				if (item.relationHeroID.Contains (ALDAREX.GameDataMgr.heroData.CurSeleteHeroId.ToString())) {
					this.ui_mingge_yuan_ps.gameObject.SetActive (true);
				}
			} else {
				icon.Clear ();
			}

		}
	}

}
