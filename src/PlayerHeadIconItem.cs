/*
 * Shows one selectable avatar or frame entry: Init styles the sprites from a PlayerHeadUnit, and
 * clicking the head stores that unit as the current selection and broadcasts an event. Units with
 * an effect register with AllUpdate so ZUpdate can step a sprite animation. isupdate tracks that
 * registration so OnDestroy unregisters only when needed.
 */
using UnityEngine;

	public class PlayerHeadIconItem : UI.ItemBase, IZUpdate
	{
		public const string NAME = "UI/GuideUI/PlayerHeadIconItem.prefab";

		private UISprite select;

		private UISprite head;

		private UISprite frame;

		private UISprite effect;

		private UISprite headback;

		private UISprite lockk;

		private PlayerHeadUnit unit;

		private UISprite use;

		private bool isCanUse;

		private UISprite[] widgets;

		private int[] depths;

		private bool isupdate = false;

		private float timer = 0f;

		/// <summary>
		/// Animation frame counter, separate from the loop variables named i in OnAwake and
		/// LockIcon, which shadow it.
		/// </summary>
		private int i = 0;

		public override void OnAwake(GameObject viewGO)
		{
			base.OnAwake(viewGO);
			widgets = mTransform.GetComponentsInChildren<UISprite>(true);
			head = mTransform.Find("head").GetComponent<UISprite>();
			use = mTransform.Find("use").GetComponent<UISprite>();
			frame = mTransform.Find("frame").GetComponent<UISprite>();
			lockk = mTransform.Find("lock").GetComponent<UISprite>();
			headback = mTransform.Find("back").GetComponent<UISprite>();
			effect = mTransform.Find("effect").GetComponent<UISprite>();
			select = mTransform.Find("sel").GetComponent<UISprite>();
			// Remembers each child sprite's starting depth, indexed like widgets.
			if (widgets != null && widgets.Length != 0)
			{
				depths = new int[widgets.Length];
				for (int i = 0; i < widgets.Length; i++)
				{
					depths[i] = widgets[i].depth;
				}
			}
			UIEventListener.Get(head.gameObject).onClick = OnIconClick;
		}

		private void OnIconClick(GameObject go)
		{
			ALDAREX.GameDataMgr.playerheadData.curHeadUnit = unit;
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_PLAYER_CHANGEHEADTEXT_OK"));
		}

		public override void OnDestroy()
		{
			Object.Destroy(mTransform.gameObject);
			base.OnDestroy();
			unit = null;
			if (isupdate)
			{
				AllUpdate.RemoveUpdate(this);
				isupdate = false;
			}
		}

		public void RemoveCurUpdata()
		{
			AllUpdate.RemoveUpdate(this);
		}

		public void Init(PlayerHeadUnit unit)
		{
			this.unit = unit;
			AllUpdate.AddUpdate(this);
			isupdate = true;
			// State 2 clears isCanUse; state 1 shows the use marker.
			isCanUse = unit.state != 2;
			head.gameObject.SetActive(!string.IsNullOrEmpty(unit.icon));
			select.gameObject.SetActive(false);
			use.gameObject.SetActive(false);
			headback.gameObject.SetActive(false);
			if (!string.IsNullOrEmpty(unit.icon))
			{
				use.gameObject.SetActive(unit.state == 1);
				effect.gameObject.SetActive(false);
				lockk.gameObject.SetActive(false);
				frame.gameObject.SetActive(true);
				head.spriteName = unit.icon;
				// Type 1 keeps the default frame and tints every child sprite when isCanUse is
				// false. Other types use the icon name as the frame sprite, keep normal colour and
				// show the lock sprite instead.
				if (unit.atype == 1)
				{
					LockIcon(isCanUse);
					frame.spriteName = "txk_moren000";
				}
				else
				{
					LockIcon(true);
					frame.spriteName = unit.icon;
					lockk.gameObject.SetActive(!isCanUse);
				}
				select.gameObject.SetActive(ALDAREX.GameDataMgr.playerheadData.curHeadUnit.id == unit.id);
			}
			// Registration happens first and is undone here for units without an effect, so only
			// animated entries tick.
			if (unit.eff == null)
			{
				AllUpdate.RemoveUpdate(this);
				isupdate = false;
			}
		}

		public void ZUpdate()
		{
			timer += Time.deltaTime;
			// Advances at most one frame per 0.06 s: type 2 animates the effect sprite and other
			// types the back sprite. Once the shown frame reaches avatarNum the counter resets to
			// 0, and the increment makes the next frame 1.
			if (timer >= 0.06f)
			{
				if (unit.eff != null)
				{
					JSCProfilePictureCfg profilePictureCfg = CfgMgr.Instance.GetProfilePictureCfg(unit.id);
					if (unit.atype == 2)
					{
						effect.gameObject.SetActive(true);
						PlayIconEffect(effect, profilePictureCfg.avatar, i);
					}
					else
					{
						headback.gameObject.SetActive(true);
						PlayIconEffect(headback, profilePictureCfg.avatar, i);
					}
					if (i >= profilePictureCfg.avatarNum)
					{
						i = 0;
					}
					timer = 0f;
					i++;
				}
				else
				{
					effect.gameObject.SetActive(false);
					headback.gameObject.SetActive(false);
				}
			}
		}

		public void PlayIconEffect(UISprite sprite, string name, int index)
		{
			// Zero-pads the frame number to three digits: 7 gives name_007, 42 gives name_042, 123
			// gives name_123.
			if (index <= 9)
			{
				sprite.spriteName = name + "_00" + index;
			}
			else if (index >= 10 && index <= 99)
			{
				sprite.spriteName = name + "_0" + index;
			}
			else
			{
				sprite.spriteName = name + "_" + index;
			}
		}

		public void LockIcon(bool active)
		{
			// Applies to every child sprite: white when active, otherwise the tint colour.
			for (int i = 0; i < widgets.Length; i++)
			{
				widgets[i].color = ((!active) ? new Color(0f, 1f, 1f) : new Color(1f, 1f, 1f));
			}
		}
	}
