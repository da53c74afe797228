/*
 * Panel view that, once its base awake has run, caches the UIScrollView components of its pet-list
 * and chip-list panels, and drops both references on destroy.
 */
using ZMG;
using UI;
using UnityEngine;

public class PetListView : PetsUIPanel
{
    public UIScrollView petScrollView;
    public UIScrollView chipScrollView;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        petScrollView = Panel_petList_pn.transform.GetComponent<UIScrollView>();
        chipScrollView = Panel_chipList_pn.transform.GetComponent<UIScrollView>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        petScrollView = null;
        chipScrollView = null;
    }
}
