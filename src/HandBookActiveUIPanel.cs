/*
 * Binds a reward view to typed fields: OnAwake resolves each child by path under mTransform after
 * the base setup, and OnDestroy clears every field after the base teardown.
 */
using UnityEngine;
using UI;

public class HandBookActiveUIPanel : PanelBase	
{

    #region  Manual Code Segment Start
    [HideInInspector]
    public GameObject BG_go;
    [HideInInspector]
    public GameObject UIEffect_go;
    [HideInInspector]
    public UIGrid Reward_grd;
    [HideInInspector]
    public GameObject Ensure_go;
    [HideInInspector]
    public UILabel RewardStr_txt;
	#endregion
	public override void OnAwake(GameObject viewGO)	
	{
		base.OnAwake(viewGO);
        BG_go = mTransform.Find("BG_go").gameObject;
        // This is the only nested lookup in this panel, so moving UIEffect_go out from under BG_go
        // in the prefab breaks it.
        UIEffect_go = mTransform.Find("BG_go/UIEffect_go").gameObject;
        Reward_grd = mTransform.Find("Reward_grd").GetComponent<UIGrid>();
        Ensure_go = mTransform.Find("Ensure_go").gameObject;
        RewardStr_txt = mTransform.Find("RewardStr_txt").GetComponent<UILabel>();
	}

    public override void OnDestroy()
    {
        base.OnDestroy();
        BG_go = null;
        UIEffect_go = null;
        Reward_grd = null;
        Ensure_go = null;
        RewardStr_txt = null;
    }

}
