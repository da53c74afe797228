/*
 * Shows one opponent in the 5v5 list and opens the fight panel for it on click. UpdateItem fills
 * in the name, level, rank, summed power, head icon and result badge from the enemy unit and
 * reactivates the object, which Hide deactivates. The result code winOrLoseSelf drives both the
 * badge and whether a click is accepted. Codes -1, 1 and 2 refuse the click with a message; any
 * other value sets the current enemy and opens the fight panel.
 */
using UnityEngine;
using CEvent;
using ZMG;

namespace UI
{
	public class CrossArena5V5EnemyItem : ItemBase
	{
		public const string PATH = "UI/CrossArena5V5UI/CrossArena5V5EnemyItem.prefab";

		private UISprite Icon_sp;
		private UILabel Name_txt;
		private UISprite Rank_sp;
		private UILabel Lv_txt;
		private UILabel Rank_txt;
		private UILabel Power_txt;
		private UILabel WinOrLose_txt;
		private UISprite WinOrLose_sp;
		public UILabel cch_txt;

		private CrossArena5V5EnemyUnit unit;

		public override void OnAwake(GameObject viewGO)
		{
			base.OnAwake(viewGO);

			Icon_sp = mTransform.Find("Icon_sp").GetComponent<UISprite>();
			Name_txt = mTransform.Find("Name_txt").GetComponent<UILabel>();
			Rank_sp = mTransform.Find ("Rank_sp").GetComponent<UISprite>();
			Lv_txt = mTransform.Find("Lv_txt").GetComponent<UILabel>();
			Power_txt = mTransform.Find("Power_txt").GetComponent<UILabel>();
			Rank_txt = mTransform.Find("Rank_txt").GetComponent<UILabel>();
			WinOrLose_sp = mTransform.Find("WinOrLose_sp").GetComponent<UISprite>();
			WinOrLose_txt = mTransform.Find("WinOrLose_sp/WinOrLose_txt").GetComponent<UILabel>();
			cch_txt = mTransform.Find("cch_txt").GetComponent<UILabel>();
			UIEventListener.Get(Icon_sp.gameObject).onClick = OnHeroClick;
		}

		private void OnHeroClick (GameObject go)
		{
			// unit stays null until the first UpdateItem, so clicks before then do nothing.
			if (unit == null)
				return;

			if (unit.winOrLoseSelf == -1)
			{
				ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)1,0,JSUtil.FormatUIString(43116));
				return;
			}
			else if (unit.winOrLoseSelf == 1 || unit.winOrLoseSelf == 2)
			{
				ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)1,0,JSUtil.FormatUIString(43117));
				return;
			}

			ALDAREX.GameDataMgr.crossArena5V5Data.curEnemy = unit;
			ALDAREX.FaceCenter.OpenCrossArena5V5FightingFace ();
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			Icon_sp = null;
			Name_txt = null;
			Lv_txt = null;
			Power_txt = null;
			Rank_txt = null;
			unit = null;
			WinOrLose_txt = null;
			Rank_sp = null;
			WinOrLose_sp = null;
			cch_txt = null;
		}

		public void UpdateItem(CrossArena5V5EnemyUnit unit)
		{
			this.unit = unit;
			mTransform.gameObject.SetActive (true);

			//头像
			JSCHerosCfg herosCfg = CfgMgr.Instance.GetHerosCfg(unit.fightings[0].heroID);
			Name_txt.text = unit.roleName;
			// Power is the sum over all entries: entries of 3000, 2500 and 1500 show 7000.
			int power = 0;
			for (int i = 0; i < unit.fightings.Length; i++)
			{
				power += unit.fightings[i].power;
			}

			// Falls back to a generic sprite name when the atlas has no sprite for the hero's
			// icon.
			if (Icon_sp.atlas.GetSprite(herosCfg.icon) != null)
			{
				Icon_sp.spriteName = herosCfg.icon;
			}
			else
			{
				Icon_sp.spriteName = "tongyong";
			}
			Power_txt.text = power.ToString ();
			Lv_txt.text = EString.EFormat ("Lv.{0}", unit.lv);
			Rank_txt.text = JSUtil.FormatUIString (43110, JSUtil.GetChinasesNum ((int)unit.rank));

			// Codes -1 and 1 show a white badge and code 2 a black one. Only -1 uses the first
			// rank background. Any other code hides the badge and clears its text.
			if (unit.winOrLoseSelf == -1)
			{
				WinOrLose_txt.text = JSUtil.FormatUIString(43118);
				Rank_sp.spriteName = "BG_paiming1";
				WinOrLose_sp.gameObject.SetActive(true);
				WinOrLose_sp.color = Color.white;
			}

			else if (unit.winOrLoseSelf == 1)
			{
				WinOrLose_txt.text = JSUtil.FormatUIString(43119);
				Rank_sp.spriteName = "BG_paiming2";
				WinOrLose_sp.gameObject.SetActive(true);
				WinOrLose_sp.color = Color.white;
			}

			else if (unit.winOrLoseSelf == 2)
			{
				WinOrLose_txt.text = JSUtil.FormatUIString(43120);
				Rank_sp.spriteName = "BG_paiming2";
				WinOrLose_sp.gameObject.SetActive(true);
				WinOrLose_sp.color = Color.black;
			}

			else
			{
				WinOrLose_txt.text = "";
				Rank_sp.spriteName = "BG_paiming2";
				WinOrLose_sp.gameObject.SetActive(false);
			}

			//区服
			if (ALDAREX.GameDataMgr.crossArena5V5Data.cchDic.ContainsKey (unit.cch))
				cch_txt.text = ALDAREX.GameDataMgr.crossArena5V5Data.cchDic [unit.cch];
			else
				cch_txt.text = "";
		}

		public void Hide()
		{
			mTransform.gameObject.SetActive (false);
		}
	}
}
