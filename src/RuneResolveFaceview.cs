/*
 * Caches the wrap grid of a rune resolve panel in OnAwake and clears the reference in OnDestroy.
 */
using UnityEngine;

public class RuneResolveFaceview : RuneResolveUIPanel {

    public MUIWrapContent itemList_grd;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        itemList_grd = mTransform.Find("itemList_go/itemList_pn/itemList_grd").GetComponent<MUIWrapContent>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        itemList_grd = null;
    }
}
