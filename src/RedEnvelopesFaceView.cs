/*
 * Caches the MUIWrapContent and UIScrollView components of the two envelope lists (the G and O
 * grid and panel objects inherited from RedEnvelopesUIPanel) once the base OnAwake has run, and
 * drops them again in OnDestroy.
 */
using UnityEngine;

public class RedEnvelopesFaceView : RedEnvelopesUIPanel
{
    public MUIWrapContent grid_RedEnvelopesPropsG_warp;

    public UIScrollView panel_RedEnvelopesPropsG_sv;

    public MUIWrapContent grid_RedEnvelopesPropsO_warp;

    public UIScrollView panel_RedEnvelopesPropsO_sv;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // These lookups read the base class's objects, so base.OnAwake must run first.
        grid_RedEnvelopesPropsG_warp = Grid_RedEnvelopesPropsG_warp.GetComponent<MUIWrapContent>();
        panel_RedEnvelopesPropsG_sv = Panel_RedEnvelopesPropsG_pn.GetComponent<UIScrollView>();
        grid_RedEnvelopesPropsO_warp = Grid_RedEnvelopesPropsO_warp.GetComponent<MUIWrapContent>();
        panel_RedEnvelopesPropsO_sv = Panel_RedEnvelopesPropsO_pn.GetComponent<UIScrollView>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        grid_RedEnvelopesPropsG_warp = null;
        panel_RedEnvelopesPropsG_sv = null;
        grid_RedEnvelopesPropsO_warp = null;
        panel_RedEnvelopesPropsO_sv = null;
    }
}
