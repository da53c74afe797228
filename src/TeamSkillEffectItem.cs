/*
 * Drives the on-screen effects for a team skill. OnAwake finds the effect nodes, starts async
 * loads of two prefabs named by the currently selected skill's data, and hides the flash, bar,
 * flowing-light and trail-x nodes. SetData turns the flash and bar on and subscribes to
 * TEAM_SKILL_END, whose handler hides them again and unsubscribes; SetHideState separately hides
 * the four glow particles, the point node and the trail branch. TeamSkillMgr.curSelectSkill has to
 * be set before OnAwake runs.
 */
using UnityEngine;
using UI;
using Ixlarel.Asset;
using CEvent;
using ZMG;

public class TeamSkillEffectItem : PanelBase
{

	#region UIConfig
	[HideInInspector]
	public GameObject TeamSKillDown_go; // 组合技左下角显示 
	[HideInInspector]
	public GameObject TeamSKillBarEff_go;
	[HideInInspector]
	public GameObject TeamSkillGuangEff_go;
	[HideInInspector]
	public ParticleSystem ui_hetiji_guang1_ps;
	[HideInInspector]
	public ParticleSystem ui_hetiji_guang2_ps;
	[HideInInspector]
	public ParticleSystem ui_hetiji_guang3_ps;
	[HideInInspector]
	public ParticleSystem ui_hetiji_guang4_ps;
	[HideInInspector]
	public GameObject TeamSkillFlash_go;
	[HideInInspector]
	public GameObject TeamSkilldian_go;
	[HideInInspector]
	public GameObject TeamSkillTuoWei_go;
	[HideInInspector]
	public GameObject TeamSkillTuoWeix_go;
	[HideInInspector]
	public GameObject TeamSkillTuoWeiy_go;
	[HideInInspector]
	public GameObject TeamSkillUp_go;
	[HideInInspector]
	public GameObject TeamSkillEffliuguang_go;
	#endregion

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		TeamSKillDown_go = mTransform.Find("TeamSKillDown_go").gameObject;
		TeamSKillBarEff_go = mTransform.Find("TeamSKillDown_go/TeamSKillBarEff_go").gameObject;
		TeamSkillGuangEff_go = mTransform.Find("TeamSKillDown_go/TeamSkillGuangEff_go").gameObject;
		ui_hetiji_guang1_ps = mTransform.Find("TeamSKillDown_go/TeamSkillGuangEff_go/ui_hetiji_guang1_ps").GetComponent<ParticleSystem>();
		ui_hetiji_guang2_ps = mTransform.Find("TeamSKillDown_go/TeamSkillGuangEff_go/ui_hetiji_guang2_ps").GetComponent<ParticleSystem>();
		ui_hetiji_guang3_ps = mTransform.Find("TeamSKillDown_go/TeamSkillGuangEff_go/ui_hetiji_guang3_ps").GetComponent<ParticleSystem>();
		ui_hetiji_guang4_ps = mTransform.Find("TeamSKillDown_go/TeamSkillGuangEff_go/ui_hetiji_guang4_ps").GetComponent<ParticleSystem>();
		TeamSkillFlash_go = mTransform.Find("TeamSKillDown_go/TeamSkillFlash_go").gameObject;
		TeamSkilldian_go = mTransform.Find("TeamSKillDown_go/TeamSkilldian_go").gameObject;
		TeamSkillTuoWei_go = mTransform.Find("TeamSKillDown_go/TeamSkillTuoWei_go").gameObject;
		TeamSkillTuoWeix_go = mTransform.Find("TeamSKillDown_go/TeamSkillTuoWei_go/TeamSkillTuoWeix_go").gameObject;
		TeamSkillTuoWeiy_go = mTransform.Find("TeamSKillDown_go/TeamSkillTuoWei_go/TeamSkillTuoWeix_go/TeamSkillTuoWeiy_go").gameObject;
		TeamSkillUp_go = mTransform.Find("TeamSkillUp_go").gameObject;
		TeamSkillEffliuguang_go = mTransform.Find("TeamSkillUp_go/TeamSkillEffliuguang_go").gameObject;

