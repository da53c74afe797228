/*
 * Icon wrapper for beauty entries. OnAwake caches the child sprites, label and star grid, and
 * hides the level and stars until they are set. Initialize stores the id, and Init uses it to look
 * up a config entry that sets the icon, grade, frame and base map from its pinzhi. The other
 * methods adjust tint, level, stars, size and press-to-show tips, and OnDestroy also closes the
 * tips panel.
 */
using UnityEngine;

public class UI_Icon_beauty : UI_Icon
{
    public const string NAME = "UI/Share/UI_Icon_beauty.prefab";
    UISprite _icon;
    UISprite _quatily;
    UISprite _Sprite_quatily_ditu;
    UIGrid _grid_stars;

    //Level
    UILabel _level;

    UISprite _Sprite_grade;
    UISprite _Sprite_grade_SS;

    public override void OnAwake(GameObject GO)
    {
        base.OnAwake(GO);
        _icon = mTransform.Find("Sprite_icon").GetComponent<UISprite>();
        _quatily = mTransform.Find("Sprite_quitly").GetComponent<UISprite>();

        _level = mTransform.Find("Level_txt").GetComponent<UILabel>();

        _Sprite_grade = mTransform.Find("Sprite_grade").GetComponent<UISprite>();
        _Sprite_grade_SS = mTransform.Find("Sprite_grade/Sprite_grade_SS").GetComponent<UISprite>();
        _Sprite_quatily_ditu = mTransform.Find("Sprite_ditu").GetComponent<UISprite>();

        _grid_stars = mTransform.Find("Grid_stars").GetComponent<UIGrid>();
        _level.gameObject.SetActive(false);
        _grid_stars.gameObject.SetActive(false);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _icon = null;
        _quatily = null;
        _grid_stars = null;
        _level = null;
        _Sprite_grade = null;
        _Sprite_grade_SS = null;
        _Sprite_quatily_ditu = null;
        ALDAREX.FaceCenter.ClosePropTipsFace();
    }

    public void Init()
    {
        // UID is cast to int to use as the config key; Initialize must set it first.
        JSCBeauty9NameCfg cfg = CfgMgr.Instance.GetBeauty9NameCfg((int)UID);
        _icon.spriteName = cfg.icon;
        // The grade, outer frame and base map all derive from the same pinzhi value.
        ALDAREX.GameDataMgr.haremData.SetGrade(_Sprite_grade, _Sprite_grade_SS, cfg.pinzhi);
        _quatily.spriteName = ALDAREX.GameDataMgr.haremData.GetIconOuterfram(cfg.pinzhi);
        _Sprite_quatily_ditu.spriteName = ALDAREX.GameDataMgr.haremData.GetIconBasemap(cfg.pinzhi);
    }

    public override void Initialize(uint _id)
    {
        UID = _id;
        Init();
    }

    /// <summary>
    /// Only sprites on active objects are tinted, so labels and hidden parts keep their colour.
    /// </summary>
    public void SetColor(Color cor)
    {
        for (int i = 0; i < widgets.Length; i++)
        {
            if (widgets[i].gameObject.activeSelf && widgets[i] is UISprite)
            {
                widgets[i].color = cor;
            }
        }
    }

    /// <summary>
    /// Showing the level also unhides the label that OnAwake hid.
    /// </summary>
    public void SetActiveLevel(string level)
    {
        _level.gameObject.SetActive(true);
        _level.text = level;
    }

    public void Setquatily(bool isOpen)
    {
        _Sprite_grade.gameObject.SetActive(isOpen);
    }

    /// <summary>
    /// Example: with star = 3 and five star children, children 0 to 2 are shown and 3 and 4 are
    /// hidden; repositionNow makes the grid lay them out again.
    /// </summary>
    public void SetActiveStars(int star)
    {
        _grid_stars.gameObject.SetActive(true);
        for (int i = 0; i < _grid_stars.transform.childCount; i++)
        {
            GameObject starObject = _grid_stars.transform.GetChild(i).gameObject;
            starObject.SetActive(star > i);
        }
        _grid_stars.repositionNow = true;
    }

    public void SetSize(int sizeW, int sizeH)
    {
        _icon.width = sizeW;
        _icon.height = sizeH;
    }

    /// <summary>
    /// During a guide the call returns early and the collider is left as it was.
    /// </summary>
    public void SetTipsFace(bool isOpen)
    {
        if (ALDAREX.GuideMgr.IsGuide)
        {
            return;
        }
        if (isOpen)
        {
            // The collider is enabled so the icon receives presses; disabling it stops the tips
            // from opening.
            _icon.gameObject.GetComponent<BoxCollider>().enabled = true;
            UIEventListener.Get(_icon.gameObject).onPress = OpenTipsFace;
        }
        else
        {
            _icon.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }

    /// <summary>
    /// On press, the tip type, this UID and the pressed object's position are written to shared
    /// prop data before the tips panel opens. On release, the panel closes.
    /// </summary>
    void OpenTipsFace(GameObject go, bool state)
    {
        if (state)
        {
            ALDAREX.GameDataMgr.propData.curtipsType = TIPS_TYPE.TP_Beauty;
            ALDAREX.GameDataMgr.propData.curTipsID = (int)UID;
            ALDAREX.GameDataMgr.propData.curtipsPos = go.transform.position;

            ALDAREX.FaceCenter.OpenPropTipsFace();
        }
        else
        {
            ALDAREX.FaceCenter.ClosePropTipsFace();
        }
    }
}
