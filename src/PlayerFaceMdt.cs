/*
 * Drives the player profile panel: OnInit binds nine buttons, most of which open or close other
 * panels, and OnOpen fills the labels from player, VIP and login data. While open it listens for
 * the name-change and icon-change success events and refreshes the whole panel on either. OnClose
 * removes the same two listeners that OnOpen adds.
 */
using CEvent;
using UnityEngine;

	public class PlayerFaceMdt : UI.MediatorBase<PlayerFaceView>
	{
		public override PanelVO uiData
		{
			get
			{
				return PanelData.GetPanelVO(PanelID.PlayerFace);
			}
		}

		public override int needPanelNum
		{
			get
			{
				return 1;
			}
		}

		public override void OnInit()
		{
			UIEventListener.Get(view.Button_close_go).onClick = OnClosePanel;
			UIEventListener.Get(view.Button_change_head_go).onClick = OnExchangeHeadIcon;
			UIEventListener.Get(view.Button_setName_go).onClick = OnReviseName;
			UIEventListener.Get(view.Button_lookVip_go).onClick = OnLookVip;
			UIEventListener.Get(view.Button_gameHelper_go).onClick = OnClickGameHelperBtn;
			UIEventListener.Get(view.Button_sysNotice_go).onClick = OnSystermNotice;
			UIEventListener.Get(view.Button_sysSet_go).onClick = OnSystermSet;
			UIEventListener.Get(view.Button_logout_go).onClick = OnLogout;
			UIEventListener.Get(view.Button_suggest_go).onClick = OnSuggest;
		}

		public override void OnOpen()
		{
			ZEventCenter.AddEventListener("EV_CHANGE_ROLE_NAME_OK", UpdatePanel);
			ZEventCenter.AddEventListener("EV_PLAYER_CHANGEICON_OK", UpdatePanel);
			// Refreshes once right away since no event has fired yet; UpdatePanel never reads its
			// argument, so null is fine.
			UpdatePanel(null);
		}

		public override void OnClose()
		{
			ZEventCenter.RemoveEventListener("EV_CHANGE_ROLE_NAME_OK", UpdatePanel);
			ZEventCenter.RemoveEventListener("EV_PLAYER_CHANGEICON_OK", UpdatePanel);
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
		}

		private void UpdatePanel(ZEvent ev)
		{
			// Head icon setup runs in a callback handed to SetIconType, which draws the head or
			// frame and the country and office badge.
			view.Inicon_head_inicon.SetIconType(delegate
			{
				view.Inicon_head_inicon.PlayerIcon.InitHeadOrFrame();
				view.Inicon_head_inicon.PlayerIcon.ShowPlayerOffice(ALDAREX.GameDataMgr.playerData.Country, ALDAREX.GameDataMgr.playerData.Office);
			});
			view.Label_name_txt.text = ALDAREX.GameDataMgr.playerData.Name;
			view.Label_fight_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.playerData.Power);
			view.Label_level_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.playerData.Level);
			// At or above the level cap the bar is full and reads Max. Otherwise 1f * Exp makes
			// the division floating point, so Exp 30 and UpExp 120 fill 0.25 and show 30/120.
			if (ALDAREX.GameDataMgr.playerData.Level >= ALDAREX.GameDataMgr.playerData.MaxLevel)
			{
				view.Sprite_exp_sp.fillAmount = 1f;
				view.Label_exp_txt.text = "Max";
			}
			else
			{
				view.Sprite_exp_sp.fillAmount = 1f * ALDAREX.GameDataMgr.playerData.Exp / ALDAREX.GameDataMgr.playerData.UpExp;
				view.Label_exp_txt.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.playerData.Exp, ALDAREX.GameDataMgr.playerData.UpExp);
			}
			view.Label_vip_txt.text = ALDAREX.GameDataMgr.vipData.GetVipUnit(ALDAREX.GameDataMgr.playerData.VipLevel).cfg.vip_name;
			view.Label_id_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.playerData.ID);
			view.Label_maxlv_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.playerData.MaxLevel);
			view.Label_area_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.loginData.CurrentServerUnit.showname);
			// A player with no union name gets UI string 41 instead of a blank label.
			if (string.IsNullOrEmpty(ALDAREX.GameDataMgr.playerData.UnionName))
			{
				view.Label_gonghui_txt.text = JSUtil.FormatUIString(41);
			}
			else
			{
				view.Label_gonghui_txt.text = ALDAREX.GameDataMgr.playerData.UnionName;
			}
		}

		private void OnLogout(GameObject go)
		{
			// The game-side logout runs only when VersionMgr is disabled or the login did not go
			// through the SDK. The plugin message is sent in every case, and DontRequireReceiver
			// keeps it from raising an error when nothing handles it.
			if (!VersionMgr.enabled || !VersionMgr.Instance.isSdkLogin)
			{
				ALDAREX.Logout();
			}
			DRARIRO.PluginsSdkMgr.Instance.SendMessage("OnLogoutSuccess", "ingame", SendMessageOptions.DontRequireReceiver);
		}

		private void OnSuggest(GameObject go)
		{
			ALDAREX.FaceCenter.OpenGameSuggestFace();
		}

		private void OnClosePanel(GameObject go)
		{
			ALDAREX.FaceCenter.ClosePlayerFace();
		}

		private void OnExchangeHeadIcon(GameObject go)
		{
			ALDAREX.FaceCenter.OpenPlayerChangeHeadIconFace(0);
		}

		private void OnReviseName(GameObject go)
		{
			ALDAREX.FaceCenter.OpenPlayerChangeNameFace();
		}

		private void OnLookVip(GameObject go)
		{
			ALDAREX.FaceCenter.OpenVipFace();
		}

		private void OnClickGameHelperBtn(GameObject go)
		{
			ALDAREX.FaceCenter.OpenGameHelperFace();
		}

		private void OnSystermNotice(GameObject go)
		{
			ALDAREX.FaceCenter.OpenBulletinFace();
		}

		private void OnSystermSet(GameObject go)
		{
			ALDAREX.FaceCenter.OpenPlayerSystemSetFace();
		}
	}
