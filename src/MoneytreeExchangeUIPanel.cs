/*
 * Caches the exchange list's UIPanel and the dragScroll_go node in OnAwake, looking both up by
 * name directly under mTransform, and clears both references in OnDestroy.
 */
using UnityEngine;

public class MoneytreeExchangeUIPanel : UI.PanelBase
{
    #region variables
	[HideInInspector]
	 public UIPanel ExchangeList_pn ;
	[HideInInspector]
	 public GameObject dragScroll_go ;
    #endregion variables

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

		ExchangeList_pn = mTransform.Find("ExchangeList_pn").GetComponent<UIPanel>();
		dragScroll_go = mTransform.Find("dragScroll_go").gameObject;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

		ExchangeList_pn = null;
		dragScroll_go = null;
    }
}
