/*
 * Shows one milestone reward box in the pet gain window. It compares the gain count for the box's
 * lock_term with its par target and picks the sprite from the box's reward unit count. It shows
 * the lock effect only while that count is zero or less and the target is reached. A click
 * broadcasts ONCLICK_EVENT with the box config for the outer window to handle.
 */
using UnityEngine;

public partial class PetGainWindow : UI.ItemBase
{
	private class UIBoxItem : UI.ItemBase
	{
		public const string ONCLICK_EVENT = "ONCLICK_EVENT";

		private UISprite spriteBox;

		private UILabel labelNum;

		private GameObject effect_lock;

		public JSCPetGainBoxCfg data;

		public override void OnAwake(GameObject viewGO)
		{
			base.OnAwake(viewGO);
			spriteBox = mTransform.Find("obj_offset/Sprite_rewardBox").GetComponent<UISprite>();
			labelNum = mTransform.Find("Label_term").GetComponent<UILabel>();
			effect_lock = mTransform.Find("ui_effect_lock").gameObject;
			UIEventListener.Get(mTransform.gameObject).onClick = OnClickBtn;
		}

		public void Init(JSCPetGainBoxCfg cfg)
		{
			data = cfg;
		}

		public void UpdateItem()
		{
			int gainCount = (int)ALDAREX.GameDataMgr.petsData.GetGainCount((uint)data.lock_term);
			string boxSprite = "";
			RewardBoxUnit rewardBoxUnit = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit((uint)data.box_id);
			// With par 10, a count of 12 gains shows the lock effect and 7 gains hides it; any
			// positive reward unit count hides it regardless of gains.
			if (rewardBoxUnit.count <= 0)
			{
				boxSprite = "dabaoxiang001";
				if (gainCount >= data.par)
				{
					effect_lock.SetActive(true);
				}
				else
				{
					effect_lock.SetActive(false);
				}
			}
			else
			{
				boxSprite = "dabaoxiang001kai";
				effect_lock.SetActive(false);
			}
			spriteBox.spriteName = boxSprite;
			// Reads as gains over target, e.g. 7/10; the gain count is not capped at par.
			labelNum.text = EString.EFormat("{0}/{1}", gainCount, data.par);
		}

		private void OnClickBtn(GameObject go)
		{
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("ONCLICK_EVENT", data));
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			spriteBox = null;
			labelNum = null;
			effect_lock = null;
		}
	}
}
