/*
 * Drives one selectable tab in the daily challenge list. OnAwake binds the child widgets and the
 * click handler. Init stores a ChapterUnit and renders it, and SetToggelState switches between the
 * highlighted and plain looks. Rendering looks up the endless checkpoint config for the chapter's
 * first level. It then picks the icon, its position and the tip text from the chapter's function
 * type and that config's type2, and shows the red point from level data. A click does not change
 * selection itself: it dispatches ONCLICK_EVENT_TOGGLE with this item, so selection is left to
 * whatever handles that event.
 */
using CEvent;
using UI;
using UnityEngine;

public class DailyTagItem : ItemBase
{
    /// <summary>
    /// Event name sent through ZEventCenter on click; the event payload is the clicked item itself.
    /// </summary>
    public const string ONCLICK_EVENT_TOGGLE = "ONCLICK_EVENT_TOGGLE";

    /// <summary>
    /// Tip label colour for the selected and unselected states, applied in SetToggelState.
    /// </summary>
    private readonly Color seleteCor = new Color(1, 1, 1);
    private readonly Color unSeleteCor = new Color(0.40784314f, 0.34117648f, 0.3137255f);
    /// <summary>
    /// Title label gradients: a top and bottom pair for selected and another for unselected,
    /// swapped as a set in SetToggelState.
    /// </summary>
    private readonly Color tileSeleteTopCor = new Color(1, 1, 1);
    private readonly Color tileSeleteBottomCor = new Color(0.9882353f, 0.972549f, 0.7176471f);
    private readonly Color tileUnSeleteTopCor = new Color(0.6627451f, 0.62352943f, 0.52156866f);
    private readonly Color tileUnSeleteBottomCor = new Color(0.49411765f, 0.4509804f, 0.38039216f);

    private UISprite sprite_selete;
    private UISprite sprite_icon;
    private UILabel label_tile;
    private UILabel label_openTip;
    private NotifyItem redPoint;

    /// <summary>
    /// Chapter shown by this tab; set by Init and read by UpdateView, so Init must run before
    /// UpdateView.
    /// </summary>
    public ChapterUnit ChapterData;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        sprite_selete = mTransform.Find("Sprite_selete").GetComponent<UISprite>();
        sprite_icon = mTransform.Find("Sprite_icon").GetComponent<UISprite>();
        label_openTip = mTransform.Find("Label_openTip").GetComponent<UILabel>();
        label_tile = mTransform.Find("Label_tile").GetComponent<UILabel>();
        redPoint = new NotifyItem(mTransform.Find("RedPoint"));
        // The whole item root acts as the click target.
        UIEventListener.Get(mTransform.gameObject).onClick = OnClickEventToggel;
    }

    public void Init(ChapterUnit data)
    {
        ChapterData = data;
        // Only the selection frame is hidden here; label colours keep their prefab values until
        // SetToggelState is called.
        sprite_selete.gameObject.SetActive(false);
        UpdateView();
    }

    public void UpdateView()
    {
        // The config comes from the joint id of the chapter's cfg id and level 1; its type2 picks
        // the variant used below and in the red point check.
        var levelcfg = CfgMgr.Instance.GetEndlessCheckpointCfg(ALDAREX.GameDataMgr.levelData.GetCfgJointId(ChapterData.cfg.id, 1));
        label_tile.text = JSUtil.GetCheckPointFunctionName((FunctionType)ChapterData.cfg.type, levelcfg.type2);
        // Each listed function type sets sprite, x offset and tip; any other type leaves the
        // previous values in place.
        switch ((FunctionType)ChapterData.cfg.type)
        {
            case FunctionType.FunctionType_Metarial://经验
                sprite_icon.spriteName = "jytz";
                sprite_icon.transform.localPosition = new Vector3(-192f, 61f, 0);
                label_openTip.text = JSUtil.FormatUIString(3022);
                break;
            case FunctionType.FunctionType_Money://金币
                sprite_icon.spriteName = "jbtz";
                sprite_icon.transform.localPosition = new Vector3(-174f, 61f, 0);
                label_openTip.text = JSUtil.FormatUIString(3022);
                break;
            case FunctionType.FunctionType_Rare:
                // For Rare, type2 of 0 picks one sprite and tip string 3024; any other value picks
                // another sprite and tip 3022.
                sprite_icon.spriteName = levelcfg.type2 == 0 ? "zbjl" : "zctz";
                sprite_icon.transform.localPosition = new Vector3(-192f, 61f, 0);
                label_openTip.text = levelcfg.type2 == 0 ? JSUtil.FormatUIString(3024) : JSUtil.FormatUIString(3022);
                break;
            case FunctionType.FunctionType_Title:
                sprite_icon.spriteName = "bwjl";
                sprite_icon.transform.localPosition = new Vector3(-196f, 61f, 0);
                label_openTip.text = JSUtil.FormatUIString(3025);
                break;
            case FunctionType.FunctionType_Role:
                sprite_icon.spriteName = "bwjy";
                sprite_icon.transform.localPosition = new Vector3(-192f, 61f, 0);
                label_openTip.text = JSUtil.FormatUIString(3025);
                break;
        }
        // Red point visibility comes from level data for this chapter id and variant.
        redPoint.SetShowState(ALDAREX.GameDataMgr.levelData.CanDailyDekaronActive(ChapterData.id, levelcfg.type2));
        // Resizes the sprite to its atlas size, since spriteName may have just changed.
        sprite_icon.MakePixelPerfect();
    }

    public void SetToggelState(bool isState)
    {
        // The frame, tip colour and title gradient switch together, so a tab never shows a mixed
        // state.
        sprite_selete.gameObject.SetActive(isState);
        label_openTip.color = isState ? seleteCor : unSeleteCor;
        label_tile.gradientTop = isState ? tileSeleteTopCor : tileUnSeleteTopCor;
        label_tile.gradientBottom = isState ? tileSeleteBottomCor : tileUnSeleteBottomCor;
    }

    public void OnClickEventToggel(GameObject go)
    {
        ZEventCenter.DispatchEvent(new ZEvent(ONCLICK_EVENT_TOGGLE, this));
    }

    public override void OnDestroy()
    {
        // The view object is destroyed before the base teardown; redPoint is cleared before its
        // reference is dropped.
        Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        sprite_selete = null;
        sprite_icon = null;
        label_openTip = null;
        label_tile = null;
        redPoint.Clear();
        redPoint = null;
    }
}
