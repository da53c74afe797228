/*
 * Binds the ranking panel's UI nodes to typed fields so other code can fill them without searching
 * the hierarchy. OnAwake runs the base setup, then resolves each node by a path relative to
 * mTransform, which is inherited from PanelBase. Most ranking categories pair a UIPanel scroll
 * view with a grid GameObject under it. OnDestroy clears every field, so the fields are usable
 * only between those two calls.
 */
using UnityEngine;
using UI;
public class TopInfoPanel : UI.PanelBase
{
	/// <summary>
	/// HideInInspector keeps these public fields out of the Unity Inspector, so their values come
	/// from OnAwake rather than from scene or prefab wiring.
	/// </summary>
	[HideInInspector]
	public UIPanel BGKuang_pn;
	[HideInInspector]
	public UIPanel TitleBG_pn;
	[HideInInspector]
	public UILabel TitleName_txt;
	[HideInInspector]
	public GameObject Ranking_go;
	[HideInInspector]
	public UILabel RankLable_txt;
	[HideInInspector]
	public UILabel Ranking_txt;
	[HideInInspector]
	public UILabel RankContext_txt;
	[HideInInspector]
	public UIPanel TabScrollView_pn;
	[HideInInspector]
	public GameObject TabGrid_go;
	[HideInInspector]
	public UIPanel SvLevel_pn;
	[HideInInspector]
	public GameObject GridLevel_go;
	[HideInInspector]
	public UIPanel SvPower_pn;
	[HideInInspector]
	public GameObject GridPower_go;
	[HideInInspector]
	public UIPanel SvArena_pn;
	[HideInInspector]
	public GameObject GridArena_go;
	[HideInInspector]
	public UIPanel SvCheckPoint_pn;
	[HideInInspector]
	public GameObject GridCheckPoint_go;
	[HideInInspector]
	public UIPanel SvUnion_pn;
	[HideInInspector]
	public GameObject GridUnion_go;
	[HideInInspector]
	public UIPanel SvProvingGrounds_pn;
	[HideInInspector]
	public GameObject GridProvingGrounds_go;
	[HideInInspector]
	public UIPanel SvPeakTrial_pn;
	[HideInInspector]
	public GameObject GridPeakTrial_go;
	[HideInInspector]
	public UIPanel SvCrossBossUnion_pn;
	[HideInInspector]
	public GameObject CrossBossUnion_go;
	[HideInInspector]
	public UIPanel SvCrossBossPersion_pn;
	[HideInInspector]
	public GameObject CrossBossPersion_go;
	[HideInInspector]
	public GameObject ArenaInterService_go;
	[HideInInspector]
	public UIPanel SvArenaInterService_pn;
	[HideInInspector]
	public GameObject GridArenaInterService_go;
	[HideInInspector]
	public UILabel power_txt;
	[HideInInspector]
	public UIPanel SvExploreLand_pn;
	[HideInInspector]
	public GameObject GridExploreLand_go;
	/// <summary>
	/// Base setup runs first, then every lookup. Transform.Find returns null for a path that does
	/// not match, so a renamed or moved node makes the following GetComponent or gameObject access
	/// throw here.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// Paths use '/' to walk down from mTransform, so "TitleBG_pn/TitleName_txt" finds
		// TitleName_txt only as a direct child of TitleBG_pn.
		this.BGKuang_pn = mTransform.Find("BGKuang_pn").GetComponent<UIPanel>();
		this.TitleBG_pn = mTransform.Find("TitleBG_pn").GetComponent<UIPanel>();
		this.TitleName_txt = mTransform.Find("TitleBG_pn/TitleName_txt").GetComponent<UILabel>();
		// Ranking_go is the parent of the three rank labels that follow, so hiding it also hides
		// RankLable_txt, Ranking_txt and RankContext_txt.
		this.Ranking_go = mTransform.Find("TitleBG_pn/Ranking_go").gameObject;
		this.RankLable_txt = mTransform.Find("TitleBG_pn/Ranking_go/RankLable_txt").GetComponent<UILabel>();
		this.Ranking_txt = mTransform.Find("TitleBG_pn/Ranking_go/Ranking_txt").GetComponent<UILabel>();
		this.RankContext_txt = mTransform.Find("TitleBG_pn/Ranking_go/RankContext_txt").GetComponent<UILabel>();
		this.TabScrollView_pn = mTransform.Find("TabScrollView_pn").GetComponent<UIPanel>();
		this.TabGrid_go = mTransform.Find("TabScrollView_pn/TabGrid_go").gameObject;
		// From here each category is a pair: the scroll view's UIPanel, then the grid GameObject
		// that is its direct child. Level, Power, Arena, CheckPoint, Union, ProvingGrounds and
		// both CrossBoss lists share the "listobj" parent.
		this.SvLevel_pn = mTransform.Find("listobj/SvLevel_pn").GetComponent<UIPanel>();
		this.GridLevel_go = mTransform.Find("listobj/SvLevel_pn/GridLevel_go").gameObject;
		this.SvPower_pn = mTransform.Find("listobj/SvPower_pn").GetComponent<UIPanel>();
		this.GridPower_go = mTransform.Find("listobj/SvPower_pn/GridPower_go").gameObject;
		this.SvArena_pn = mTransform.Find("listobj/SvArena_pn").GetComponent<UIPanel>();
		this.GridArena_go = mTransform.Find("listobj/SvArena_pn/GridArena_go").gameObject;
		this.SvCheckPoint_pn = mTransform.Find("listobj/SvCheckPoint_pn").GetComponent<UIPanel>();
		this.GridCheckPoint_go = mTransform.Find("listobj/SvCheckPoint_pn/GridCheckPoint_go").gameObject;
		this.SvUnion_pn = mTransform.Find("listobj/SvUnion_pn").GetComponent<UIPanel>();
		this.GridUnion_go = mTransform.Find("listobj/SvUnion_pn/GridUnion_go").gameObject;
		this.SvProvingGrounds_pn = mTransform.Find("listobj/SvProvingGrounds_pn").GetComponent<UIPanel>();
		this.GridProvingGrounds_go = mTransform.Find("listobj/SvProvingGrounds_pn/GridProvingGrounds_go").gameObject;
		// PeakTrial sits under its own parent, "listobjPeakTrial", not "listobj", so it can be
		// shown or hidden apart from the shared lists.
		this.SvPeakTrial_pn = mTransform.Find("listobjPeakTrial/SvPeakTrial_pn").GetComponent<UIPanel>();
		this.GridPeakTrial_go = mTransform.Find("listobjPeakTrial/SvPeakTrial_pn/GridPeakTrial_go").gameObject;
		// The two CrossBoss grids drop the "Grid" prefix in their names, and their paths must
		// match those names exactly.
		this.SvCrossBossUnion_pn = mTransform.Find("listobj/SvCrossBossUnion_pn").GetComponent<UIPanel>();
		this.CrossBossUnion_go = mTransform.Find("listobj/SvCrossBossUnion_pn/CrossBossUnion_go").gameObject;
		this.SvCrossBossPersion_pn = mTransform.Find("listobj/SvCrossBossPersion_pn").GetComponent<UIPanel>();
		this.CrossBossPersion_go = mTransform.Find("listobj/SvCrossBossPersion_pn/CrossBossPersion_go").gameObject;
		// ArenaInterService_go sits at the root with its scroll view, grid and a power label below
		// it, so it carries its own power display alongside its list.
		this.ArenaInterService_go = mTransform.Find("ArenaInterService_go").gameObject;
		this.SvArenaInterService_pn = mTransform.Find("ArenaInterService_go/SvArenaInterService_pn").GetComponent<UIPanel>();
		this.GridArenaInterService_go = mTransform.Find("ArenaInterService_go/SvArenaInterService_pn/GridArenaInterService_go").gameObject;
		this.power_txt = mTransform.Find("ArenaInterService_go/power/power_txt").GetComponent<UILabel>();
		// ExploreLand also has its own parent, "listobjExploreLand".
		this.SvExploreLand_pn = mTransform.Find("listobjExploreLand/SvExploreLand_pn").GetComponent<UIPanel>();
		this.GridExploreLand_go = mTransform.Find("listobjExploreLand/SvExploreLand_pn/GridExploreLand_go").gameObject;
	}
	/// <summary>
	/// Runs base teardown first, then drops each reference so the panel holds no Unity objects
	/// after destruction.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		this.BGKuang_pn = null;
		this.TitleBG_pn = null;
		this.TitleName_txt = null;
		this.Ranking_go = null;
		this.RankLable_txt = null;
		this.Ranking_txt = null;
		this.RankContext_txt = null;
		this.TabScrollView_pn = null;
		this.TabGrid_go = null;
		this.SvLevel_pn = null;
		this.GridLevel_go = null;
		this.SvPower_pn = null;
		this.GridPower_go = null;
		this.SvArena_pn = null;
		this.GridArena_go = null;
		this.SvCheckPoint_pn = null;
		this.GridCheckPoint_go = null;
		this.SvUnion_pn = null;
		this.GridUnion_go = null;
		this.SvProvingGrounds_pn = null;
		this.GridProvingGrounds_go = null;
		this.SvPeakTrial_pn = null;
		this.GridPeakTrial_go = null;
		this.SvCrossBossUnion_pn = null;
		this.CrossBossUnion_go = null;
		this.SvCrossBossPersion_pn = null;
		this.CrossBossPersion_go = null;
		this.ArenaInterService_go = null;
		this.SvArenaInterService_pn = null;
		this.GridArenaInterService_go = null;
		this.power_txt = null;
		this.SvExploreLand_pn = null;
		this.GridExploreLand_go = null;
	}
}
