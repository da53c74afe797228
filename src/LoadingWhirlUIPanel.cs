/*
 * Finds one sprite by name under mTransform in OnAwake and nulls that field in OnDestroy, after
 * each base call.
 */
using UnityEngine;

public class LoadingWhirlUIPanel : UI.PanelBase
{
    [HideInInspector]
    public UISprite Sprite_sp;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        this.Sprite_sp = mTransform.Find("Sprite_sp").GetComponent<UISprite>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        this.Sprite_sp = null;
    }
}
