/*
 * Binds a result view to typed fields: OnAwake finds each named child directly under mTransform
 * after the base setup, and OnDestroy clears them after the base teardown.
 */
using UnityEngine;
using UI;

public class HallowsSlimSuccesUIPanel : PanelBase	
{

    #region  Manual Code Segment Start
    [HideInInspector]
    public UILabel Label_OldValue_txt;
    [HideInInspector]
    public GameObject BG_go;
    [HideInInspector]
    public UILabel Label_NowValue_txt;
    [HideInInspector]
    public UILabel Label_ChangeValue_txt;
    [HideInInspector]
    public GameObject UpAndDown_go;
	#endregion
	public override void OnAwake(GameObject viewGO)	
	{
		base.OnAwake(viewGO);
        // Transform.Find returns null for a missing child name, and the chained GetComponent or
        // gameObject call then throws, so a renamed prefab node fails here at awake.
        Label_OldValue_txt = mTransform.Find("Label_OldValue_txt").GetComponent<UILabel>();
        BG_go = mTransform.Find("BG_go").gameObject;
        Label_NowValue_txt = mTransform.Find("Label_NowValue_txt").GetComponent<UILabel>();
        Label_ChangeValue_txt = mTransform.Find("Label_ChangeValue_txt").GetComponent<UILabel>();
        UpAndDown_go = mTransform.Find("UpAndDown_go").gameObject;
	}

    public override void OnDestroy()
    {
        base.OnDestroy();
        Label_OldValue_txt = null;
        BG_go = null;
        Label_NowValue_txt = null;
        Label_ChangeValue_txt = null;
        UpAndDown_go = null;
    }

}
