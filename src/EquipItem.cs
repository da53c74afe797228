/*
 * Renders one equipment or treasure row in an equip list and handles its two buttons.
 * Init(EquipPutUnit) stores the recommendation data and forwards to Init(string, ...) in
 * wear_equip mode. Init(string, ...) picks the EquipUnit and sets the wear button's look. It then
 * lays out the tip blocks through SetComactive and fills the icon, name, attribute columns and
 * owner label. The wear button either sends a put request for the currently selected hero or, for
 * a recommended item, opens a getway or rob screen, while the go button selects the item in
 * equipData and opens the strengthen screen.
 */
using CEvent;
using UnityEngine;
using ZMG;

public class EquipItem : UI.ItemBase 
{
    public const string NAME = "UI/EquipUI/EquipItem.prefab";

    /// <summary>
    /// Key of the shown item in equipData; the icon, the put request and the strengthen selection
    /// all read it.
    /// </summary>
    private string equipID;
    private int itemID;
    /// <summary>
    /// Selects the layout. main_equip gets the go button and its own background. wear_equip gets
    /// the wear button, recommendation tips and the fate tag.
    /// </summary>
    public enum OpenTheway
    {
        // 主界面打开的 显示升级
        main_equip = 0,
        // 上阵列表打开的
        wear_equip = 1,
    };
    
    /// <summary>
    /// Recommendation and layout data, set only by Init(EquipPutUnit). Init(string, ...) clears it
    /// when isEquipPut is false, so null marks a plain list row.
    /// </summary>
    private EquipPutUnit equipPutUnit = null;
    /// <summary>
    /// Unit whose type, attributes and owner are displayed; every Init that reaches Init(string,
    /// ...) replaces it.
    /// </summary>
    private EquipUnit unit;

    [SerializeField]
    private UIButton _button_go;

    [SerializeField]
    private UIButton _button_wear;

    [SerializeField]
    private InstanceIconItem _insIcon;

    [SerializeField]
    private UILabel _labName;

    [SerializeField]
    private UILabel _labAttribute_key;

    [SerializeField]
    private UILabel _labAttribute_value;

    [SerializeField]
    private UILabel _labState;


    [SerializeField]
    private UISprite Sprite_bj;



    [SerializeField]
    private UILabel Label_refine;


    [SerializeField]
    private Transform Tips_tr;
    [SerializeField]
    private UILabel Label_Group_txt;


    [SerializeField]
    private Transform Mian_tr;
    [SerializeField]
    private UILabel Label_wear_txt;

  


    [SerializeField]
    private Transform Tips02_tr;
    [SerializeField]
    private UILabel Label_Group02_txt;


