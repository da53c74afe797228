/*
 * Panel view that, after the base OnAwake, caches the Transform, BoxCollider and UITexture
 * components of base-class GameObjects, so the mediator can move the selection icon, switch button
 * colliders during a draw and set the background texture; OnDestroy drops these references after
 * the base cleanup.
 */
using UnityEngine;
using UI;

public class DigTreasureFaceView : DigTreasureUIPanel
{
    public Transform AimSelectIconPos_tf;
    public Transform SelectIcon_tf;
    public BoxCollider HelpInfo_box;
    public BoxCollider Button_DrawOne_box;
    public BoxCollider DrawOnePropAdd_box;
    public BoxCollider Button_DrawTen_box;
    public BoxCollider DrawTenPropAdd_box;
    public UITexture ActivityBg;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // These lookups need the base OnAwake to have run first, since they read GameObjects and
        // sprites set up there.
        AimSelectIconPos_tf = AimSelectIconPos_go.GetComponent<Transform>();
        SelectIcon_tf = SelectIcon_go.GetComponent<Transform>();

        HelpInfo_box = HelpInfo_sp.GetComponent<BoxCollider>();
        Button_DrawOne_box = Button_DrawOne_sp.GetComponent<BoxCollider>();
        DrawOnePropAdd_box = DrawOnePropAdd_sp.GetComponent<BoxCollider>();
        Button_DrawTen_box = Button_DrawTen_sp.GetComponent<BoxCollider>();
        DrawTenPropAdd_box = DrawTenPropAdd_sp.GetComponent<BoxCollider>();

        ActivityBg = ActivityBg_go.GetComponent<UITexture>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        AimSelectIconPos_tf = null;
        SelectIcon_tf = null;

        HelpInfo_box = null;
        Button_DrawOne_box = null;
        DrawOnePropAdd_box = null;
        Button_DrawTen_box = null;
        DrawTenPropAdd_box = null;

        ActivityBg = null;
    }
}
