/*
 * Shows a boss or faction-boss fight result: level, exp bar, gained exp, damage dealt and the lead
 * hero's model playing its win animation. SetData(params) stores whether to request the finish
 * check and the fight type. OnOpen binds the avatar display, re-registers "FightWinData" and sends
 * the request at most once. When the event arrives, SetData(ZEvent) unhooks itself and runs
 * UpdatePanel, which starts the model load; LoadModelFinish then shows and poses the model.
 */
using ZMG;
namespace UI
{
	public class BossFinishFaceMdt : MediatorBase<BossFinishUIPanel>
	{
		private bool IsReqCheckFinish;
		private int type;

		public override PanelVO uiData
		{
			get
			{
				return PanelData.GetPanelVO(PanelID.BossFinishFace);
			}
		}

		/// <summary>
		/// The event overload removes its own listener, so UpdatePanel runs once for each
		/// registration.
		/// </summary>
		public void SetData(CEvent.ZEvent zv)
		{
			CEvent.ZEventCenter.RemoveEventListener("FightWinData", this.SetData);
			this.UpdatePanel();
		}

		/// <summary>
		/// datas[0] is unboxed as a bool and datas[1] as an int. Each is read only when present; a
		/// missing one keeps its earlier value.
		/// </summary>
		public override void SetData(params object[] datas)
		{
			if (datas != null && datas.Length > 0)
			{
				this.IsReqCheckFinish = (bool)datas[0];
			}

			if (datas != null && datas.Length > 1)
			{
				this.type = (int)datas[1];
			}
		}

		public override void OnInit()
		{
			JSUtil.SetAnchor(view.mTransform.Find("TextureBG").GetComponent<UITexture>(), 281, -581, -2, 2, go, 2);
			JSUtil.SetAnchor(view.mTransform.Find("background").GetComponent<UITexture>(), 540, -540, -2, 2, go, 2);
			UIEventListener.Get(view.Button_Statistics_sp.gameObject).onClick = this.OnHurtRecordClick;
			UIEventListener.Get(view.Button_Rest_sp.gameObject).onClick = this.OnBtnRest;
			UIEventListener.Get(view.Button_back_sp.gameObject).onClick = this.OnBtnBack;
			CEvent.ZEventCenter.AddEventListener("FightWinData", this.SetData);
			// The model stays hidden until LoadModelFinish turns it on.
			view.Texture_hero_fbx.gameObject.SetActive(false);
		}

		public override void OnOpen()
		{
			view.Texture_hero_fbx.Bind(UIModelDisplayType.Avatar);
			// Removing before adding replaces the registration made in OnInit instead of adding a
			// second one.
			CEvent.ZEventCenter.RemoveEventListener("FightWinData", this.SetData);
			CEvent.ZEventCenter.AddEventListener("FightWinData", this.SetData);
			if (this.IsReqCheckFinish)
			{
				// The flag is cleared before the request, so a later open won't ask again unless
				// SetData sets it.
				this.IsReqCheckFinish = false;
				GameMgr.instance.ReqCheckFinish();
			}
		}

		public override void OnClose()
		{
			view.Texture_hero_fbx.UnBind();
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			CEvent.ZEventCenter.RemoveEventListener("FightWinData", this.SetData);
		}

		private void UpdatePanel()
		{
			view.Label_level_txt.text = JSUtil.FormatUIString(3601, ALDAREX.GameDataMgr.playerData.Level);
			// Multiplying by 1f makes the division floating point: Exp 50 with UpExp 200 gives a
			// fill of 0.25.
			view.Sprite_exp_sp.fillAmount = 1f * ALDAREX.GameDataMgr.playerData.Exp /
				ALDAREX.GameDataMgr.playerData.UpExp;
			view.Label_add_exp_txt.text = JSUtil.FormatUIString(3602, ALDAREX.LevelMgr.resFinishData.roleExp);

			// Types other than Boss and shili leave the damage labels unchanged.
			if (type == (int)FunctionFightType.FFT_Boss)
			{
				view.Label_hurt_txt.text = EString.EFormat("{0}", NpcMgr.instance._BossConsumeHp);
				BossUnit boss = ALDAREX.GameDataMgr.bossData.GetBossUnit();
				view.Label_preHurt_txt.text = EString.EFormat("({0})", JSUtil.GetPercent((1f * NpcMgr.instance._BossConsumeHp) / boss.maxHp, 2));
			}
			else if (type == (int)FunctionFightType.FFT_shili)
			{
				view.Label_hurt_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.haremData.LongToString(ALDAREX.GameDataMgr.shiliFubenData._curBoss.causeHurt));
				// Gives a percentage rounded to two places: 1234 of 5000 gives 24.68.
				var percent = (ALDAREX.GameDataMgr.shiliFubenData._curBoss.causeHurt / (float)ALDAREX.GameDataMgr.shiliFubenData._curBoss.bossMaxHp) * 100;
				view.Label_preHurt_txt.text = EString.EFormat("({0}%)", JSUtil.MathRound(percent, 2));
			}

			// Loads the model of Fighting[0]; LoadModelFinish applies the shader, transform and
			// win animation.
			UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.Avatar, ALDAREX.GameDataMgr.playerData.Fighting[0].heroID, LoadModelFinish);
		}

		private void LoadModelFinish()
		{
			view.Texture_hero_fbx.gameObject.SetActive(true);
			HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)(ALDAREX.GameDataMgr.playerData.Fighting[0].heroID));
			UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.Avatar, (int)hero.id);
			UIModelDisplayMgr.Instance.SetTransform(hero.OffsetPos, hero.OffsetRot, UIModelDisplayType.Avatar, (int)hero.id, 1);
			UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.Avatar, (int)hero.id, AnimationRunner.AniType.WIN);
		}

		/// <summary>
		/// 原地休整
		/// </summary>
		private void OnBtnRest(UnityEngine.GameObject go)
		{
			// If the boss is still alive, rest re-enters the current map with that boss. If it is
			// dead, a message floats and the panel stays. Every non-Boss type goes through the
			// shili branch and passes the shili boss id as a string.
			if (type == (int)FunctionFightType.FFT_Boss)
			{
				if (!NpcMgr.instance.bossIsKilled())
				{
					ALDAREX.LevelMgr.EnterCheckPoint(ALDAREX.GameDataMgr.levelData.curMapID, ALDAREX.GameDataMgr.bossData.CurSeleteBossId);
					return;
				}
				FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_MSG, 0, JSUtil.FormatUIString(40318));
			}
			else
			{
				if (!NpcMgr.instance.shiliBossIsKilled())
				{
					ALDAREX.LevelMgr.EnterCheckPoint(ALDAREX.GameDataMgr.levelData.curMapID, ALDAREX.GameDataMgr.shiliFubenData._curBoss.bossID.ToString());
					return;
				}

				FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_MSG, 0, JSUtil.FormatUIString(40318));
			}
		}

		/// <summary>
		/// 退出
		/// </summary>
		private void OnBtnBack(UnityEngine.GameObject go)
		{
			ALDAREX.GameDataMgr.levelData.ExitCheckPoint();
			// Resetting causeHurt after leaving makes the next shili result start from zero
			// damage.
			ALDAREX.GameDataMgr.shiliFubenData._curBoss.causeHurt = 0;
		}

		private void OnHurtRecordClick(UnityEngine.GameObject go)
		{
			ALDAREX.FaceCenter.OpenHurtRecordFace();
		}
	}
}
