/*
 * Runs the system settings panel. OnOpen shows stored graphics quality, sound, music and two
 * feature flags from player data, plus three push-notification states from the SDK manager. Each
 * button updates the visual, applies the change and writes it back. Quality buttons highlight one
 * of three levels, save it and broadcast SET_GAME_QUATILY with the level. Toggle buttons flip the
 * stored flag through a Set method that also saves it. Push buttons pass the result of the SDK
 * call straight to their label.
 */
using UnityEngine;

	public class PlayerSystemSetFaceMdt : UI.MediatorBase<PlayerSystemSetUIPanel>
	{
		/// <summary>
		/// Label colours for the on and off states of every toggle and quality option.
		/// </summary>
		private Color seleteCor = new Color(1f, 1f, 1f);

		private Color unSeleteCor = new Color(0.48627451f, 0.35686275f, 15f / 51f);

		public override PanelVO uiData
		{
			get
			{
				return PanelData.GetPanelVO(PanelID.PlayerSystemSetFace);
			}
		}

		public override void OnInit()
		{
			UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
			UIEventListener.Get(view.Button_low_go).onClick = OnClickQualityLowBtn;
			UIEventListener.Get(view.Button_medium_go).onClick = OnClickQualityMediumBtn;
			UIEventListener.Get(view.Button_high_go).onClick = OnClickQualityHighBtn;
			UIEventListener.Get(view.Button_sound_go).onClick = OnClickSoundBtn;
			UIEventListener.Get(view.Button_music_go).onClick = OnClickMusicBtn;
			UIEventListener.Get(view.Button_Power_go).onClick = OnClickPowerBtn;
			UIEventListener.Get(view.Button_GetPower_go).onClick = OnClickGetPowerBtn;
			UIEventListener.Get(view.Button_Energy_go).onClick = OnClickEnergyBtn;
			UIEventListener.Get(view.Button_XiTongQiangHongBao_go).onClick = OnClickQiangHongBaoBtn;
			UIEventListener.Get(view.Button_GveInvation_go).onClick = OnClickGveInvationBtn;
		}

		private void OnClickPowerBtn(GameObject go)
		{
			// The SDK call's boolean picks the label, using the same mapping as OnOpen: true shows
			// UI string 50094, false shows 50093.
			if (DRARIRO.PluginsSdkMgr.SettingPushState(ALDAREX.GameDataMgr.playerData.ID.ToString(), PushType.Power, false))
			{
				view.Label_Power_txt.text = JSUtil.FormatUIString(50094);
			}
			else
			{
				view.Label_Power_txt.text = JSUtil.FormatUIString(50093);
			}
		}

		private void OnClickGetPowerBtn(GameObject go)
		{
			if (DRARIRO.PluginsSdkMgr.SettingPushState(ALDAREX.GameDataMgr.playerData.ID.ToString(), PushType.Get_power, true))
			{
				view.Label_GetPower_txt.text = JSUtil.FormatUIString(50094);
			}
			else
			{
				view.Label_GetPower_txt.text = JSUtil.FormatUIString(50093);
			}
		}

		private void OnClickEnergyBtn(GameObject go)
		{
			if (DRARIRO.PluginsSdkMgr.SettingPushState(ALDAREX.GameDataMgr.playerData.ID.ToString(), PushType.Energy, false))
			{
				view.Label_Energy_txt.text = JSUtil.FormatUIString(50094);
			}
			else
			{
				view.Label_Energy_txt.text = JSUtil.FormatUIString(50093);
			}
		}

		public override void OnOpen()
		{
			SetGameQuatilyToggle(ALDAREX.GameDataMgr.playerData.gameQuatilly);
			// The sound, music and two feature setters also write the value back, so opening
			// rewrites those stored flags with what they already hold; the quality display only
			// updates visuals.
			SetGameSound(ALDAREX.GameDataMgr.playerData.gameSound);
			SetGameMusic(ALDAREX.GameDataMgr.playerData.gameMusic);
			view.Label_Power_txt.text = ((!DRARIRO.PluginsSdkMgr.GetPushState(ALDAREX.GameDataMgr.playerData.ID.ToString(), PushType.Power)) ? JSUtil.FormatUIString(50093) : JSUtil.FormatUIString(50094));
			view.Label_GetPower_txt.text = ((!DRARIRO.PluginsSdkMgr.GetPushState(ALDAREX.GameDataMgr.playerData.ID.ToString(), PushType.Get_power)) ? JSUtil.FormatUIString(50093) : JSUtil.FormatUIString(50094));
			view.Label_Energy_txt.text = ((!DRARIRO.PluginsSdkMgr.GetPushState(ALDAREX.GameDataMgr.playerData.ID.ToString(), PushType.Energy)) ? JSUtil.FormatUIString(50093) : JSUtil.FormatUIString(50094));
			SetQiangHongBao(ALDAREX.GameDataMgr.playerData.isQiangHongBao);
			SetGveInvation(ALDAREX.GameDataMgr.playerData.isGveInvation);
		}

		/// <summary>
		/// Nothing to release: OnOpen adds no listeners.
		/// </summary>
		public override void OnClose()
		{
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
		}

		private void OnClickCloseBtn(GameObject go)
		{
			ALDAREX.FaceCenter.ClosePlayerSystemSetFace();
		}

		private void OnClickQualityLowBtn(GameObject go)
		{
			// Visual first, then the stored value, then the event carrying the same level for
			// listeners elsewhere.
			SetGameQuatilyToggle(0);
			ALDAREX.GameDataMgr.playerData.WriteSystemSetData(GameSystermType.gameQuatily, 0);
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("SET_GAME_QUATILY", 0));
		}

		private void OnClickQualityMediumBtn(GameObject go)
		{
			SetGameQuatilyToggle(1);
			ALDAREX.GameDataMgr.playerData.WriteSystemSetData(GameSystermType.gameQuatily, 1);
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("SET_GAME_QUATILY", 1));
		}

		private void OnClickQualityHighBtn(GameObject go)
		{
			SetGameQuatilyToggle(2);
			ALDAREX.GameDataMgr.playerData.WriteSystemSetData(GameSystermType.gameQuatily, 2);
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("SET_GAME_QUATILY", 2));
		}

		private void OnClickSoundBtn(GameObject go)
		{
			// Flips the flag read from player data; SetGameSound mutes 2D effects when the new
			// value is false.
			SetGameSound(!ALDAREX.GameDataMgr.playerData.gameSound);
		}

		private void OnClickMusicBtn(GameObject go)
		{
			SetGameMusic(!ALDAREX.GameDataMgr.playerData.gameMusic);
		}

		private void OnClickQiangHongBaoBtn(GameObject go)
		{
			SetQiangHongBao(!ALDAREX.GameDataMgr.playerData.isQiangHongBao);
		}

		private void OnClickGveInvationBtn(GameObject go)
		{
			SetGveInvation(!ALDAREX.GameDataMgr.playerData.isGveInvation);
		}

		/// <summary>
		/// Stores the flag as 1 or 0 after updating the button.
		/// </summary>
		private void SetQiangHongBao(bool state)
		{
			SetFunctionState(view.Button_XiTongQiangHongBao_go.GetComponent<UISprite>(), view.Label_XiTongQiangHongBao_txt, state);
			ALDAREX.GameDataMgr.playerData.WriteSystemSetData(GameSystermType.qiangHongBao, state ? 1 : 0);
		}

		private void SetGameMusic(bool state)
		{
			// Muting is the inverse of the on state: a false state mutes the BGM channel.
			ZMG.SoundMgr.SetMute(!state, SoundTypeID.BGM);
			SetFunctionState(view.Button_music_go.GetComponent<UISprite>(), view.Label_music_txt, state);
			ALDAREX.GameDataMgr.playerData.WriteSystemSetData(GameSystermType.music, state ? 1 : 0);
		}

		private void SetGameSound(bool state)
		{
			ZMG.SoundMgr.SetMute(!state, SoundTypeID.EFFECT_2D);
			SetFunctionState(view.Button_sound_go.GetComponent<UISprite>(), view.Label_sound_txt, state);
			ALDAREX.GameDataMgr.playerData.WriteSystemSetData(GameSystermType.sound, state ? 1 : 0);
		}

		private void SetGveInvation(bool state)
		{
			SetFunctionState(view.Button_GveInvation_go.GetComponent<UISprite>(), view.Label_GveInvation_txt, state);
			ALDAREX.GameDataMgr.playerData.WriteSystemSetData(GameSystermType.gveInvation, state ? 1 : 0);
		}

		/// <summary>
		/// Highlights only the option matching 0 low, 1 medium or 2 high; any other value leaves
		/// all three unhighlighted.
		/// </summary>
		private void SetGameQuatilyToggle(int quatily)
		{
			SetGameQuatilyState(view.Sprite_high_selete_sp, view.Label_high_txt, quatily == 2);
			SetGameQuatilyState(view.Sprite_medium_selete_sp, view.Label_medium_txt, quatily == 1);
			SetGameQuatilyState(view.Sprite_low_selete_sp, view.Label_low_txt, quatily == 0);
		}

		private void SetFunctionState(UISprite bg, UILabel lb, bool isState)
		{
			// The on state uses the selected sprite, UI string 3111 and the white colour; off uses
			// the unselected sprite, string 3112 and the darker colour.
			bg.spriteName = ((!isState) ? "xuanzeanniu_weixuanzhong" : "xuanzeanniu_xuanzhong");
			lb.text = JSUtil.FormatUIString((!isState) ? 3112 : 3111);
			lb.color = ((!isState) ? unSeleteCor : seleteCor);
		}

		private void SetGameQuatilyState(UISprite bg, UILabel lb, bool isState)
		{
			// Same as SetFunctionState but leaves the label text unchanged.
			bg.spriteName = ((!isState) ? "xuanzeanniu_weixuanzhong" : "xuanzeanniu_xuanzhong");
			lb.color = ((!isState) ? unSeleteCor : seleteCor);
		}
	}
