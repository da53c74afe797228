/*
 * Toggles automatic skill use from a button, drives a particle, animator and trail effect to
 * match, and saves the choice to the player's system settings. SetShow, called from AutoBtnItem,
 * hides or shows the button; when showing with the saved setting on, it also toggles auto skill
 * through the click handler. OnAwake must run first, since it finds the child nodes and starts the
 * effect off.
 */
using UnityEngine;
using UI;
using CEvent;
using ZMG;

public class AutoSkillBtnItem : PanelBase
{

	#region UIConfig
	[HideInInspector]
	public GameObject AutoSkill_go;// 关卡自动释放技能特效  
	[HideInInspector]
	public ParticleSystem ui_liziSkill_ps;// 飞光子  
	[HideInInspector]
	public TrailRenderer liziSkill_tr;
	[HideInInspector]
	public Animator ui_liziSkill_ani;
	#endregion

	/// <summary>
	/// Last state given to AutoSkillEffRefresh, which RefreshEffect reapplies.
	/// </summary>
	private bool ifShowEff = false;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		AutoSkill_go = mTransform.Find("AutoSkill_go").gameObject;
		ui_liziSkill_ps = mTransform.Find("AutoSkill_go/ui_liziSkill_ps").GetComponent<ParticleSystem>();
		liziSkill_tr = mTransform.Find("AutoSkill_go/ui_liziSkill_ps/liziSkill_tr").GetComponent<TrailRenderer>();
		ui_liziSkill_ani = ui_liziSkill_ps.GetComponent<Animator>();
		UIEventListener.Get(mTransform.gameObject).onClick = OnAutoSkillButtonClick;
		AutoSkillEffRefresh(false);
	}

	public void SetShow(bool ifShowBtn)
	{
		if (ifShowBtn)
		{
			// Clears the trail's points before showing, so no leftover trail from before appears.
			ClearEff();
			if (ALDAREX.GameDataMgr.playerData.isGameAutoSkill)
			{
				mTransform.gameObject.SetActive(true);
				// A null sender means no click sound; this flips isAutoSkill rather than setting
				// it, so it ends up on only if it was off, as AutoBtnItem leaves it after exiting
				// auto mode.
				OnAutoSkillButtonClick(null);
				return;
			}
		}
		mTransform.gameObject.SetActive(ifShowBtn);
	}

	private void OnAutoSkillButtonClick(GameObject go)
	{
		if (go != null)
		{
			SoundMgr.PlaySound(227);
		}
		GameMgr.instance.isAutoSkill = !GameMgr.instance.isAutoSkill;
		AutoSkillEffRefresh(GameMgr.instance.isAutoSkill);

		// Stores the new state as 1 for on and 0 for off under the auto skill setting.
		ALDAREX.GameDataMgr.playerData.WriteSystemSetData(GameSystermType.game_auto_skill, GameMgr.instance.isAutoSkill ? 1 : 0);
	}


	/// <summary>
	/// 重置特效，不重置AB 旋光
	/// </summary>
	public void RefreshEffect()
	{
		AutoSkillEffRefresh(ifShowEff);
	}

	private void AutoSkillEffRefresh(bool isShow)
	{
		ifShowEff = isShow;
		if (isShow)
		{
			ui_liziSkill_ps.Play();
			ui_liziSkill_ani.enabled = true;
			liziSkill_tr.time = Mathf.Abs(liziSkill_tr.time);
		}
		else
		{
			ui_liziSkill_ps.Stop();
			ui_liziSkill_ani.enabled = false;
			// Same sign handling as in AutoBtnItem: the trail time magnitude is preserved and only
			// its sign follows the shown state.
			liziSkill_tr.time = -Mathf.Abs(liziSkill_tr.time);
		}
	}
	public void ClearEff()
	{
		liziSkill_tr.Clear();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();

		#region UIConfig
		AutoSkill_go = null;
		ui_liziSkill_ps = null;
		liziSkill_tr = null;
		ui_liziSkill_ani = null;
		#endregion
	}
}
