/// <summary>
/// Finds a scroll panel, the wrap content nested in it, a close sprite and a title label by path
/// during OnAwake, and nulls them in OnDestroy. The close control is a UISprite, not a button, and
/// both it and the title sit under uibg.
/// </summary>
public class ArenaInterServiceBattleInfoPnlPanel : UI.PanelBase 
{
	[UnityEngine.HideInInspector]
	public UIPanel BattleGridScrollView_pn;
	[UnityEngine.HideInInspector]
	public MUIWrapContent BattleGrid_warp;
	[UnityEngine.HideInInspector]
	public UISprite Close_sp;
	[UnityEngine.HideInInspector]
	public UILabel Title_txt;

	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		base.OnAwake(viewGO);
		BattleGridScrollView_pn = mTransform.Find("BattleGridScrollView_pn").GetComponent<UIPanel>();
		BattleGrid_warp = mTransform.Find("BattleGridScrollView_pn/BattleGrid_warp").GetComponent<MUIWrapContent>();
		Close_sp = mTransform.Find("uibg/Close_sp").GetComponent<UISprite>();
		Title_txt = mTransform.Find("uibg/Title_txt").GetComponent<UILabel>();
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		BattleGridScrollView_pn = null;
		BattleGrid_warp = null;
		Close_sp = null;
		Title_txt = null;
	}
}
