/*
 * Caches the wrap content and scroll view of the person and union rank lists and sets the title
 * and both toggle labels from UI strings. OnDestroy clears these references before the base
 * teardown.
 */
using UnityEngine;

public class CrossBossRankFaceView : CrossBossRankUIPanel
{
    public MUIWrapContent persionWrap;
    public UIScrollView persionScrollView;

    public MUIWrapContent unionWrap;
    public UIScrollView unionScrollView;

    public override void OnAwake(GameObject go)
    {
        base.OnAwake(go);

        persionWrap = CrossBossPersion_go.GetComponent<MUIWrapContent>();
        persionScrollView = SvCrossBossPersion_pn.GetComponent<UIScrollView>();

        unionWrap = CrossBossUnion_go.GetComponent<MUIWrapContent>();
        unionScrollView = SvCrossBossUnion_pn.GetComponent<UIScrollView>();

        // The labels are written once at awake, so they keep whatever text FormatUIString returned
        // at that moment.
        Tile_txt.text = JSUtil.FormatUIString(200219);
        personTogDes_txt.text = JSUtil.FormatUIString(200212);
        unionTogDes_txt.text = JSUtil.FormatUIString(200213);
    }

    public override void OnDestroy()
    {
        persionWrap = null;
        persionScrollView = null;

        unionWrap = null;
        unionScrollView = null;

        base.OnDestroy();
    }
}
