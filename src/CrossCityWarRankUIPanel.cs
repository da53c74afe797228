/*
 * Binds a ranking screen's widgets by fixed child paths in OnAwake and clears them in OnDestroy.
 * Two toggles under ToggleGo pair with two tab roots, GuildRank_go and RewardRank_go. Each tab
 * root holds a UIPanel with an MUIWrapContent inside it, and the guild tab also has two labels of
 * its own.
 */
using UnityEngine;
using System.Net.Sockets;
using System.Runtime.InteropServices.ComTypes;


public class CrossCityWarRankUIPanel : UI.PanelBase
{
	[HideInInspector]
	public UIToggle GuildRank_tog;
	[HideInInspector]
	public UIToggle RewardRank_tog;
	[HideInInspector]
	public GameObject GuildRank_go;
	[HideInInspector]
	public UIPanel GuildRank_pn;
	[HideInInspector]
	public MUIWrapContent GuildRank_warp;
	[HideInInspector]
	public UILabel MyRank_txt;
	[HideInInspector]
	public UILabel GuildBoom_txt;
	[HideInInspector]
	public GameObject RewardRank_go;
	[HideInInspector]
	public UIPanel RewardRank_pn;
	[HideInInspector]
	public MUIWrapContent RewardRank_warp;
	[HideInInspector]
	public GameObject Back_go;

	/// <summary>
	/// A path that no longer matches the prefab makes Transform.Find return null and the chained
	/// call throw, so these names must follow the hierarchy.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);

		GuildRank_tog = mTransform.Find("ToggleGo/GuildRank_tog").GetComponent<UIToggle>();
		RewardRank_tog = mTransform.Find("ToggleGo/RewardRank_tog").GetComponent<UIToggle>();
		GuildRank_go = mTransform.Find("GuildRank_go").gameObject;
		GuildRank_pn = mTransform.Find("GuildRank_go/GuildRank_pn").GetComponent<UIPanel>();
		GuildRank_warp = mTransform.Find("GuildRank_go/GuildRank_pn/GuildRank_warp").GetComponent<MUIWrapContent>();
		MyRank_txt = mTransform.Find("GuildRank_go/MyRank_txt").GetComponent<UILabel>();
		GuildBoom_txt = mTransform.Find("GuildRank_go/GuildBoom_txt").GetComponent<UILabel>();
		RewardRank_go = mTransform.Find("RewardRank_go").gameObject;
		RewardRank_pn = mTransform.Find("RewardRank_go/RewardRank_pn").GetComponent<UIPanel>();
		RewardRank_warp = mTransform.Find("RewardRank_go/RewardRank_pn/RewardRank_warp").GetComponent<MUIWrapContent>();
		Back_go = mTransform.Find("Back_go").gameObject;		
	}


	/// <summary>
	/// Runs the base teardown first, then clears all eleven references.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		
		GuildRank_tog = null;
		RewardRank_tog = null;
		GuildRank_go = null;
		GuildRank_pn = null;
		GuildRank_warp = null;
		MyRank_txt = null;
		GuildBoom_txt = null;
		RewardRank_go = null;
		RewardRank_pn = null;
		RewardRank_warp = null;
		Back_go = null;		
	}
}
