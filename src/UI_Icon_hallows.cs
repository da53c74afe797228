/*
 * Drives the shared icon prefab for hallows rewards and loyalty souls. OnAwake finds the child
 * sprites and labels by path, then one of the two Initialize overloads fills them from a unit, and
 * the setters adjust level, stars and tint afterwards. SetTipsFace wires a press handler on the
 * icon sprite. That handler writes the tips type, UID and press position into shared prop data
 * before it opens or closes the prop tips face.
 */
using UnityEngine;

public class UI_Icon_hallows : UI_Icon
{
    public const string NAME = "UI/Share/UI_Icon_hallows.prefab";

    private UISprite _icon;
    private UISprite _quatily;
    private UILabel _level;
    private UILabel star_level;
    private UISprite _type;
    private UILabel obj_LoyaltySoulType;

    public override void OnAwake(GameObject GO)
    {
        base.OnAwake(GO);

        // Each path must match a child in the prefab. If a child is missing, Find returns null and
        // the GetComponent call on it throws.
        _icon = mTransform.Find("Sprite_icon").GetComponent<UISprite>();
        _quatily = mTransform.Find("Sprite_quitly").GetComponent<UISprite>();
        _level = mTransform.Find("Label_level").GetComponent<UILabel>();
        star_level = mTransform.Find("star_level").GetComponent<UILabel>();
        _type = mTransform.Find("Sprite_type").GetComponent<UISprite>();
        obj_LoyaltySoulType = mTransform.Find("Obj_LoyaltySoulType").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _icon = null;
        _quatily = null;
        _level = null;
        star_level = null;
        _type = null;
        obj_LoyaltySoulType = null;
    }

    public override void Initialize(uint _id)
    {
        base.Initialize(_id);
    }

    public void Initialize(HallowsRewardUnit obj)
    {
        // Hallows reward path: the star label is emptied and both the type sprite and the
        // loyalty-soul label are hidden. This resets an icon that was last filled by the
        // loyalty-soul overload.
        _icon.spriteName = obj.iconName;
        _quatily.spriteName = GetIconQuatily(obj.quatily);
        _level.text = "Lv" + obj.Level;
        star_level.text = "";
        _type.gameObject.SetActive(false);
        obj_LoyaltySoulType.gameObject.SetActive(false);
    }

    public void Initialize(LoyaltySoulUnit obj)
    {
        _icon.spriteName = obj.iconName;
        _quatily.spriteName = GetIconQuatily(obj.quatily);
        _level.text = "Lv" + obj.strengthenLevel;
        // The star text comes from JSUtil.FormatUIString, with the star level passed as its only
        // argument.
        star_level.text = JSUtil.FormatUIString(400229, obj.starLevel.ToString());
        _type.gameObject.SetActive(true);
        _type.spriteName = obj.growQualityIconName;
        // Only the loyalty-soul path turns this label on; the hallows path turns it off again.
        obj_LoyaltySoulType.gameObject.SetActive(true);
        this.obj_LoyaltySoulType.text = obj.loyaltySoulTypeCfg.text_icon;
    }
    public void SetColor(Color c)
    {
        _icon.color = c;
        _quatily.color = c;
    }

    /// <summary>
    /// The text is written even when IsHide is true, so a later show displays the current value.
    /// For example, SetLevel(3, true) stores "Lv3" on a hidden label.
    /// </summary>
    public void SetLevel( uint lv, bool IsHide = false )
    {
        _level.text = "Lv" + lv.ToString();
        _level.gameObject.SetActive(!IsHide);
    }

    public void SetStarLevel(uint lv, bool IsHide = false)
    {
        star_level.text = lv.ToString();
        star_level.gameObject.SetActive(!IsHide);
    }

    /// <summary>
    /// Zero means no level. SetShowHallowsLv() clears the label, and SetShowHallowsLv(5) writes
    /// "Lv5".
    /// </summary>
    public void SetShowHallowsLv(uint level = 0)
    {
        if(level != 0)
        {
            _level.text = EString.EFormat("Lv{0}", level);
            return;
        }
        _level.text = "";
    }
    public void SetTipsFace(bool isOpen)
    {
        // During a guide this returns before touching the collider, so the icon keeps its earlier
        // tap state. Passing false later only disables the collider and leaves the press handler
        // attached.
        if (ALDAREX.GuideMgr.IsGuide == true)
        {
            return;
        }
        if (isOpen)
        {
            _icon.gameObject.GetComponent<BoxCollider>().enabled = true;
            UIEventListener.Get(_icon.gameObject).onPress = OpenTipsFace;
        }
        else
        {
            _icon.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }
    private void OpenTipsFace(GameObject go, bool state)
    {
        // The press callback passes true on press and false on release. The tip is therefore shown
        // only while the icon is held, anchored at the icon's world position and keyed by UID.
        if (state)
        {
            ALDAREX.GameDataMgr.propData.curtipsType = TIPS_TYPE.TP_Hallows;
            ALDAREX.GameDataMgr.propData.curTipsID = (int)UID;
            ALDAREX.GameDataMgr.propData.curtipsPos = go.transform.position;
            ALDAREX.FaceCenter.OpenPropTipsFace();
        }
        else
        {
            ALDAREX.FaceCenter.ClosePropTipsFace();
        }
    }
    private void OnDisable()
    {
        // Closes the prop tips face so a tip opened by a press does not stay on screen once this
        // runs mid-press.
        ALDAREX.FaceCenter.ClosePropTipsFace();
    }
}
