/*
 * Represents one pet-gain tier button. Init fills the name, image, cost icon and cost amount from
 * its config. UpdateItem greys out and disables the tier unless pets data reports its gain type
 * open. GianPet checks the player's gold or copper against the cost before dispatching
 * GAIN_CLICK_EVENT with the tier id and a cost type. The outer window sets isLocking while
 * automatic gaining runs, so manual clicks are ignored, and calls GianPet directly to drive those
 * repeats.
 */
using UnityEngine;

public partial class PetGainWindow : UI.ItemBase
{
	private class UIGainItem : UI.ItemBase
	{
		public const string GAIN_CLICK_EVENT = "GAIN_CLICK_EVENT";

		private UISprite spriteImage;

		private UISprite spriteCostIcon;

		private UILabel labelCostNum;

		private UILabel labelName;

		private BoxCollider btnBoxCollider;

		private GameObject objEffect;

		private ParticleSystem psEffect;

		public JSCPetGainCfg data;

		public bool isLocking;

		/// <summary>
		/// Cached by UpdateItem; GianPet and the outer window read this cached value, so it only
		/// changes when UpdateItem runs again.
		/// </summary>
		public bool IsOpening
		{
			get;
			protected set;
		}

		public override void OnAwake(GameObject viewGO)
		{
			base.OnAwake(viewGO);
			spriteImage = mTransform.Find("SpriteImage").GetComponent<UISprite>();
			spriteCostIcon = mTransform.Find("Sprite_cost_icon").GetComponent<UISprite>();
			labelCostNum = mTransform.Find("Label_cost_num").GetComponent<UILabel>();
			labelName = mTransform.Find("Label_name").GetComponent<UILabel>();
			// The collider comes from the same SpriteImage child that receives clicks, so
			// disabling it in UpdateItem blocks clicks on a closed tier.
			btnBoxCollider = mTransform.Find("SpriteImage").GetComponent<BoxCollider>();
			objEffect = mTransform.Find("Effect").gameObject;
			psEffect = mTransform.Find("Effect/ui_bulie/Particle System").GetComponent<ParticleSystem>();
			UIEventListener.Get(spriteImage.gameObject, 0.8f).onClick = OnClickBtn;
		}

		public void Init(JSCPetGainCfg cfg)
		{
			data = cfg;
			spriteImage.spriteName = data.tex_image;
			spriteCostIcon.spriteName = CfgMgr.Instance.GetItemCfg(data.cost_item).largeIcon;
			labelName.text = data.name;
			labelCostNum.text = data.cost_num.ToString();
		}

		public void UpdateItem(int newOpenId)
		{
			IsOpening = ALDAREX.GameDataMgr.petsData.IsOpenGainType((uint)data.id);
			float shade = (IsOpening ? 1f : 0.5f);
			spriteImage.color = new Color(shade, shade, shade);
			btnBoxCollider.enabled = IsOpening;
			// The effect object shows for every open tier except the default-open one; the
			// particle burst replays only on the tier whose id equals newOpenId, and callers pass
			// 0 when nothing newly opened.
			objEffect.SetActive(data.id != ALDAREX.GameDataMgr.petsData.DefaultOpenGainType && IsOpening);
			if (data.id == newOpenId)
			{
				psEffect.Play();
			}
		}

		private void OnClickBtn(GameObject go)
		{
			if (!isLocking)
			{
				GianPet();
			}
		}

		public bool IsCostCopper => data.cost_item == ItemData.COPPERID;

		public bool IsCostGold => data.cost_item == ItemData.GOLD;

		public bool GianPet()
		{
			if (!IsOpening)
			{
				return false;
			}
			// Stays 0 when the cost item is neither gold nor copper, in which case no balance
			// check is made; gold maps to 2 and copper to 1.
			int costType = 0;
			if (IsCostGold)
			{
				if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)data.cost_num))
				{
					return false;
				}
				costType = 2;
			}
			else if (IsCostCopper)
			{
				if (!ALDAREX.GameDataMgr.playerData.IsCopperFulfil((uint)data.cost_num))
				{
					return false;
				}
				costType = 1;
			}
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("GAIN_CLICK_EVENT", (uint)data.id, (uint)costType));
			// A false result for a closed tier or a short balance is what lets the window's
			// ReqGain stop its repeat loop.
			return true;
		}

		public void SetLockState(bool isLock)
		{
			isLocking = isLock;
		}

		public override void OnDestroy()
		{
			// Destroys the item's own GameObject before the base cleanup, since OpenWindow
			// instantiated it per item.
			Object.Destroy(mTransform.gameObject);
			base.OnDestroy();
			spriteImage = null;
			spriteCostIcon = null;
			labelCostNum = null;
			labelName = null;
			btnBoxCollider = null;
			objEffect = null;
			psEffect = null;
		}
	}
}
