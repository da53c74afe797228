/*
 * Adds a scroll view taken from the loyalty panel to the generated select panel and drops it again
 * in OnDestroy.
 */
using UnityEngine;
using CEvent;


/// <summary>
/// 臻藏忠魂筛选界面
/// </summary>

public class LoyaltySoulSelectView : LoyaltySoulSelectUIPanel
{
    public UIScrollView Panel_Loyalty_sc;
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Panel_Loyalty_sc = Panel_Loyalty_pn.GetComponent<UIScrollView>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Panel_Loyalty_sc = null;
    }
}
