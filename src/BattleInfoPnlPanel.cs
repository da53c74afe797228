/*
 * Stores a scroll panel, the grid object inside it and a close sprite under uibg. They are set in
 * OnAwake after the base call and nulled in OnDestroy after the base teardown.
 */
using UnityEngine;

public class BattleInfoPnlPanel:UI.PanelBase
{
    [HideInInspector]
    public UIPanel BattleGridScrollView_pn;
    [HideInInspector]
    public GameObject BattleGrid_go;
    [HideInInspector]
    public UISprite Close_sp;


    public override void OnAwake( GameObject viewGO)
    {
        base.OnAwake(viewGO);
        BattleGridScrollView_pn = mTransform.Find("BattleGridScrollView_pn").GetComponent<UIPanel>();
        BattleGrid_go = mTransform.Find("BattleGridScrollView_pn/BattleGrid_go").gameObject;
        // uibg is only a path step with no field.
        Close_sp = mTransform.Find("uibg/Close_sp").GetComponent<UISprite>();
    }
    public override void OnDestroy()
	{
		base.OnDestroy();
        BattleGridScrollView_pn = null;
        BattleGrid_go = null;
        Close_sp = null;
    }
}
