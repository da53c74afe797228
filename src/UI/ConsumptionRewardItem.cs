/*
 * Fills one row of a ranking-reward list from a cross-ranking config entry looked up by id.
 * OnAwake resolves child objects by fixed path names and wraps each of the five reward slots in a
 * goods icon. UpdataRewardItem then picks either the rank badge or the plain description from the
 * row index, and shows one slot for each configured item. OnAwake must run before
 * UpdataRewardItem, which dereferences every cached child; OnDestroy drops all references.
 */
using UnityEngine;

namespace UI
{
	public class ConsumptionRewardItem : ItemBase
	{
		public const string NAME = "UI/ConsumptionRankUI/ConsumptionRewardItem.prefab";
			
		private GameObject Obj_FSTRank_go;
		private UILabel Rank_txt;
		private UISprite FristRank_sp;
		private UILabel Ordinary_txt;
		private UILabel Fraction_txt;
		private GameObject RewardIcon01_go;
		private GameObject RewardIcon02_go;
		private GameObject RewardIcon03_go;
		private GameObject RewardIcon04_go;
		private GameObject RewardIcon05_go;
		private InstanceIconItem iconProp01;
		private InstanceIconItem iconProp02;
		private InstanceIconItem iconProp03;
		private InstanceIconItem iconProp04;
		private InstanceIconItem iconProp05;

		private JSCActivityCrossRankingCfg cfg;

		public override void OnAwake(GameObject viewGO)
		{
			base.OnAwake(viewGO);
			// Paths are relative to the prefab root. If a child is missing, Find returns null and
			// the member access that follows throws, so renaming a child in the prefab requires
			// changing the matching string here.
			Obj_FSTRank_go = mTransform.Find("Obj_FSTRank_go").gameObject;
			Rank_txt = mTransform.Find("Obj_FSTRank_go/Rank_txt").GetComponent<UILabel>();
			FristRank_sp = mTransform.Find("Obj_FSTRank_go/FristRank_sp").GetComponent<UISprite>();
			Ordinary_txt = mTransform.Find("Ordinary_txt").GetComponent<UILabel>();
			Fraction_txt = mTransform.Find("Fraction_txt").GetComponent<UILabel>();
			RewardIcon01_go = mTransform.Find("RewardIcon01_go").gameObject;
			RewardIcon02_go = mTransform.Find("RewardIcon02_go").gameObject;
			RewardIcon03_go = mTransform.Find("RewardIcon03_go").gameObject;
			RewardIcon04_go = mTransform.Find("RewardIcon04_go").gameObject;
			RewardIcon05_go = mTransform.Find("RewardIcon05_go").gameObject;

			// Each wrapper binds to its slot object once here; UpdataRewardItem only reconfigures
			// it.
			iconProp01 = new InstanceIconItem(RewardIcon01_go, IconType.Icon_goods);
			iconProp02 = new InstanceIconItem(RewardIcon02_go, IconType.Icon_goods);
			iconProp03 = new InstanceIconItem(RewardIcon03_go, IconType.Icon_goods);
			iconProp04 = new InstanceIconItem(RewardIcon04_go, IconType.Icon_goods);
			iconProp05 = new InstanceIconItem(RewardIcon05_go, IconType.Icon_goods);
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			Obj_FSTRank_go = null;
			Rank_txt = null;
			FristRank_sp = null;
			Ordinary_txt = null;

			RewardIcon01_go = null;
			RewardIcon02_go = null;
			RewardIcon03_go = null;
			RewardIcon04_go = null;
			RewardIcon05_go = null;

			iconProp01 = null;
			iconProp02 = null;
			iconProp03 = null;
			iconProp04 = null;
			iconProp05 = null;
			Fraction_txt = null;
			cfg = null;
		}

		/// <summary>
		/// index is the row position, not the config id. Positions 0, 1 and 2 show the badge group,
		/// each with its own sprite name; any other value hides the badge group and shows
		/// Ordinary_txt. The looked-up entry is kept in cfg, where the icon callbacks read it.
		/// </summary>
		public void UpdataRewardItem(int id, int index)
		{
			cfg = CfgMgr.Instance.GetActivityCrossRankingCfg(id);
			if (index == 0)
			{
				Obj_FSTRank_go.SetActive(true);
				Ordinary_txt.gameObject.SetActive(false);
				FristRank_sp.spriteName = "diyiming";
			}
			else if (index == 1)
			{
				Obj_FSTRank_go.SetActive(true);
				Ordinary_txt.gameObject.SetActive(false);
				FristRank_sp.spriteName = "dierming";
			}
			else if (index == 2)
			{
				Obj_FSTRank_go.SetActive(true);
				Ordinary_txt.gameObject.SetActive(false);
				FristRank_sp.spriteName = "disanming";
			}
			else
			{
				Obj_FSTRank_go.SetActive(false);
				Ordinary_txt.gameObject.SetActive(true);
			}

			// The description is written even when Ordinary_txt is hidden for the first three
			// rows.
			Ordinary_txt.text = cfg.Des;
			// For a needIntegral of 500 the label reads "（ ≥500 )".
			Fraction_txt.text = "（ ≥" + cfg.needIntegral + " )";
			// A slot is visible only when its item id is positive. A slot with id 0 or less is
			// hidden and its icon is not reinitialized, so it keeps whatever it showed before.
			RewardIcon01_go.SetActive(cfg.itemID1 > 0);
			RewardIcon02_go.SetActive(cfg.itemID2 > 0);
			RewardIcon03_go.SetActive(cfg.itemID3 > 0);
			RewardIcon04_go.SetActive(cfg.itemID4 > 0);
			RewardIcon05_go.SetActive(cfg.itemID5 > 0);

			if (cfg.itemID1 > 0)
			{
				// The callback reads the cfg field when it runs, not a value captured at this
				// point, so it uses whichever entry was loaded last. Counts are cast to uint
				// before NumToString formats them, and the icon size is fixed at 48.
				iconProp01.SetIconType(()=> {
					iconProp01.GoodsIcon.Initialize((uint)cfg.itemID1);
					iconProp01.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum1));
					iconProp01.GoodsIcon.SetGoodSize(48);
					iconProp01.GoodsIcon.SetTipsFace();
				});
			}

			if (cfg.itemID2 > 0)
			{
				iconProp02.SetIconType(() => {
					iconProp02.GoodsIcon.Initialize((uint)cfg.itemID2);
					iconProp02.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum2));
					iconProp02.GoodsIcon.SetGoodSize(48);
					iconProp02.GoodsIcon.SetTipsFace();
				});
			}

			if (cfg.itemID3 > 0)
			{
				iconProp03.SetIconType(() => {
					iconProp03.GoodsIcon.Initialize((uint)cfg.itemID3);
					iconProp03.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum3));
					iconProp03.GoodsIcon.SetGoodSize(48);
					iconProp03.GoodsIcon.SetTipsFace();
				});
			}

			if (cfg.itemID4 > 0)
			{
				iconProp04.SetIconType(() => {
					iconProp04.GoodsIcon.Initialize((uint)cfg.itemID4);
					iconProp04.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum4));
					iconProp04.GoodsIcon.SetGoodSize(48);
					iconProp04.GoodsIcon.SetTipsFace();
				});
			}

			if (cfg.itemID5 > 0)
			{
				iconProp05.SetIconType(() => {
					iconProp05.GoodsIcon.Initialize((uint)cfg.itemID5);
					iconProp05.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)cfg.itemNum5));
					iconProp05.GoodsIcon.SetGoodSize(48);
					iconProp05.GoodsIcon.SetTipsFace();
				});
			}
		}
	}
}
