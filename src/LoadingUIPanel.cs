/*
 * Binds a loading screen's progress slider, its sprites and label, and three background images to
 * fields. OnAwake finds each child by path under mTransform after base.OnAwake runs. OnDestroy
 * nulls every one of those fields after base.OnDestroy.
 */
using UnityEngine;

public class LoadingUIPanel : UI.PanelBase
{
    [HideInInspector]
    public UISlider ProgressBar_sdr;

    [HideInInspector]
    public UISprite ForeGround_sp;

    /// <summary>
    /// Found at ProgressBar_sdr/Thumb/Thumb_sp. The intermediate Thumb object is not stored, but
    /// renaming it still breaks this lookup.
    /// </summary>
    [HideInInspector]
    public UISprite Thumb_sp;

    /// <summary>
    /// The label is a child of the slider object, so it moves with the bar.
    /// </summary>
    [HideInInspector]
    public UILabel loading_txt;

    [HideInInspector]
    public UITexture Texture_BG_tex;

    [HideInInspector]
    public UISprite Sprite_TopBG;

    [HideInInspector]
    public UISprite Sprite_BottomBG;

    /// <summary>
    /// Any missing name makes Find return null and the chained GetComponent throw, leaving later
    /// fields unset.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        this.ProgressBar_sdr = mTransform.Find("ProgressBar_sdr").GetComponent<UISlider>();
        this.ForeGround_sp = mTransform.Find("ProgressBar_sdr/ForeGround_sp").GetComponent<UISprite>();
        this.Thumb_sp = mTransform.Find("ProgressBar_sdr/Thumb/Thumb_sp").GetComponent<UISprite>();
        this.loading_txt = mTransform.Find("ProgressBar_sdr/loading_txt").GetComponent<UILabel>();
        this.Texture_BG_tex = mTransform.Find("Texture_BG_tex").GetComponent<UITexture>();
        this.Sprite_TopBG = mTransform.Find("Sprite_TopBG").GetComponent<UISprite>();
        this.Sprite_BottomBG = mTransform.Find("Sprite_BottomBG").GetComponent<UISprite>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        this.ProgressBar_sdr = null;
        this.ForeGround_sp = null;
        this.Thumb_sp = null;
        this.loading_txt = null;
        this.Texture_BG_tex = null;
        this.Sprite_TopBG = null;
        this.Sprite_BottomBG = null;
    }
}
