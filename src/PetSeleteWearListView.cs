/*
 * List view that stores the list panel's UIScrollView on awake and releases the reference on
 * destroy.
 */
using ZMG;
using UI;
using UnityEngine;


public class PetSeleteWearListView : PetsSeleteWearListUIPanel
{
    public UIScrollView scrollView;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        scrollView = Panel_list_pn.transform.GetComponent<UIScrollView>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        scrollView = null;
    }
}
