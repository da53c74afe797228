/*
 * Toggles the game's auto mode from a button and mirrors that state in a particle, animator and
 * trail effect. OnAwake looks up the child nodes by path, wires the click handler and starts with
 * the effect off; SetData can trigger the same toggle without a click. Each toggle flips auto mode
 * on GameMgr.instance, then shows or hides the linked AutoSkillBtnItem, which has to be handed
 * over through SetSkillBtn first or the skill button is never touched.
 */
using UnityEngine;
using UI;
using CEvent;
using ZMG;
using UnityEngine.SceneManagement;

public class AutoBtnItem :PanelBase
{

	#region UIConfig
	[HideInInspector]
	public UISprite AutoTips_sp;
	[HideInInspector]
	public GameObject UIEffect_go;// 自动挂点  
	[HideInInspector]
	public ParticleSystem ui_lizi_ps;// 飞光子  
	[HideInInspector]
	public TrailRenderer lizi_tr;
	[HideInInspector]
	public Animator ui_lizi_ani;
	#endregion

	/// <summary>
	/// Set through SetSkillBtn; null is allowed and every use checks for it, and OnDestroy destroys
	/// it along with this panel.
	/// </summary>
	private AutoSkillBtnItem autoSkillBtnItem;
	/// <summary>
	/// Last state passed to AutoEffRefresh, so RefreshEffect can reapply it.
	/// </summary>
	public bool ifShowEff = false;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		AutoTips_sp = mTransform.Find("AutoTips_sp").GetComponent<UISprite>();
		UIEffect_go = mTransform.Find("UIEffect_go").gameObject;
		ui_lizi_ps = mTransform.Find("UIEffect_go/ui_lizi_ps").GetComponent<ParticleSystem>();
		lizi_tr = mTransform.Find("UIEffect_go/ui_lizi_ps/lizi_tr").GetComponent<TrailRenderer>();
		ui_lizi_ani = ui_lizi_ps.GetComponent<Animator>();
		UIEventListener.Get(mTransform.gameObject).onClick = OnAutoButtonClick;
		AutoEffRefresh(false);
	}

	public void SetSkillBtn(AutoSkillBtnItem autoSkillBtnItem)
    {
		this.autoSkillBtnItem = autoSkillBtnItem;
	}

	public void SetData(bool ifStartAuto)
	{
		if (ifStartAuto)
        {
			// A null sender marks a code-driven toggle, so no click sound plays; it flips the mode
			// rather than forcing it on.
			OnAutoButtonClick(null);
		}
	}

	private void OnAutoButtonClick(GameObject go)
	{
		if (go != null)
		{
			SoundMgr.PlaySound(227);
		}
		// isAuto is read again after this call, so the effect and skill button follow whatever
		// SetAutoMode actually stored.
		GameMgr.instance.SetAutoMode(!GameMgr.instance.isAuto);
		AutoEffRefresh(GameMgr.instance.isAuto);
		if (!GameMgr.instance.isAuto)
		{
			// Leaving auto mode clears auto skill directly, bypassing the skill button's own
			// toggle, so nothing is written to saved settings here.
			GameMgr.instance.isAutoSkill = false;
			if (autoSkillBtnItem != null)
			{
				autoSkillBtnItem.SetShow(false);
			}
		}
		if (autoSkillBtnItem != null)
		{
			// The skill button is shown only while auto is on and one of the two guide groups is
			// active; when auto is off this hides it again.
			autoSkillBtnItem.SetShow(GameMgr.instance.isAuto && (ALDAREX.GameDataMgr.guideData.IsActivedGuideGroup(999995u) || ALDAREX.GameDataMgr.guideData.IsActivedGuideGroup(9998u)));
		}
	}


	/// <summary>
	/// 重置特效，不重置AB 旋光
	/// </summary>
	public void RefreshEffect()
	{
		AutoEffRefresh(ifShowEff);
	}

	private void AutoEffRefresh(bool isShow)
	{
		ifShowEff = isShow;
		if (isShow)
		{
			ui_lizi_ps.Play();
			ui_lizi_ani.enabled = true;
			// The trail time keeps its magnitude and only its sign follows the state, e.g. 0.5
			// becomes -0.5 when hidden and 0.5 again when shown, however often it toggles.
			lizi_tr.time = Mathf.Abs(lizi_tr.time);
		}
		else
		{
			ui_lizi_ps.Stop();
			ui_lizi_ani.enabled = false;
			lizi_tr.time = -Mathf.Abs(lizi_tr.time);
		}
	}
	public void ClearEff()
	{
		lizi_tr.Clear();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		if (autoSkillBtnItem != null)
        {
			autoSkillBtnItem.OnDestroy();
		}
		autoSkillBtnItem = null;

		#region UIConfig
		AutoTips_sp = null;
		UIEffect_go = null;
		ui_lizi_ps = null;
		lizi_tr = null;
		ui_lizi_ani = null;
		#endregion
	}
}
