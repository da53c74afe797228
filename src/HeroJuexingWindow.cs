/*
 * Shows the selected hero's model with a fixed four-line attribute text. OnOpen binds the display,
 * looks up the selected hero and attaches its model, whose load callback LoadModelFinish poses it
 * and plays the born animation; OnClose only unbinds the display.
 */
using UnityEngine;
using CEvent;
using UI;

public class HeroJuexingWindow : MediatorBase<HeroJuexingWindonPanel>
{
    override public PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.HeroJuexingFace);
        }
    }

    /// <summary>
    /// Set in OnOpen and read by LoadModelFinish when the model finishes loading.
    /// </summary>
    private HeroUnit hero;

    public override void OnInit()
    {
    }

    override public void OnOpen()
    {
        view.FBXDisplay_fbx.Bind(UIModelDisplayType.Hero_widget);
        hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.Hero_widget, (int)hero.id, LoadModelFinish);

        // Four UI strings are joined with newlines into a single label, one per line.
        view.Label_attribute01_txt.text = EString.EFormat("{0}\n{1}\n{2}\n{3}",
            JSUtil.FormatUIString(880),
            JSUtil.FormatUIString(881),
            JSUtil.FormatUIString(882),
            JSUtil.FormatUIString(883));
    }

    override public void OnClose()
    {
        view.FBXDisplay_fbx.UnBind();
    }

    override public void OnDestroy()
    {
        base.OnDestroy();
    }

    private void LoadModelFinish()
    {
        UIModelDisplayMgr.Instance.SetTransform(hero.OffsetPos, hero.OffsetRot, UIModelDisplayType.Hero_widget, (int)hero.id, 1f);
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.Hero_widget, (int)hero.id, AnimationRunner.AniType.born);
        UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.Hero_widget, (int)hero.id, true);
    }

}
