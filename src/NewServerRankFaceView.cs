/*
 * Adds to NewServerRankUIPanel the left and right background UITexture components, looked up after
 * base awake and cleared on destroy; the mediator assigns their textures.
 */
using UnityEngine;
using DRARIRO;

public class NewServerRankFaceView :NewServerRankUIPanel
{
    public UITexture ActivityBgLeft_tex;
    public UITexture ActivityBgRight_tex;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        ActivityBgLeft_tex = ActivityBgLeft_go.GetComponent<UITexture>();
        ActivityBgRight_tex = ActivityBgRight_go.GetComponent<UITexture>();

    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        ActivityBgLeft_tex=null;
        ActivityBgRight_tex = null;
    }
}
