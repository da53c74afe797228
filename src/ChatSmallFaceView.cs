/*
 * Caches the NGUI parts of the small chat panel: the table and scroll view that hold chat rows,
 * the anchor on the main object and a drag-scroll component, each fetched from objects the base
 * panel sets up.
 */
using UnityEngine;
using ZMG;
using Object = System.Object;

public class ChatSmallFaceView : ChatSmallUIPanel
{
    //ChatSmall
    public UITable chatTable;
    public UIScrollView chatScrollView;

    //Main
    public UIAnchor mainAnchor;

    public UIDragScrollView dragScrollView;

    public override void OnAwake(GameObject viewGO)
    {
        // The base call must run first, since it provides the objects read below.
        base.OnAwake(viewGO);

        chatTable = Grid_ChatSmall_go.GetComponent<UITable>();
        chatScrollView = Panel_ChatSmall_pn.GetComponent<UIScrollView>();

        mainAnchor = main_go.GetComponent<UIAnchor>();
        dragScrollView = dragScroll_go.GetComponent<UIDragScrollView>();

    }

    public override void OnDestroy()
    {
        // References are cleared after the base teardown so the destroyed components are not held
        // on to.
        base.OnDestroy();

        chatScrollView = null;
        chatTable = null;
        mainAnchor = null;
        dragScrollView = null;
    }
}