    [SerializeField]
    private Transform Tips03_tr;
    [SerializeField]
    private UILabel Label_Group03_txt;


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        
        // Every widget is looked up under Mian_tr, so hiding Mian_tr in Init(EquipPutUnit) hides
        // all of the row's content.
        Label_wear_txt = mTransform.Find("Mian_tr/Button_wear_btn/Label_wear_txt").GetComponent<UILabel>();
        Mian_tr = mTransform.Find("Mian_tr");
        Label_Group_txt = mTransform.Find("Mian_tr/Tips_tr/Label_Group_txt").GetComponent<UILabel>();
        Tips_tr = mTransform.Find("Mian_tr/Tips_tr");
        Label_Group02_txt = mTransform.Find("Mian_tr/Tips02_tr/Label_Group02_txt").GetComponent<UILabel>();
        Tips02_tr = mTransform.Find("Mian_tr/Tips02_tr");
        Label_Group03_txt = mTransform.Find("Mian_tr/Tips03_tr/Label_Group03_txt").GetComponent<UILabel>();
        Tips03_tr = mTransform.Find("Mian_tr/Tips03_tr");
        Label_refine = mTransform.Find("Mian_tr/Label_refine").GetComponent<UILabel>();
        Sprite_bj = mTransform.Find("Mian_tr/Sprite_bj").GetComponent<UISprite>();
        _button_go = mTransform.Find("Mian_tr/Button_go_btn").GetComponent<UIButton>();
        _button_wear = mTransform.Find("Mian_tr/Button_wear_btn").GetComponent<UIButton>();
        _insIcon = new InstanceIconItem(mTransform.Find("Mian_tr/Icon"), IconType.Icon_equip);
        _labName = mTransform.Find("Mian_tr/Label_Name").GetComponent<UILabel>();
        _labAttribute_key = mTransform.Find("Mian_tr/Widget_info_tween/Label_attribute_key").GetComponent<UILabel>();
        _labAttribute_value = mTransform.Find("Mian_tr/Widget_info_tween/Label_attribute_value").GetComponent<UILabel>();
        _labState = mTransform.Find("Mian_tr/Label_state").GetComponent<UILabel>();
        // Must run after the lookups above, because it subscribes on _button_wear and _button_go.
        RegisterBtnEvent();
        
    }

    public override void OnDestroy()
    {
        // Destroys the row's GameObject before base cleanup, then drops references; _insIcon is
        // torn down before its reference is cleared.
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
        Label_wear_txt = null;
        Label_Group_txt = null;
        Tips_tr = null;
        Label_Group02_txt = null;
        Tips02_tr = null;
        Label_Group03_txt = null;
        Tips03_tr = null;
        Label_refine = null;
        Sprite_bj = null;
        _button_go = null;
        _button_wear = null;
        _insIcon.OnDestroy();
        _insIcon = null;
        _labName = null;
        _labAttribute_key = null;
        _labAttribute_value = null;
        _labState = null;
        Mian_tr = null;
        unit = null;
        equipPutUnit = null;
    }

    private void RegisterBtnEvent()
    {
        UIEventListener.Get(_button_wear.gameObject).onClick += (go) =>
        {
            // Wearing is refused while the selected hero is in a peak-trial battle: a floating
            // text is shown and nothing else in the handler runs.
            if(ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)ALDAREX.GameDataMgr.heroData.CurSeleteHeroId))
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ExtraFocusText, 0, JSUtil.FormatUIString(400174));
                return;
            }
            // 是推荐装备
            if (equipPutUnit != null && equipPutUnit.isRecommendEquip)
            {
                // 判断是装备还是宝物
                // 如果没有 跳转到获取界面
                if (unit.Type == PROP_TYPE.PT_EQUIP)
                {
                    // For PT_EQUIP, the getway screen is primed with the recommended id and the
                    // selected equip type before it opens; any other type opens the rob screen
                    // instead.
                    ALDAREX.GameDataMgr.getwayData.id = equipPutUnit.id;
                    ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Equip, ALDAREX.GameDataMgr.equipData.CurSeleteEquipType);
                     ALDAREX.FaceCenter.OpenPropGetwayFace();

                }
                else
                {
                    ALDAREX.FaceCenter.OpenRobFace();
                }
                // A recommended row never sends a put request.
                return;
            }
            
            HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
			// Hero attributes are cached just before the request that puts this single equipment
			// key on the currently selected hero.
			heroUnit.CacheBeforHeroAtt();
            MsgEquip.Instance.ReqEquipPut(heroUnit.id, new string[] { equipID });
            ALDAREX.FaceCenter.CloseEquipSeleteFace();
            ALDAREX.FaceCenter.CloseEquipInfoFace();
            // Records the changed key and snapshots the hero's type-2 fates and current suit list
            // as they stand at the click.
            ALDAREX.GameDataMgr.equipData.changeEquip = equipID;
            ALDAREX.GameDataMgr.heroData.beforWithEageList = ALDAREX.GameDataMgr.heroData.GetFateIds(heroUnit.id, 2);
            ALDAREX.GameDataMgr.equipData.beforeSuitList = ALDAREX.GameDataMgr.equipData.GetCurSuitInfoList(heroUnit.id);
            // An item already worn by some hero (heroId not 0) marks this action as a replacement.
            if (unit.heroId != 0)
            {
                ALDAREX.GameDataMgr.equipData.isReplace = true;
            }
            
            // Subscribes equipData.PlayAddAttribute to EV_HERO_INFO after the snapshots above are
            // stored.
            ZEventCenter.AddEventListener("EV_HERO_INFO", ALDAREX.GameDataMgr.equipData.PlayAddAttribute);
        };

        UIEventListener.Get(_button_go.gameObject).onClick += onClickOpendBtn;
    }

    /// <summary>
    /// Selects this item for the strengthen screen. NextType follows its type: PT_EQUIP gives
    /// NT_BagEquip and any other type gives NT_BagBaowu. The screen then opens in ST_streng mode.
    /// </summary>
    private void onClickOpendBtn(GameObject go)
    {
        if (unit.Type == PROP_TYPE.PT_EQUIP)
        {
            ALDAREX.GameDataMgr.equipData.NextType = NextEquipType.NT_BagEquip;
        }
        else
        {
            ALDAREX.GameDataMgr.equipData.NextType = NextEquipType.NT_BagBaowu;
        }
        EquipStrengthenFaceMdt.openType = EquipStrengthenFaceMdt.ShowType.ST_streng;
        ALDAREX.GameDataMgr.equipData.CurSeleteEquipId = equipID;
		ALDAREX.GameDataMgr.equipData.CurSeleteItemId = (uint)itemID;
        ALDAREX.FaceCenter.OpenEquipStrengFace();
    }

    /// <summary>
    /// First resets the refine label, every tip block and the Mian_tr offset, so nothing set by an
    /// earlier Init stays visible. It then picks the background and, in wear_equip with
    /// recommendation data, shifts the row and shows tips.
    /// </summary>
    private void SetComactive(OpenTheway Open)
    {
        Label_refine.gameObject.SetActive(false);
        Mian_tr.localPosition = Vector3.zero;
        Tips_tr.localPosition = Vector3.zero;

        Tips_tr.gameObject.SetActive(false);
        Tips02_tr.localPosition = Vector3.zero;

        Tips02_tr.gameObject.SetActive(false);
        Tips03_tr.localPosition = Vector3.zero;

        Tips03_tr.gameObject.SetActive(false);


        if (Open == OpenTheway.main_equip)
        {
            Sprite_bj.spriteName = "zbjmitembg";
        }
        else
        {
            Sprite_bj.spriteName = "WJHZBGPIC";
            // 有推荐装备 显示推荐内容
            if (equipPutUnit != null)
            {
                // Each moveTimes step moves the row down 80 units; moveTimes 2 gives y -160.
                Mian_tr.localPosition = new Vector3(0, -80 * equipPutUnit.moveTimes, 0);

                //推荐装备
                if (equipPutUnit.isRecommendEquip)
                {
                    // Recommended row: Tips03 sits above at +160, Tips02 below at -160 and Tips
                    // below at -240. Any combination of the three flags can show.
                    if (equipPutUnit.isUpRecommend)
                    {
                        Tips03_tr.gameObject.SetActive(true);
                        Tips03_tr.localPosition = new Vector3(0, 160, 0);
                        Label_Group03_txt.text = JSUtil.FormatUIString(40635);
                    }

                    if (equipPutUnit.isDownNoPut)
                    {
                        Tips02_tr.gameObject.SetActive(true);
                        Tips02_tr.localPosition = new Vector3(0, -160, 0);
                        Label_Group02_txt.text = JSUtil.FormatUIString(40636);
                    }
                    if (equipPutUnit.isDownHavePut)
                    {
                        Tips_tr.gameObject.SetActive(true);
                        Tips_tr.localPosition = new Vector3(0, -240, 0);
                        Label_Group_txt.text = JSUtil.FormatUIString(40637);
                    }
                }
                else
                {
                    // When both isUpNoPut and isUpHavePut hold, Tips sits at +160 and Tips02
                    // stacks above it at +210.
                    if (equipPutUnit.isUpNoPut)
                    {
                        if (equipPutUnit.isUpHavePut)
                        {
                            Tips_tr.gameObject.SetActive(true);
                            Tips_tr.localPosition = new Vector3(0, 160, 0);
                            Label_Group_txt.text = JSUtil.FormatUIString(40637);

                            Tips02_tr.gameObject.SetActive(true);
                            Tips02_tr.localPosition = new Vector3(0, 210, 0);
                            Label_Group02_txt.text = JSUtil.FormatUIString(40636);
                        }
                        else
                        {
                            Tips02_tr.gameObject.SetActive(true);
                            Tips02_tr.localPosition = new Vector3(0, 160, 0);
                            Label_Group02_txt.text = JSUtil.FormatUIString(40636);
                        }

                    }
                    else if (equipPutUnit.isUpHavePut)
                    {
                        Tips_tr.gameObject.SetActive(true);
                        Tips_tr.localPosition = new Vector3(0, 160, 0);
                        Label_Group_txt.text = JSUtil.FormatUIString(40637);
                    }

                    // This check runs after the upper ones. If isUpHavePut and isDownHavePut both
                    // hold, Tips_tr ends at -160 and is shown only in the lower position.
                    if (equipPutUnit.isDownHavePut)
                    {
                        Tips_tr.gameObject.SetActive(true);
                        Tips_tr.localPosition = new Vector3(0, -160, 0);
                        Label_Group_txt.text = JSUtil.FormatUIString(40637);
                    }
                }

            }
        }

        // In either mode exactly one of the two buttons is visible.
        _button_go.gameObject.SetActive(Open == OpenTheway.main_equip);
        _button_wear.gameObject.SetActive(Open == OpenTheway.wear_equip);
    }

    /// <summary>
    /// isEquipPut true keeps the equipPutUnit stored by Init(EquipPutUnit). Callers passing false
    /// clear it, so the branches below and SetComactive see no recommendation data.
    /// </summary>
    public void Init(string id,OpenTheway Open, bool isEquipPut = false)
    {
        if (isEquipPut == false)
        {
            equipPutUnit = null;
        }
        equipID = id;

        // 是推荐装备 就是新的  单一状态
        if (equipPutUnit != null && equipPutUnit.isRecommendEquip)
        {
            // A recommended row gets a fresh EquipUnit holding only the recommended id, not one
            // looked up in equipData.
            unit = new EquipUnit();
            unit.id = equipPutUnit.id;
            _button_wear.normalSprite = "tongyonganniuhuang";
            Label_wear_txt.text = JSUtil.FormatUIString(2022);

        }
        else
        {
            // Other rows read the stored unit. heroId 0 means no hero wears it, and that decides
            // the wear button's sprite and text.
            unit = ALDAREX.GameDataMgr.equipData.GetEquipUnit(equipID);

            if (unit.heroId == 0)
            {
                _button_wear.normalSprite = "tongyonganniuhuang";
                Label_wear_txt.text = JSUtil.FormatUIString(60000);
            }
            else
            {
                _button_wear.normalSprite = "axgan_zonghong";
                Label_wear_txt.text = JSUtil.FormatUIString(60005);
            }

        }

        // Runs after equipPutUnit and unit are settled, because it reads equipPutUnit.
        SetComactive(Open);
        
        // The icon callback has two paths. A recommended row is initialised by its recommended id
        // with level and refine states off. Any other row uses equipID with both on and an info
        // face chosen from Type.
        _insIcon.SetIconType(() =>
         {
             if (equipPutUnit != null && equipPutUnit.isRecommendEquip)
             {
                 _insIcon.EquipIcon.Initialize(equipPutUnit.id);
                 _insIcon.EquipIcon.SetLevelState(false, 0);
                 _insIcon.EquipIcon.SetRefineLevelState(false, 0);
             }
             else
             {

                 _insIcon.EquipIcon.Initialize(equipID);
                 _insIcon.EquipIcon.SetLevelState(true, -1);
                 _insIcon.EquipIcon.SetRefineLevelState(true, -1);
                 if (unit.Type == PROP_TYPE.PT_EQUIP)
                 {
                     _insIcon.EquipIcon.SetEquipInfoFace(true, NextEquipType.NT_BagEquip);
                 }
                 else if (unit.Type == PROP_TYPE.PT_BAOWU)
                 {
                     _insIcon.EquipIcon.SetEquipInfoFace(true, NextEquipType.NT_BagBaowu);
                 }
                 else
                 {
                     _insIcon.EquipIcon.SetEquipInfoFace(true, NextEquipType.None);
                 }
             }
         });
        
        JSUtil.SetNameStr(_labName, unit);
        
        // Key and value columns are built in step, one line each per attSumList entry, so their
        // rows align. Two entries give two lines, each ending in a newline, and an empty list
        // leaves both labels empty.
        string key = "";
        string value = "";
        if (unit.Type == PROP_TYPE.PT_BAOWU)
        {
            for (int i = 0; i < unit.attSumList.Count; i++)
            {
                key += EString.EFormat("{0}\n", unit.attSumList[i].key);
                value += EString.EFormat("{0}\n", unit.attSumList[i].value);
            }

        }
        else
        {
            for (int i = 0; i < unit.attSumList.Count; i++)
            {
                key += EString.EFormat("{0}\n", unit.attSumList[i].key);
                value += EString.EFormat("{0}\n", unit.attSumList[i].value);
            }
        }
        // A fate tag is shown only when the hero's state is at least HS_PRIMARY (owned) and one
        // of its type-2 fates includes this item. The first match ends the search.
        if (Open == OpenTheway.wear_equip)
        {
            HeroUnit curHeroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
            if(curHeroUnit!=null&&(int)curHeroUnit.state>=(int)HERO_STATE.HS_PRIMARY)
            {
            for (int i = 0; i < curHeroUnit.WithEage.Length; i++)
            {
                HeroWithEageUnit withEage = ALDAREX.GameDataMgr.heroData.GetHeroEageUnit((int)curHeroUnit.WithEage[i]);
                if (withEage.cfg.type == 2&&ALDAREX.GameDataMgr.heroData.IsHaveEageId(withEage, (int)unit.id))
                {
                    Label_refine.gameObject.SetActive(true);
                    Label_refine.text = JSUtil.FormatUIString(40639);
                    break;
                }
            }
            }else
            {
                Label_refine.gameObject.SetActive(false);
            }
        }
        
        _labAttribute_key.text = key;
        _labAttribute_value.text = value;
        // The owner label stays empty for heroId 0; otherwise it formats text 40011 with the
        // wearing hero's name.
        _labState.text = unit.heroId == 0 ? "" : JSUtil.FormatUIString(40011, ALDAREX.GameDataMgr.heroData.GetHeroUnit(unit.heroId).name);

    }
    

    /// <summary>
    /// When isHide is set, Mian_tr is hidden and the method returns without touching equipID or
    /// unit, which keep their values from an earlier Init.
    /// </summary>
    public void Init(EquipPutUnit equipPutUnit)
    {
        this.equipPutUnit = equipPutUnit;

        if (equipPutUnit.isHide)
        {
            Mian_tr.gameObject.SetActive(false);
            return;
        }
        else
        {
            Mian_tr.gameObject.SetActive(true);
            // Passing true keeps the equipPutUnit stored just above.
            Init(equipPutUnit.equipID, OpenTheway.wear_equip, true);
        }

    }

    private void OnDisable()
    {
    }
}
