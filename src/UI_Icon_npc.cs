/*
 * Drives the shared icon prefab for monster NPCs. OnAwake caches the portrait, frame, star row,
 * grade badge, evolve pips and level label, and hides every optional part except the frame.
 * Initialize sets only the portrait, from the monsters config keyed by UID. The caller then shows
 * the frame, stars, grade, evolve pips and level with separate setters. Tips use the shared prop
 * tips face with the monster tips type.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Icon_npc : UI_Icon
{
    public const string NAME = "UI/Share/UI_Icon_npc.prefab";

    private UISprite _icon;
    private UISprite _quatily;
    private UIGrid _grid_stars;
    /// <summary>
    /// Holds seven star transforms, in prefab order.
    /// </summary>
    private List<Transform> _stars = new List<Transform>();
    private UILabel _level;
    private UISprite _Sprite_grade;
    private UISprite _Sprite_grade_SS;
    private UIGrid _grid_jinhua;
    /// <summary>
    /// Holds three evolve sprites, in prefab order.
    /// </summary>
    private List<UISprite> _jinhua_lv = new List<UISprite>();
    public override void OnAwake(GameObject GO)
    {
        base.OnAwake(GO);

        _icon = mTransform.Find("Sprite_icon").GetComponent<UISprite>();
        _level = mTransform.Find("Level_txt").GetComponent<UILabel>();
        _quatily = mTransform.Find("Sprite_quitly").GetComponent<UISprite>();
        _grid_stars = mTransform.Find("Grid_stars").GetComponent<UIGrid>();
        _stars.Add(mTransform.Find("Grid_stars/SpriteStar").GetComponent<Transform>());
        _stars.Add(mTransform.Find("Grid_stars/SpriteStar (1)").GetComponent<Transform>());
        _stars.Add(mTransform.Find("Grid_stars/SpriteStar (2)").GetComponent<Transform>());
        _stars.Add(mTransform.Find("Grid_stars/SpriteStar (3)").GetComponent<Transform>());
        _stars.Add(mTransform.Find("Grid_stars/SpriteStar (4)").GetComponent<Transform>());
        _stars.Add(mTransform.Find("Grid_stars/SpriteStar (5)").GetComponent<Transform>());
        _stars.Add(mTransform.Find("Grid_stars/SpriteStar (6)").GetComponent<Transform>());

        _Sprite_grade = mTransform.Find("Sprite_grade").GetComponent<UISprite>();
        _Sprite_grade_SS = mTransform.Find("Sprite_grade/Sprite_grade_SS").GetComponent<UISprite>();

        _grid_jinhua = mTransform.Find("Grid_jinhua").GetComponent<UIGrid>();
        _jinhua_lv.Add(mTransform.Find("Grid_jinhua/Sprite").GetComponent<UISprite>());
        _jinhua_lv.Add(mTransform.Find("Grid_jinhua/Sprite (1)").GetComponent<UISprite>());
        _jinhua_lv.Add(mTransform.Find("Grid_jinhua/Sprite (2)").GetComponent<UISprite>());
        
        // The optional rows and the grade badge start hidden. SetGrade reaches the badge sprites
        // only through HeroData.SetGrade.
        _grid_jinhua.gameObject.SetActive(false);
        _grid_stars.gameObject.SetActive(false);
        _level.gameObject.SetActive(false);
        _Sprite_grade.gameObject.SetActive(false);
        _Sprite_grade_SS.gameObject.SetActive(false);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _icon = null;
        _quatily = null;
        _grid_stars = null;
        _stars = null;
        _level = null;

        _Sprite_grade = null;
        _Sprite_grade_SS = null;

        _grid_jinhua = null;
        _jinhua_lv = null;
        ALDAREX.FaceCenter.ClosePropTipsFace();
    }

    public override void Initialize(uint _id)
    {
        base.Initialize(_id);
        // Looks up the portrait in the monsters config by UID. On a miss it logs UID and returns,
        // and the previous portrait stays in place.
        JSCMonstersCfg cfg = CfgMgr.Instance.GetMonstersCfg((int)(UID));

        if (cfg == null)
        {
            EDebug.Log(EString.EFormat("找不到ID:{0}的NPC，在Moster表.", UID));
            return;
        }
        _icon.spriteName = cfg.largeIcon;
        
    }

    public void SetQuatily(int quatily)
    {
        _quatily.spriteName = HeroData.GetIconQuatily((HERO_EVOLVE_LEVEL)quatily);
    }

    public void HidQuatily(bool isHide)
    {
        _quatily.gameObject.SetActive(!isHide);
    }

    public void SetActiveStars(int star)
    {
        // The row is shown even when star is 0, with no star visible. The stars keep whatever
        // sprite name they last had, so stars left red by the two-argument overload stay red.
        _grid_stars.gameObject.SetActive(true);
        for (int i = 0; i < _stars.Count; i++)
        {
            _stars[i].gameObject.SetActive(star > i);
        }

        _grid_stars.repositionNow = true;
    }

    public void SetActiveStars(int star,int awaken)
    {
        _grid_stars.gameObject.SetActive(true);
        // When awaken is above 0, red stars replace the normal ones and star is ignored. For
        // example, star 4 with awaken 1 shows one red star.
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

    public void SetGrade(int quatilyforshow)
    {
        HeroData.SetGrade(_Sprite_grade, _Sprite_grade_SS, quatilyforshow);
    }
    public void SetJinhuaLv(HERO_EVOLVE_LEVEL jinhuaLv)
    {
        _grid_jinhua.gameObject.SetActive(true);

        JSCHeroEvolveLevelExchangeCfg cfg = CfgMgr.Instance.GetHeroEvolveLevelExchangeCfg((int)jinhuaLv);
        string spritName = "";
        PROP_QUATILY quatily = (PROP_QUATILY)(cfg.quatily);
        // Only green, blue, purple and orange qualities map to a pip sprite. Other values leave
        // the name empty.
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
            // Shows the first large_quatily pips out of three. For example, 1 shows only pip 0.
            _jinhua_lv[i].gameObject.SetActive(i < cfg.large_quatily);
        }

        _grid_jinhua.repositionNow = true;
    }
    public void SetHui(bool isHui)
    {
        // Inactive children are included in the search, but only sprites whose own active flag is
        // on are recoloured. With isHui true they become (0,1,1), and otherwise white.
        UISprite[] sprite = mTransform.GetComponentsInChildren<UISprite>(true);
        for (int i = 0; i < sprite.Length; i++)
        {
            if (sprite[i].gameObject.activeSelf)
            {
                sprite[i].color = new Color(isHui ? 0 : 1, 1.0f, 1.0f);
            }
        }
    }

    public void SetActiveLevel(string level)
    {
        // The label stays visible after this call, since no method in this class hides it again.
        _level.gameObject.SetActive(true);
        _level.text = level;
    }

    public void SetTipsFace(bool isOpen)
    {
        // During a guide this returns without touching the collider or handler. Passing false
        // disables the collider and keeps the handler.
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
        // Press opens a monster tip for UID at the pressed object's position, and release closes
        // it.
        if (state)
        {
            ALDAREX.GameDataMgr.propData.curtipsType = TIPS_TYPE.TP_Monster;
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