		// The prefab name is the flashicon field plus ".prefab"; the instance goes under
		// TeamSkillFlash_go, which is hidden below, so it stays invisible until SetData.
		AssetMgr.LoadAssetAsync(EString.EFormat("{0}.prefab", TeamSkillMgr.curSelectSkill.mpJson.flashicon), new OnLoadAsset(ao =>
		{
			GameObject go = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
			GameObject_Hierarchy.ChangeParent(go, TeamSkillFlash_go, true);
		}));

		// Same pattern with btnres, parented under TeamSkilldian_go, which is left active here.
		AssetMgr.LoadAssetAsync(EString.EFormat("{0}.prefab", TeamSkillMgr.curSelectSkill.mpJson.btnres), new OnLoadAsset(ao =>
		{
			GameObject go = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
			GameObject_Hierarchy.ChangeParent(go, TeamSkilldian_go, true);
		}));

		// These deactivations run right after the loads are started; the nodes stay hidden until
		// SetData.
		TeamSkillTuoWeix_go.SetActive(false);
		TeamSkillEffliuguang_go.SetActive(false);
		TeamSkillFlash_go.SetActive(false);
		TeamSKillBarEff_go.SetActive(false);
	}

	public void SetData()
	{
		TeamSkillFlash_go.SetActive(true);
		TeamSKillBarEff_go.SetActive(true);
		// Each call subscribes again; OnTeamSkillEnd removes the listener once the team skill
		// ends.
		ZEventCenter.AddEventListener("TEAM_SKILL_END", new EventFunc<ZEvent>(OnTeamSkillEnd));
	}

	public void SetHideState()
    {
		// Hides only the glow, point and trail nodes; the flash and bar nodes are handled by
		// SetData and OnTeamSkillEnd.
		ui_hetiji_guang1_ps.gameObject.SetActive(false);
		ui_hetiji_guang2_ps.gameObject.SetActive(false);
		ui_hetiji_guang3_ps.gameObject.SetActive(false);
		ui_hetiji_guang4_ps.gameObject.SetActive(false);
		TeamSkilldian_go.SetActive(false);
		TeamSkillTuoWeix_go.SetActive(false);
	}

	public void OnTeamSkillEnd(ZEvent e)
	{
		// Undoes SetData's activation and also hides the flowing-light node.
		TeamSkillFlash_go.SetActive(false);
		TeamSKillBarEff_go.SetActive(false);
		TeamSkillEffliuguang_go.SetActive(false);
		TeamSkillEffliuguang_go.SetActive(false);
		ZEventCenter.RemoveEventListener("TEAM_SKILL_END", new EventFunc<ZEvent>(OnTeamSkillEnd));
	}

	public override void OnDestroy()
	{
		base.OnDestroy();

		#region UIConfig
		TeamSKillDown_go = null;
		TeamSKillBarEff_go = null;
		TeamSkillGuangEff_go = null;
		ui_hetiji_guang1_ps = null;
		ui_hetiji_guang2_ps = null;
		ui_hetiji_guang3_ps = null;
		ui_hetiji_guang4_ps = null;
		TeamSkillFlash_go = null;
		TeamSkilldian_go = null;
		TeamSkillTuoWei_go = null;
		TeamSkillTuoWeix_go = null;
		TeamSkillTuoWeiy_go = null;
		TeamSkillUp_go = null;
		TeamSkillEffliuguang_go = null;
		#endregion

		// Removes the listener for the case where the panel is destroyed before TEAM_SKILL_END
		// arrives.
		ZEventCenter.RemoveEventListener("TEAM_SKILL_END", new EventFunc<ZEvent>(OnTeamSkillEnd));
	}
}
