/*
 * Pet icon built from a prefab. OnAwake finds its child sprites, grid and label, and hides the
 * level, stars and awake marks until a caller turns them on. Initialize resolves a config id,
 * either directly or from a pet instance, and Init draws the icon, grade and quality frame from
 * the pets config. Optional setters add level text, stars, awake marks and a press-to-show tips
 * popup whose state lives in shared prop data.
 */
using UnityEngine;

public class UI_Icon_pet : UI_Icon {
    public new const string NAME = "UI/Share/UI_Icon_pet.prefab";

    private UISprite _icon;

    private UISprite _quatily;
    private UISprite _Sprite_quatily_ditu;

    private UIGrid _grid_stars;
    private UILabel _level;

    private UISprite _Sprite_grade;
    private UISprite _Sprite_grade_SS;
    //突破等级
    private UISprite Sprite_AwakeLevel_sp;
    private UISprite Sprite_AwakeLevel_sp2;

    public string petUiId;
    public override void OnAwake(GameObject GO) {
        base.OnAwake( GO);

        _icon = mTransform.Find("Sprite_icon").GetComponent<UISprite>();
        _quatily = mTransform.Find("Sprite_quitly").GetComponent<UISprite>();
        _level = mTransform.Find("Level_txt").GetComponent<UILabel>();
        _Sprite_grade = mTransform.Find("Sprite_grade").GetComponent<UISprite>();
        _Sprite_grade_SS = mTransform.Find("Sprite_grade/Sprite_grade_SS").GetComponent<UISprite>();
        _Sprite_quatily_ditu = mTransform.Find("Sprite_ditu").GetComponent<UISprite>();
        _grid_stars = mTransform.Find("Grid_stars").GetComponent<UIGrid>();
        Sprite_AwakeLevel_sp = mTransform.Find("Sprite_AwakeLevel_sp").GetComponent<UISprite>();
        Sprite_AwakeLevel_sp2 = mTransform.Find("Sprite_AwakeLevel2_sp").GetComponent<UISprite>();
        _level.gameObject.SetActive(false);
        _grid_stars.gameObject.SetActive(false);
        Sprite_AwakeLevel_sp.gameObject.SetActive(false);
        Sprite_AwakeLevel_sp2.gameObject.SetActive(false);
    }

    public override void OnDestroy() {
        base.OnDestroy();
        _icon = null;
        _quatily = null;
        _grid_stars = null;
        _level = null;
        _Sprite_grade = null;
        _Sprite_grade_SS = null;
        _Sprite_quatily_ditu = null;
        Sprite_AwakeLevel_sp = null;
        Sprite_AwakeLevel_sp2 = null;
        // Closes the tips popup so a tip opened by pressing this icon does not stay after the icon
        // is destroyed.
        ALDAREX.FaceCenter.ClosePropTipsFace();
    }

    /// <summary>
    /// 初始化宠物
    /// </summary>
    public void Init() {
        // UID must already hold a pets config id; both Initialize overloads set it before calling
        // here.
        JSCPetsCfg cfg = CfgMgr.Instance.GetPetsCfg((int)UID);
        _icon.spriteName = cfg.icon;
        //设置武将密级
        PetsData.SetGrade(_Sprite_grade, _Sprite_grade_SS,cfg.intel);
        //设置资质
        _quatily.spriteName = PetsData.GetIconOuterfram(cfg.quatily);

        // The quality value picks both the outer frame and the base map behind the icon.
        _Sprite_quatily_ditu.spriteName = PetsData.GetIconBasemap(cfg.quatily);
    }

    /// <summary>
    /// The string id names a pet instance; its item id becomes the config UID, while the instance
    /// id is kept in petUiId.
    /// </summary>
    public override void Initialize(string _id) {
        PetUnit pet = ALDAREX.GameDataMgr.petsData.GetPetUnit(_id);
        UID = (uint)pet.ItemId;
        petUiId = pet.UiId;
        Init();
    }
    /// <summary>
    /// 不从数据获取，只获取GUID
    /// </summary>
    public void AssinUid(string id) {
        // Only records the instance id; nothing on screen changes.
        petUiId = id;
    }

    public override void Initialize(uint _id) {
        UID = _id;
        Init();
    }

    public void SetColor(Color cor) {
        // Tints only the active sprites among the base widgets; labels keep their colour.
        for (int i = 0; i < widgets.Length; i++) {
            if (widgets[i].gameObject.activeSelf) {
                if (widgets[i] is UISprite) {
                    (widgets[i] as UISprite).color = cor;
                }
        
            }
        }
    }

    public void SetActiveLevel(string level) {
        _level.gameObject.SetActive(true);
        _level.text = level;
    }

    public void SetAwakeLevel(string level, int openData) {
        // 2 为长图　１为　正方形图
        Sprite_AwakeLevel_sp.gameObject.SetActive(openData == 2);
        Sprite_AwakeLevel_sp2.gameObject.SetActive(openData == 1);
        Sprite_AwakeLevel_sp.spriteName = level;
        Sprite_AwakeLevel_sp2.spriteName = level;
    }

    public void CloseAwakeLevel() {
        Sprite_AwakeLevel_sp.gameObject.SetActive(false);
        Sprite_AwakeLevel_sp2.gameObject.SetActive(false);
    }

    public void SetActiveStars(int star) {
        _grid_stars.gameObject.SetActive(true);
        // Above 7 the stars turn red and count from 8, so star 9 shows two red stars; 7 or less
        // shows that many plain stars. The shown count is capped by the number of grid children.
        if (star > 7) { //是红星
            for (int i = 0; i < _grid_stars.transform.childCount; i++) {
                _grid_stars.transform.GetChild(i).gameObject.GetComponent<UISprite>().spriteName = "star(red)";
                _grid_stars.transform.GetChild(i).gameObject.SetActive(i < star - 7);
            }
        } else {
            for (int i = 0; i < _grid_stars.transform.childCount; i++) {
                _grid_stars.transform.GetChild(i).gameObject.GetComponent<UISprite>().spriteName = "star";
                _grid_stars.transform.GetChild(i).gameObject.SetActive(i < star);
            }
        }
        // Makes the grid lay out the shown stars again.
        _grid_stars.repositionNow = true;
    }

    /// <summary>
    /// 设置是否长按弹出Tips
    /// </summary>
    public void SetTipsFace( bool isOpen) {
        // During the guide, the collider and handler are left unchanged.
        if(ALDAREX.GuideMgr.IsGuide){
            return;
        }
        if(isOpen){
            _icon.gameObject.GetComponent<BoxCollider>().enabled = true;
            UIEventListener.Get(_icon.gameObject).onPress = OpenTipsFace;
        }
        else{
            _icon.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }
    
    private void OpenTipsFace(GameObject go, bool state) {
            // Pressing down opens the tips for this pet config at the icon position; releasing
            // closes it.
            if (state) {
                ALDAREX.GameDataMgr.propData.curtipsType = TIPS_TYPE.TP_Pet;
                ALDAREX.GameDataMgr.propData.curTipsID = (int)UID;
                ALDAREX.GameDataMgr.propData.curtipsPos = go.transform.position;
                ALDAREX.FaceCenter.OpenPropTipsFace();
            } else {
                ALDAREX.FaceCenter.ClosePropTipsFace();
            }
    }
}
