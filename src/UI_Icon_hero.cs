/*
 * Drives the shared hero icon prefab: portrait, quality frame, background, grade badge, star row,
 * evolve pips and level label. OnAwake caches the children and hides the level, star and evolve
 * rows until a setter turns them on. Each Initialize overload sets UID and then fills the icon
 * from a different source: player hero data, a HeroUnit, a Fighting record, or the hero config
 * alone. Tap behaviour is chosen by one of SetHeroInfoFace, SetHeroChipFace or SetTipsFace, each
 * of which toggles the icon sprite's BoxCollider and attaches a handler.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Icon_hero : UI_Icon
{
    public const string NAME = "UI/Share/UI_Icon_hero.prefab";

    private UISprite _icon;
    private UISprite _quatily;
    /// <summary>
    /// Holds seven star transforms, in prefab order; SetActiveStars shows a prefix of them.
    /// </summary>
    private List<Transform> _stars = new List<Transform>();
    private UIGrid _grid_stars;
    private UILabel _level;
    private UIGrid _grid_jinhua;
    /// <summary>
    /// Holds three evolve sprites, in prefab order; SetJinhuaLv shows a prefix of them.
    /// </summary>
    private List<UISprite> _jinhua_lv = new List<UISprite>();
    private UISprite _Sprite_grade;
    private UISprite _Sprite_grade_SS;
    private UISprite _Sprite_ditu;
    public override void OnAwake(GameObject GO)
    {
        base.OnAwake(GO);

        _icon = mTransform.Find("Sprite_icon").GetComponent<UISprite>();
        _quatily = mTransform.Find("Sprite_quitly").GetComponent<UISprite>();
        _level = mTransform.Find("Level_txt").GetComponent<UILabel>();
        _Sprite_grade = mTransform.Find("Sprite_grade").GetComponent<UISprite>();
        _Sprite_grade_SS = mTransform.Find("Sprite_grade/Sprite_grade_SS").GetComponent<UISprite>();
        _Sprite_ditu = mTransform.Find("Sprite_ditu").GetComponent<UISprite>();

        _grid_stars = mTransform.Find("Grid_stars").GetComponent<UIGrid>();
        _stars.Add(mTransform.Find("Grid_stars/SpriteStar").GetComponent<Transform>());
        _stars.Add(mTransform.Find("Grid_stars/SpriteStar (1)").GetComponent<Transform>());
        _stars.Add(mTransform.Find("Grid_stars/SpriteStar (2)").GetComponent<Transform>());
        _stars.Add(mTransform.Find("Grid_stars/SpriteStar (3)").GetComponent<Transform>());
        _stars.Add(mTransform.Find("Grid_stars/SpriteStar (4)").GetComponent<Transform>());
        _stars.Add(mTransform.Find("Grid_stars/SpriteStar (5)").GetComponent<Transform>());
        _stars.Add(mTransform.Find("Grid_stars/SpriteStar (6)").GetComponent<Transform>());
        _grid_jinhua = mTransform.Find("Grid_jinhua").GetComponent<UIGrid>();
        _jinhua_lv.Add(mTransform.Find("Grid_jinhua/Sprite").GetComponent<UISprite>());
        _jinhua_lv.Add(mTransform.Find("Grid_jinhua/Sprite (1)").GetComponent<UISprite>());
        _jinhua_lv.Add(mTransform.Find("Grid_jinhua/Sprite (2)").GetComponent<UISprite>());
        // These rows start hidden, and only SetActiveLevel, SetActiveStars and SetJinhuaLv turn
        // them back on.
        _level.gameObject.SetActive(false);
        _grid_stars.gameObject.SetActive(false);
        _grid_jinhua.gameObject.SetActive(false);

    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _icon = null;
        _quatily = null;
        _stars.Clear();
        _stars = null;
        _grid_stars = null;
        _level = null;
        _grid_jinhua = null;
        _jinhua_lv.Clear();
        _jinhua_lv = null;

        _Sprite_grade = null;
        _Sprite_grade_SS = null;
        _Sprite_ditu = null;
        ALDAREX.FaceCenter.ClosePropTipsFace();
    }
    /// <summary>
    /// The background sprite is shown only when basemap is non-empty. A null or "" basemap hides
    /// it, and the icon and frame are still assigned.
    /// </summary>
    public void Init(string icon,string quatity,string basemap)
    {
        _icon.spriteName = icon;
        _quatily.spriteName = quatity;
        _Sprite_ditu.spriteName = basemap;
        _Sprite_ditu.gameObject.SetActive(!string.IsNullOrEmpty(basemap));
    }
    public override void Initialize(uint _id)
    {
        base.Initialize(_id);

        // Reads the player's own hero by UID. If no unit is found, the visuals keep whatever they
        // showed before, though UID has already changed.
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(UID);

        if (hero != null)
        {
            Init(hero.Icon, HeroData.GetIconQuatily(hero.quatily), HeroData.GetIconBasemap(hero.quatily));
            SetGrade(hero.IntelligenceTip);
        }
    }

    public void Initialize(HeroUnit hero)
    {
        base.Initialize(hero.id);

        // The quality frame and the background are both derived from the same hero.quatily value.
        Init(hero.Icon, HeroData.GetIconQuatily(hero.quatily),HeroData.GetIconBasemap(hero.quatily));
    
        SetGrade(hero.IntelligenceTip);
    }

    public void Initialize(Fighting hero)
    {
        base.Initialize((uint)hero.heroID);
        // Builds the icon from config by heroID. The frame and background follow the fight
        // record's evolveLevel, and the grade follows the config's intelligence.
        JSCHerosCfg cfg = CfgMgr.Instance.GetHerosCfg(hero.heroID);

        Init(cfg.largeIcon, HeroData.GetIconQuatily((HERO_EVOLVE_LEVEL)hero.evolveLevel), HeroData.GetIconBasemap((HERO_EVOLVE_LEVEL)hero.evolveLevel));
        SetGrade(cfg.intelligence);
    }

    public void InitializeLocal(uint _id)
    {
        // Sets UID directly rather than through base.Initialize, and reads only the hero config.
        // An unknown id leaves the visuals unchanged.
        UID = _id;
        JSCHerosCfg cfg = CfgMgr.Instance.GetHerosCfg((int)(UID));
        if (cfg != null)
        {
            Init(cfg.largeIcon, HeroData.GetIconQuatily((HERO_EVOLVE_LEVEL)cfg.quatily), HeroData.GetIconBasemap((HERO_EVOLVE_LEVEL)cfg.quatily));
            SetGrade(cfg.quatilyforshow);
        }
    }

    public void SetGrade(int quatilyforshow)
    {
        HeroData.SetGrade(_Sprite_grade, _Sprite_grade_SS, quatilyforshow);
    }

    public void SetGardeShow(bool show)
    {
        _Sprite_grade.gameObject.SetActive(show);
        _Sprite_grade_SS.gameObject.SetActive(show);
    }

    public void SetQuatily(int quatily)
    {
       _quatily.spriteName = HeroData.GetIconQuatily((HERO_EVOLVE_LEVEL)quatily);
    }

    public void HidQuatily(bool isHide)
    {
        _quatily.gameObject.SetActive(!isHide);
    }

    public void ShowIcon(string iconName)
    {
        _icon.spriteName = iconName;
    }

    public void LockIcon(bool active)
    {
        // Iterates the widgets array held by the base class and affects only UISprites whose own
        // active flag is on. When active is false, the red channel drops to 0 while green and blue
        // stay at 1.
        for (int i = 0; i < widgets.Length; i++)
        {
            if (widgets[i].gameObject.activeSelf && widgets[i] is UISprite)
            {
                widgets[i].color = new Color(active ? 1 : 0, 1.0f, 1.0f);
            }
            
        }

    }

    public void SetHui(bool isHui)
    {
        // Inactive children are included in the search. The activeSelf check then skips sprites
        // switched off themselves, but still tints an active sprite under an inactive parent. With
        // isHui true, the colour becomes (0,1,1).
        UISprite[] sprite = mTransform.GetComponentsInChildren<UISprite>(true);
        for (int i = 0; i < sprite.Length; i++)
        {
            if (sprite[i].gameObject.activeSelf)
            {
                sprite[i].color = new Color(isHui ? 0 : 1, 1.0f, 1.0f);
            }
        }
    }

    public UISprite Icon()
    {
        // Enables the icon's collider before returning it, so the caller can attach its own input
        // handlers.
        _icon.gameObject.GetComponent<BoxCollider>().enabled = true;
        return _icon;
    }

    public void SetActiveLevel(string level)
    {
        _level.gameObject.SetActive(true);
        _level.text = level;
    }

    public void SetJinhuaLv(HERO_EVOLVE_LEVEL jinhuaLv)
    {
        // The evolve grid is shown even if no pip ends up visible.
        _grid_jinhua.gameObject.SetActive(true);

        JSCHeroEvolveLevelExchangeCfg cfg = CfgMgr.Instance.GetHeroEvolveLevelExchangeCfg((int)jinhuaLv);
        string spritName = "";
        PROP_QUATILY quatily = (PROP_QUATILY)(cfg.quatily);
        // Only green, blue, purple and orange qualities map to a pip sprite. Any other value
        // leaves the sprite name empty.
        switch (quatily)
        {
            case PROP_QUATILY.PQ_GREEN: spritName = "wjpz_lv"; break;
            case PROP_QUATILY.PQ_BLUE: spritName = "wjpz_lan"; break;
            case PROP_QUATILY.PQ_PURPLE: spritName = "wjpz_zi"; break;
            case PROP_QUATILY.PQ_ORANGE: spritName = "wjpz_cheng"; break;
        }
        for (int i = 0; i < _jinhua_lv.Count; i++)
        {
            _jinhua_lv[i].spriteName = spritName;
            // Shows the first large_quatily pips. For example, 2 shows pips 0 and 1 and hides pip
            // 2, and values of 3 or more show all three.
            _jinhua_lv[i].gameObject.SetActive(i < cfg.large_quatily);
        }

        // Asks the UIGrid to lay out its active children again, so hidden pips leave no gaps.
        _grid_jinhua.repositionNow = true;
    }

    public void SetActiveStars(int star)
    {
        SetActiveStars(star, 0);
    }
    public void SetActiveStars(int[] starAndAwaken)
    {
        // The array must hold at least two entries: the star count at index 0 and the awaken count
        // at index 1.
        SetActiveStars(starAndAwaken[0], starAndAwaken[1]);
    }
    public void SetActiveStars(int star,int awaken)
    {
        // Zero stars with zero awaken hides the whole row.
        if(star == 0 && awaken == 0)
        {
            _grid_stars.gameObject.SetActive(false);
            return;
        }
         else
            _grid_stars.gameObject.SetActive(true);
        // Awakening replaces the normal stars. For example, star 5 with awaken 2 shows two red
        // stars and ignores the 5, while star 3 with awaken 0 shows three plain stars. Counts
        // above seven show all seven.
        if (awaken > 0)
        {
            for (int i = 0; i < _stars.Count; i++)
            {
                _stars[i].GetComponent<UISprite>().spriteName = "pinzhistar(red)";
                _stars[i].gameObject.SetActive(awaken > i);
            }
        }
        else
        {
            for (int i = 0; i < _stars.Count; i++)
            {
                _stars[i].GetComponent<UISprite>().spriteName = "pinzhistar";
                _stars[i].gameObject.SetActive(star > i);
            }
        }

        _grid_stars.repositionNow = true;
    }

    

    public void SetHeroInfoFace(bool isOpen)
    {
        if (isOpen)
        {
            _icon.gameObject.GetComponent<BoxCollider>().enabled = true;
            // Assigning with = replaces any earlier click handler, so one click opens the info face
            // once; disabling only turns off the collider.
            UIEventListener.Get(_icon.gameObject).onClick = (go) =>
            {
                ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = UID;
                ALDAREX.GameDataMgr.heroData.CurIndexTogger = HeroInfoFaceMdt.HeroInfoPanelToggle.hpt_xiangqing;
                ALDAREX.FaceCenter.OpenHeroInfoFace();
            };
        }
        else
        {
            _icon.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        
    }

    public void SetHeroChipFace(bool isOpen,HeroChipInfoMdt.HeroType type)
    {
        if (isOpen)
        {
            _icon.gameObject.GetComponent<BoxCollider>().enabled = true;
            // Also assigned with =; type is captured when this is called, not when clicked.
            UIEventListener.Get(_icon.gameObject).onClick = (go) =>
            {
                ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = UID;
                HeroChipInfoMdt.heroType = type;
                ALDAREX.FaceCenter.OpenHeroChipInfoFace();
            };
        }
        else
        {
            _icon.gameObject.GetComponent<BoxCollider>().enabled = false;
        }

    }

    public void SetTipsFace(bool isOpen)
    {
        // During a guide this returns before the collider or handler is changed.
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
    /// <summary>
    /// Press opens the prop tips face as a hero tip for UID at the icon's position, and release
    /// closes it.
    /// </summary>
    private void OpenTipsFace(GameObject go, bool state)
    {
        if (state)
        {
            ALDAREX.GameDataMgr.propData.curtipsType = TIPS_TYPE.TP_Hero;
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
