/*
 * Drives one reusable item icon widget: OnAwake caches its child sprites, labels and effect
 * objects, and an Initialize variant then fills them from an item, reward box, soul or beauty
 * config. Six sprites carry the icon on different atlases, and each Initialize variant that gets
 * past its config check shows exactly one of them. Initialize(uint) picks that sprite from the
 * item type and stores flags that SetScrollView and SetBox read later to decide which collider to
 * enable. The other setters change the number, name, size, colour, frame and effect markers, or
 * wire colliders to faces opened through ALDAREX.FaceCenter by copying _icon's handler to the
 * other five sprites. OnDestroy drops the cached references, closes the prop tips face and
 * releases any pending atlas load.
 */
using System;
using UnityEngine;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;

public class UI_Icon_goods : UI_Icon
{
    public const string NAME = "UI/Share/UI_Icon_goods.prefab";
    private UILabel _number;
    /// <summary>
    /// _icon through _icon06 usually hold the same sprite name, each on its own atlas. Visibility,
    /// not the name, decides which one the player sees, so every Initialize variant sets the active
    /// state of all six.
    /// </summary>
    private UISprite _icon;
    private UISprite _icon02;
    private UISprite _icon03;
    private UISprite _icon04;
    private UISprite _icon05;
    private UISprite _icon06;
    private UISprite _quatily;
    private GameObject _liuguang;
    private UISprite _suipian;
    private UISprite _double;
    private GameObject _double_x2;
    #region 新增
    private UILabel obj_LoyaltySoulType;
    #endregion
    private UILabel _name;
    private UISprite _liuguangFrame;
    /// <summary>
    /// Only Initialize(uint) sets these two fields. The other Initialize variants leave whatever an
    /// earlier call stored, and SetSuiPain(true), SetLiuGuang(true) and the SetName overloads read
    /// them.
    /// </summary>
    JSCItemCfg cfg;
    PropUnit propUnit;
    private GameObject _chouKaLV;//抽卡光效用
    private GameObject _chouKaLan;//抽卡光效用
    private GameObject _chouKaZi;//抽卡光效用
    private GameObject _chouKaCheng;//抽卡光效用
    private GameObject _chouKaBai;//抽卡光效用

    /// <summary>
    /// Each is added by the first SetScrollView call for its direction and then reused, so later
    /// calls only retarget its scrollView.
    /// </summary>
    private UIDragScrollView horizontal_sv =null;
    private UIDragScrollView vertical_sv = null;
    /// <summary>
    /// Initialize(uint) sets these from cfg.type. The type lists for isOther, isOther3, isOther4
    /// and isOther6 share no value, so at most one of those four is true. isOther5 can be true
    /// alongside one of them and then gives way.
    /// </summary>
    bool isOther = false;
    bool isOther3 = false;
    bool isOther4 = false;
    bool isOther5 = false;
    bool isOther6 = false;
    /// <summary>
    /// Handle of the atlas load started by Initialize(uint). It is cleared before each new load and
    /// again in OnDestroy.
    /// </summary>
    AssetOperation chaceAo;
    /// <summary>
    /// Stored by InitializeLoyaltySoul and read by OpenLoyaltySoulTipsFace when the soul tip is
    /// pressed.
    /// </summary>
    uint loyaltySoulTypeID; 
    public override void OnAwake(GameObject GO)
    {
        base.OnAwake(GO);

        // Every child is found by its name under mTransform, so each must exist in the prefab. A
        // failed Find returns null, and the following GetComponent or gameObject access then
        // throws.
        _number = mTransform.Find("LabelNum").GetComponent<UILabel>();
        _icon = mTransform.Find("Sprite_icon").GetComponent<UISprite>();
        _icon02 = mTransform.Find("Sprite_icon02").GetComponent<UISprite>();
        _icon03 = mTransform.Find("Sprite_icon03").GetComponent<UISprite>();
        _icon04 = mTransform.Find("Sprite_icon04").GetComponent<UISprite>();
        _icon05 = mTransform.Find("Sprite_icon05").GetComponent<UISprite>();
        _icon06 = mTransform.Find("Sprite_icon06").GetComponent<UISprite>();
        _quatily = mTransform.Find("Sprit_quatily").GetComponent<UISprite>();
        _liuguang = mTransform.Find("liuguang").gameObject;
        _name = mTransform.Find("LabelName").GetComponent<UILabel>();
        _suipian = mTransform.Find("Sprite_suipian").GetComponent<UISprite>();
        _double = mTransform.Find("Sprite_double").GetComponent<UISprite>();
        _double_x2 = mTransform.Find("Obj_double").gameObject;
        #region 新增
        obj_LoyaltySoulType = mTransform.Find("Obj_LoyaltySoulType").GetComponent<UILabel>();
        #endregion
        _liuguangFrame = mTransform.Find("liuguangFrame").GetComponent<UISprite>();

        _chouKaLV = mTransform.Find("chouKaLv").gameObject;
        _chouKaLan = mTransform.Find("chouKaLan").gameObject;
        _chouKaZi = mTransform.Find("chouKaZi").gameObject;
        _chouKaCheng = mTransform.Find("chouKaCheng").gameObject;
        _chouKaBai = mTransform.Find("chouKaBai").gameObject;

        // The five chouKa objects start hidden; only SetChouKa turns one of them on.
        _chouKaLV.SetActive(false);
        _chouKaLan.SetActive(false);
        _chouKaZi.SetActive(false);
        _chouKaCheng.SetActive(false);
        _chouKaBai.SetActive(false);

    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        // Drops cached component references so this wrapper no longer points at destroyed Unity
        // objects.
        _number       = null;

        _icon         = null;
        _icon02       = null;
        _icon03       = null;
        _icon04       = null;
        _icon05       = null;
        _icon06 = null;
		_quatily      = null;
		_liuguang     = null;
		_suipian      = null;
		_double = null;
        _double_x2 = null;
        #region 新增
        obj_LoyaltySoulType = null;
        #endregion
		_name         = null;
        _liuguangFrame = null;
        _chouKaLV = null;
        _chouKaLan = null;
        _chouKaZi = null;
        _chouKaCheng = null;
        _chouKaBai = null;

        cfg = null;
        propUnit = null;
        horizontal_sv = null;
        vertical_sv = null;
        // Closes the prop tips face unconditionally, the same call that a press release makes in
        // OpenTipsFace and OpenLoyaltySoulTipsFace.
        ALDAREX.FaceCenter.ClosePropTipsFace();
        // Releases the pending atlas load so its callback is not kept past the widget's lifetime.
        if (chaceAo != null)
        {
            chaceAo.ClearOnLoad();
            chaceAo = null;
        }
    }
    public override void Initialize(uint _id)
    {
        base.Initialize(_id);
        // Clears and forgets a load left by a previous call before any new one starts, so chaceAo
        // only ever holds the latest request.
        if (chaceAo != null)
        {
            chaceAo.ClearOnLoad();
            chaceAo = null;
        }

        // The item config is looked up by UID after base.Initialize, not by _id directly.
        cfg = CfgMgr.Instance.GetItemCfg((int)UID);
        propUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(_id);
        // With no item config the method stops here, after clearing the load and storing propUnit.
        // Sprites, quality, markers and flags keep their values from the previous item.
        if (cfg == null)
        {
            return;
        }

        _icon.spriteName = cfg.icon;
        _icon02.spriteName = cfg.icon;
        _icon03.spriteName = cfg.icon;
        _icon04.spriteName = cfg.icon;
        _icon05.spriteName = cfg.icon;
        _icon06.spriteName = cfg.icon;

        // Example: cfg.type 10 sets only isOther3, and cfg.type 40 sets only isOther. A type in
        // none of the lists, such as 5, leaves all four of these flags false.
        isOther = (cfg.type == 3 || cfg.type == 4 || cfg.type == 27 || cfg.type == 26 || cfg.type == 32 || cfg.type == 31||cfg.type ==39|| cfg.type == 40);
        isOther3 = (cfg.type == 10 || cfg.type == 17 || cfg.type == 34||cfg.type==56);
        isOther4 = (cfg.type == 44 || cfg.type == 50||cfg.type ==29);
		isOther6 = (cfg.type == 51);
		// This reads propUnit.atlas, so propUnit must not be null. If the atlas is ICON, isOther5
		// depends on whether _icon05's current atlas has a sprite named cfg.icon; otherwise it is
		// true only when the atlas is already OTHERS_ICON05.
		if (propUnit.atlas == IconAtlasType.ICON)
        {
            isOther5 = _icon05.atlas.GetSprite(cfg.icon)!=null;
        }
        else
        {
            isOther5 = (propUnit.atlas == IconAtlasType.OTHERS_ICON05);
        }

        // The chosen atlas is written back onto the propUnit object. Because the type lists are
        // disjoint, at most one type-based assignment runs. OTHERS_ICON05 applies only when
        // isOther5 is the sole flag set. Example: atlas ICON, the sprite is found in _icon05's
        // atlas and the type is 10, so the result is OTHERS_ICON03, not OTHERS_ICON05.
        if (!isOther && !isOther3 && !isOther4 && !isOther5 && !isOther6)
        {
            propUnit.atlas = IconAtlasType.ICON;
        }
        if (isOther)
            propUnit.atlas = IconAtlasType.OTHERS_ICON;
        if (isOther3)
            propUnit.atlas = IconAtlasType.OTHERS_ICON03;
        if (isOther4)
            propUnit.atlas = IconAtlasType.OTHERS_ICON04;
        if (isOther6)
            propUnit.atlas = IconAtlasType.OTHERS_ICON06;
        if (!isOther && !isOther3 && !isOther4 && isOther5 && !isOther6)
            propUnit.atlas = IconAtlasType.OTHERS_ICON05;

        // Visibility follows the same precedence as the atlas assignment above, so exactly one of
        // the six sprites ends up active. Example: type 5 with the sprite present in _icon05's
        // atlas shows only _icon05.
        _icon.gameObject.SetActive(!isOther && !isOther3 && !isOther4 && !isOther5 && !isOther6);
        _icon02.gameObject.SetActive(isOther);
        _icon03.gameObject.SetActive(isOther3);
        _icon04.gameObject.SetActive(isOther4);
        _icon05.gameObject.SetActive(!isOther && !isOther3 && !isOther4 && isOther5 && !isOther6);
        _icon06.gameObject.SetActive(isOther6);

		// Type 40 is also in the isOther list, so it shows on _icon02, and its quality border is
		// hidden. The quality sprite name is still set from cfg.level.
		bool IsHeadFrame = cfg.type == 40;
		_quatily.gameObject.SetActive(!IsHeadFrame);
		_quatily.spriteName = GetIconQuatily((PROP_QUATILY)cfg.level);

        // Unlike the other variants, this passes true, so the chip marker follows cfg.type and the
        // frame follows cfg.level.
        SetSuiPain(true);
        SetLiuGuang(true);
        SetDoubleActive(false, false);
        // Each Initialize variant resets the fragment marker, the frame, the double markers,
        // _liuguang and the soul type label, so a reused icon carries nothing over from its
        // previous item.
        _liuguang.gameObject.SetActive(false);
        obj_LoyaltySoulType.gameObject.SetActive(false);

		// Only _icon02 gets the loaded atlas. Type 40 loads the head frame prefab, and every other
		// type loads the others icon prefab even when a different sprite is the visible one.
		if (IsHeadFrame)
		{
			chaceAo = AssetMgr.LoadAssetAsync(("Assets/Res/UI/Icon/Atlas_Headframe.prefab"), (ao) => {
                _icon02.atlas = ((GameObject)ao.GetAsset()).GetComponent<UIAtlas>();
            });
		}
		else
		{
			chaceAo = AssetMgr.LoadAssetAsync(("Assets/Res/UI/Icon/Atlas_othersicon.prefab"), (ao) => {
				_icon02.atlas = ((GameObject)ao.GetAsset()).GetComponent<UIAtlas>();
			});
		}
    }

    /// <summary>
    /// Shows only _icon04 with the unit's icon name and quality. It does not touch cfg, propUnit or
    /// the isOther flags, so SetScrollView and SetBox still act on flags from the last
    /// Initialize(uint).
    /// </summary>
    public void Initialize(HallowsRewardUnit hallowsBoxUnit)
    {
        _icon04.spriteName = hallowsBoxUnit.iconName;
        _icon.gameObject.SetActive(false);
        _icon02.gameObject.SetActive(false);
        _icon03.gameObject.SetActive(false);
        _icon04.gameObject.SetActive(true);
        _icon05.gameObject.SetActive(false);
        _icon06.gameObject.SetActive(false);

        _quatily.gameObject.SetActive(true);
        _quatily.spriteName = GetIconQuatily(hallowsBoxUnit.quatily);

        SetSuiPain(false);
        SetLiuGuang(false);
        SetDoubleActive(false, false);
        _liuguang.gameObject.SetActive(false);
        obj_LoyaltySoulType.gameObject.SetActive(false);

    }

    #region 新增

    /// <summary>
    /// 效忠之魂 initialize Icon logo
    /// </summary>
    /// <param name="id">效忠之魂 Soul id</param>
    /// <param name="isTip">是否可显示tip</param>
    public void InitializeLoyaltySoul(uint id, bool isTip = false,bool isActiveType=true)
    {
        // The id is stored before the config lookup, so it changes even when the lookup fails and
        // the method returns with the display unchanged. On success the soul icon shows on
        // _icon04, its border comes from circle_color read as a PROP_QUATILY, and the type label
        // shows text_icon.
        loyaltySoulTypeID = id;
        JSCZCSoulTypeCfg loyaltySoulCfg = CfgMgr.Instance.GetZCSoulTypeCfg((int)id);
        if (loyaltySoulCfg == null)
            return;

        //icon
        _icon04.spriteName = loyaltySoulCfg.icon;
        _icon.gameObject.SetActive(false);
        _icon02.gameObject.SetActive(false);
        _icon03.gameObject.SetActive(false);
        _icon04.gameObject.SetActive(true);
        _icon05.gameObject.SetActive(false);
        _icon06.gameObject.SetActive(false);
        //quality
        _quatily.gameObject.SetActive(true);
        _quatily.spriteName = GetIconQuatily((PROP_QUATILY)loyaltySoulCfg.circle_color);//品质颜色和prop相同

        SetSuiPain(false);
        SetLiuGuang(false);
        SetDoubleActive(false, false);
        _liuguang.gameObject.SetActive(false);

        //point
        SetLoyaltySoulTip(isTip);
        //icon Type
        SetLoyaltySoulType(loyaltySoulCfg.text_icon,isActiveType);
    }
    /// <summary>
    /// The label text is set even when isActiveType hides the label.
    /// </summary>
    public void SetLoyaltySoulType(string typeName,bool isActiveType)
    {
        obj_LoyaltySoulType.gameObject.SetActive(isActiveType);
        obj_LoyaltySoulType.text = typeName;
    }
    /// <summary>
    /// In guide mode this returns without touching the collider, so _icon04 keeps its previous
    /// collider state and press handler.
    /// </summary>
    private void SetLoyaltySoulTip(bool isTip)
    {
        if (ALDAREX.GuideMgr.IsGuide)
            return;
        
        if (isTip)
        {
            // Only _icon04 gets the collider and press handler here, because souls are always
            // shown on that sprite.
            _icon04.gameObject.GetComponent<BoxCollider>().enabled = true;
            UIEventListener.Get(_icon04.gameObject).onPress = OpenLoyaltySoulTipsFace;
        }
        else
            _icon04.gameObject.GetComponent<BoxCollider>().enabled = false;
    }
    /// <summary>
    /// Pressing down stores the tip kind, the soul id and the pressed object's world position on
    /// propData before opening the face. Releasing closes it.
    /// </summary>
    private void OpenLoyaltySoulTipsFace(GameObject go, bool state)
    {
        if (state)
        {
            ALDAREX.GameDataMgr.propData.curtipsType = TIPS_TYPE.TP_LoyaltySoul;
            ALDAREX.GameDataMgr.propData.curTipsID = (int)loyaltySoulTypeID;
            ALDAREX.GameDataMgr.propData.curtipsPos = go.transform.position;
            ALDAREX.FaceCenter.OpenPropTipsFace();
        }
        else
        {
            ALDAREX.FaceCenter.ClosePropTipsFace();
        }
    }
    #endregion
    #region 新增

    public void InitializeBeauty(uint id)
    {        
        // The config key is id minus 7001000. For example, id 7001005 looks up entry 5.
        JSCBeauty9NameCfg beautypeNameCfg = CfgMgr.Instance.GetBeauty9NameCfg((int)id-7001000);
        if (beautypeNameCfg == null)
            return;
        
        //icon
        _icon06.spriteName = beautypeNameCfg.icon;
        _icon.gameObject.SetActive(false);
        _icon02.gameObject.SetActive(false);
        _icon03.gameObject.SetActive(false);
        _icon04.gameObject.SetActive(false);
        _icon05.gameObject.SetActive(false);
        _icon06.gameObject.SetActive(true);
        //quality
        _quatily.gameObject.SetActive(true);
        // This border name comes from haremData.GetIconOuterfram rather than GetIconQuatily,
        // unlike the other variants.
        _quatily.spriteName = ALDAREX.GameDataMgr.haremData.GetIconOuterfram(beautypeNameCfg.pinzhi);

        SetSuiPain(false);
        SetLiuGuang(false);
        SetDoubleActive(false, false);
        _liuguang.gameObject.SetActive(false);
        obj_LoyaltySoulType.gameObject.SetActive(false);
    }
    #endregion

    //是否是碎片
    public void SetSuiPain(bool istrue)
    {
        if (istrue)
        {
            // cfg must be set when istrue is passed. Types 3, 7, 9, 26, 31 and 48 show the chip
            // marker; any other type hides it.
            if (cfg.type == 3 || cfg.type == 9 || cfg.type == 7 || cfg.type == 26 || cfg.type == 31||cfg.type==48)
                SetChipActive(true);
            else
                SetChipActive(false);
        }
        else
        {
            SetChipActive(false);
        }       
    }
    public void SetChipActive(bool isActive)
    {
        _suipian.gameObject.SetActive(isActive);
    }
    /// <summary>
    /// (true, false) shows _double, (true, true) shows _double_x2, and isActive false hides both.
    /// The non-short-circuit &amp; on bools gives the same result as &amp;&amp;.
    /// </summary>
    public void SetDoubleActive(bool isActive,bool isX2 = false)
    {
        _double.gameObject.SetActive(isActive&&!isX2);
        _double_x2.SetActive(isActive & isX2);
    }
    /// <summary>
    /// Passing false always hides _liuguangFrame. Passing true defers to the level check below.
    /// </summary>
    public void SetLiuGuang(bool istrue)
    {
        if (istrue)
        {
            // The frame shows only for level 4 and above; for example, level 3 hides it and level
            // 5 shows it. An icon with no item config (a soul, reward box or beauty) shows none.
            if (cfg != null && cfg.level >= 4)
            {
                _liuguangFrame.gameObject.SetActive(true);
            }
            else
            {
                _liuguangFrame.gameObject.SetActive(false);
            }
        }
        else
        {
            _liuguangFrame.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Unlike SetLiuGuang, this skips the cfg level check and shows or hides the frame directly.
    /// </summary>
    public void SetLiuGuangInAll(bool istrue)
    {
        _liuguangFrame.gameObject.SetActive(istrue);        
    }

    public void SetChouKa(int quatily)
    {
        // All five are hidden first, so at most one shows afterwards. Values 1 to 5 each pick one
        // object, for example 3 shows _chouKaLan, and any other value leaves all five hidden.
        _chouKaLV.gameObject.SetActive(false);
        _chouKaLan.gameObject.SetActive(false);
        _chouKaZi.gameObject.SetActive(false);
        _chouKaCheng.gameObject.SetActive(false);
        _chouKaBai.gameObject.SetActive(false);

        switch (quatily)
        {
            case 1:
                _chouKaBai.gameObject.SetActive(true);
                break;
            case 2:
                _chouKaLV.gameObject.SetActive(true);
                break;
            case 3:
                _chouKaLan.gameObject.SetActive(true);
                break;
            case 4:
                _chouKaZi.gameObject.SetActive(true);
                break;
            case 5:
                _chouKaCheng.gameObject.SetActive(true);
                break;
        }
    }

    public void SetSize(int size)
    {
        // All six sprites are sized alike, square, so switching the visible one keeps the same
        // footprint. The quality border and frame are not resized.
        _icon.width = size;
        _icon.height = size;
        _icon02.width = size;
        _icon02.height = size;
        _icon03.width = size;
        _icon03.height = size;
        _icon04.width = size;
        _icon04.height = size;
        _icon05.width = size;
        _icon05.height = size;
        _icon06.width = size;
        _icon06.height = size;
    }

    public void SetGradColor(bool isSetLiuGuang = true)
    {
        // Sets the red channel of every icon sprite, the border and the chip marker to zero, and
        // turns the soul type label black. By default it also hides the frame through
        // SetLiuGuang(false).
        _icon.color = new Color(0f, 1f, 1f);
        _icon02.color = new Color(0f, 1f, 1f);
        _icon03.color = new Color(0f, 1f, 1f);
        _icon04.color = new Color(0f, 1f, 1f);
        _icon05.color = new Color(0f, 1f, 1f);
        _icon06.color = new Color(0f,1f,1f);
        _quatily.color = new Color(0f, 1f, 1f);
        _suipian.color = new Color(0f, 1f, 1f);
        #region 新增
        obj_LoyaltySoulType.color = new Color(0f, 0f, 0f);
        #endregion
        if (isSetLiuGuang)
            SetLiuGuang(false);
    }
    public void SetNormalColor(bool isSetLiuGuang = true)
    {
        // Restores white on the same widgets and turns the soul label yellow. By default it
        // re-applies SetLiuGuang(true), which needs cfg to show the frame.
        _icon.color = new Color(1f, 1f, 1f);
        _icon02.color = new Color(1f, 1f, 1f);
        _icon03.color = new Color(1f, 1f, 1f);
        _icon04.color = new Color(1f, 1f, 1f);
        _icon05.color = new Color(1f, 1f, 1f);
        _icon06.color=new Color(1f,1f,1f);
        _quatily.color = new Color(1f, 1f, 1f);
        _suipian.color = new Color(1f, 1f, 1f);
        #region 新增
        obj_LoyaltySoulType.color = new Color(1f, 1f, 0f);
        #endregion
        if (isSetLiuGuang)
            SetLiuGuang(true);
    }
    //...注意如果改变为true状态则颜色变亮
    public void SetColor(bool isNormal)
    {
        // Passes no argument, so the frame is always updated as well.
        if (isNormal)
            SetNormalColor();
        else
            SetGradColor();

    }
    //...注意如果改变为true状态则颜色变亮（传入的是创建角色的个性福袋只改变图标颜色不改变品质框颜色）
    public void SetColorButQuality(bool isNormal)
    {
        if (isNormal)
            SetNormalColor();
        else
        {
            SetGradColor();
            // SetGradColor has already tinted the border, so it is set back to white here, leaving
            // only the icon, chip marker and soul label tinted.
            _quatily.color = new Color(1f, 1f, 1f); ;
        }
    }

    public void SetGoodNum(uint num)
    {
        // The count is shown as a plain decimal, with no formatting or limit.
        _number.text = num.ToString();
    }

    public void SetName()
    {
        // Reads propUnit from the last Initialize(uint).
        JSUtil.SetNameStr(_name, propUnit);
    }

    public void SetName(string name)
    {
        _name.text = name;
    }

    public void SetName(bool isShow)
    {
        _name.gameObject.SetActive(isShow);
        JSUtil.SetNameStr(_name, propUnit);
    }

    public void SetNameAndColor()
    {
        // The text is set from propUnit.Name first, and then the label and unit are passed on to
        // JSUtil.SetNameStr.
        _name.text = propUnit.Name;
        JSUtil.SetNameStr(_name, propUnit);
    }

    public void SetIcon(string iconName)
    {
        // Only the sprite names change; visibility and atlases stay as they were. The border is
        // always set to the green quality.
        _icon.spriteName = iconName;
        _icon02.spriteName = iconName;
        _icon03.spriteName = iconName;
        _icon04.spriteName = iconName;
        _icon05.spriteName = iconName;
        _icon06.spriteName = iconName;
        _quatily.spriteName = GetIconQuatily(PROP_QUATILY.PQUATILY_GREEN);
    }
    public void SetGoodNum(string num)
    {
        // ToString on a string returns the same text, so num is shown as given.
        _number.text = num.ToString();
    }
    public void SetGoodSize(int size)
    {
        _number.fontSize = size;
    }

    public void SetGoodNum()
    {
        // When the player does not hold at least one of UID, the count shows 0 and GetPropUnit is
        // not called. Otherwise the held unit's num is shown.
        if (!ALDAREX.GameDataMgr.propData.IshavePropByNum(UID, 1))
        {
            SetGoodNum(0);
            return;
        }
        PropUnit prop = ALDAREX.GameDataMgr.propData.GetPropUnit(UID);
        SetGoodNum(prop.num);
    }

    public void SetTipsFace(bool isOpen = true)
    {
        // In guide mode neither colliders nor handlers change.
        if (ALDAREX.GuideMgr.IsGuide)
            return;

        if (isOpen)
        {
            _icon.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon02.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon03.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon04.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon05.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon06.gameObject.GetComponent<BoxCollider>().enabled = true;
            UIEventListener.Get(_icon.gameObject).onPress = OpenTipsFace;
            // All six sprites share the press handler read back from _icon, so whichever one is
            // visible opens the same tips face.
            UIEventListener.Get(_icon02.gameObject).onPress = UIEventListener.Get(_icon.gameObject).onPress;
            UIEventListener.Get(_icon03.gameObject).onPress = UIEventListener.Get(_icon.gameObject).onPress;
            UIEventListener.Get(_icon04.gameObject).onPress = UIEventListener.Get(_icon.gameObject).onPress;
            UIEventListener.Get(_icon05.gameObject).onPress = UIEventListener.Get(_icon.gameObject).onPress;
            UIEventListener.Get(_icon06.gameObject).onPress = UIEventListener.Get(_icon.gameObject).onPress;
        }
        else
        {
            _icon.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon02.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon03.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon04.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon05.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon06.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }

    private void OpenTipsFace(GameObject go, bool state)
    {
        if (state)
        {
            // Pressing down opens the prop tip for UID at the pressed sprite's world position;
            // releasing closes it.
            ALDAREX.GameDataMgr.propData.curtipsType = TIPS_TYPE.TP_Prop;
            ALDAREX.GameDataMgr.propData.curTipsID = (int)UID;
            ALDAREX.GameDataMgr.propData.curtipsPos = go.transform.position;
            ALDAREX.FaceCenter.OpenPropTipsFace();
        }
        else
        {
            ALDAREX.FaceCenter.ClosePropTipsFace();
        }
    }

    public void SetEquipChipInfoFace(bool isOpen)
    {
        if (isOpen)
        {
            _icon.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon02.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon03.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon04.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon05.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon06.gameObject.GetComponent<BoxCollider>().enabled = true;
            // Assigning onClick replaces any click handler set earlier by a sibling method.
            // onPress from SetTipsFace is a separate field and stays in place.
            UIEventListener.Get(_icon.gameObject).onClick = (GameObject go) =>
                {
                    // UID is read when the click happens, so after a later Initialize the handler
                    // uses the new item.
                    ALDAREX.GameDataMgr.propData.curPropID = (int)UID;
                    ALDAREX.FaceCenter.OpenEquipChipInfoFace();

                };
            UIEventListener.Get(_icon02.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
            UIEventListener.Get(_icon03.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
            UIEventListener.Get(_icon04.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
            UIEventListener.Get(_icon05.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
            UIEventListener.Get(_icon06.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
        }
        else
        {
            _icon.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon02.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon03.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon04.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon05.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon06.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }

    public void SetPropGetway(bool isOpen)
    {
        if (isOpen)
        {
            _icon.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon02.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon03.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon04.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon05.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon06.gameObject.GetComponent<BoxCollider>().enabled = true;
            UIEventListener.Get(_icon.gameObject).onClick = (GameObject go) =>
                {
                    // Stores the getway target for UID as a prop entry before opening the getway
                    // face.
                    ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, UID);
                    ALDAREX.FaceCenter.OpenPropGetwayFace();

                };
            UIEventListener.Get(_icon02.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
            UIEventListener.Get(_icon03.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
            UIEventListener.Get(_icon04.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
            UIEventListener.Get(_icon05.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
            UIEventListener.Get(_icon06.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
        }
        else
        {
            _icon.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon02.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon03.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon04.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon05.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon06.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }

    public void SetOrnamentInfoFace(bool isOpen)
    {
        if (isOpen)
        {
            _icon.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon02.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon03.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon04.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon05.gameObject.GetComponent<BoxCollider>().enabled = true;
            _icon06.gameObject.GetComponent<BoxCollider>().enabled = true;
            UIEventListener.Get(_icon.gameObject).onClick = (GameObject go) =>
                {
                    // Sets the current id on both propData and equipData and resets the number to
                    // 0 before opening the big tooltip face with argument 1.
                    ALDAREX.GameDataMgr.propData.curPropID = (int)UID;
                    ALDAREX.GameDataMgr.equipData.curPropID = (int)UID;
                    ALDAREX.GameDataMgr.propData.curPropNum = 0;
                    ALDAREX.FaceCenter.OpenPropBigToolTipFace(1);
                };
            UIEventListener.Get(_icon02.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
            UIEventListener.Get(_icon03.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
            UIEventListener.Get(_icon04.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
            UIEventListener.Get(_icon05.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
            UIEventListener.Get(_icon06.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
        }
        else
        {
            _icon.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon02.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon03.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon04.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon05.gameObject.GetComponent<BoxCollider>().enabled = false;
            _icon06.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }

    public void SetScrollView(UIScrollView panel, bool verticalOrhorizontal)
    {
        if (verticalOrhorizontal)
        {
            // The drag component goes on the sprite of the first set flag, checked in the order
            // isOther, isOther3, isOther4, isOther5, isOther6, and otherwise _icon. It is added
            // only once per direction, so if the flags change later the old sprite keeps it.
            if (vertical_sv == null)
            {
                if (isOther == true)
                    vertical_sv = _icon02.AddComponent<UIDragScrollView>();
                else if (isOther3 == true)
                    vertical_sv = _icon03.AddComponent<UIDragScrollView>();
                else if (isOther4 == true)
                    vertical_sv = _icon04.AddComponent<UIDragScrollView>();
                else if (isOther5 == true)
                    vertical_sv = _icon05.AddComponent<UIDragScrollView>();
				else if (isOther6 == true)
					vertical_sv = _icon06.AddComponent<UIDragScrollView>();
				else

                    vertical_sv = _icon.AddComponent<UIDragScrollView>();
            }
            vertical_sv.scrollView = panel;
        }
        else
        {
            if (horizontal_sv == null)
            {
                if (isOther == true)
                    horizontal_sv = _icon02.AddComponent<UIDragScrollView>();
                else if (isOther3 == true)
                    horizontal_sv = _icon03.AddComponent<UIDragScrollView>();
                else if (isOther4 == true)
                    horizontal_sv = _icon04.AddComponent<UIDragScrollView>();
                else if (isOther5 == true)
                    horizontal_sv = _icon05.AddComponent<UIDragScrollView>();
				else if (isOther6 == true)
					horizontal_sv = _icon06.AddComponent<UIDragScrollView>();
				else
                    horizontal_sv = _icon.AddComponent<UIDragScrollView>();
            }
            horizontal_sv.scrollView = panel;
        }
        // Enables only the collider of the sprite Initialize(uint) showed, using the same rule as
        // its visibility, so drags land on the visible icon.
        _icon.gameObject.GetComponent<BoxCollider>().enabled = (!isOther && !isOther3 && !isOther4 && !isOther5 && !isOther6);
        _icon02.gameObject.GetComponent<BoxCollider>().enabled = isOther;
        _icon03.gameObject.GetComponent<BoxCollider>().enabled = isOther3;
        _icon04.gameObject.GetComponent<BoxCollider>().enabled = isOther4;
        _icon05.gameObject.GetComponent<BoxCollider>().enabled = (!isOther && !isOther3 && !isOther4 && isOther5 && !isOther6);
		_icon06.gameObject.GetComponent<BoxCollider>().enabled = isOther6;
	}

    public void SetBox(bool box)
    {
        // Same collider rule as SetScrollView, with every collider also requiring box. For
        // example, box false disables all six.
        _icon.gameObject.GetComponent<BoxCollider>().enabled = box && (!isOther && !isOther3 && !isOther4 && !isOther5 && !isOther6);
        _icon02.gameObject.GetComponent<BoxCollider>().enabled = box && isOther;
        _icon03.gameObject.GetComponent<BoxCollider>().enabled = box && isOther3;
        _icon04.gameObject.GetComponent<BoxCollider>().enabled = box && isOther4;
        _icon05.gameObject.GetComponent<BoxCollider>().enabled = box && (!isOther && !isOther3 && !isOther4 && isOther5 && !isOther6);
		_icon06.gameObject.GetComponent<BoxCollider>().enabled = box && isOther6;
	}

    public void LockIcon(bool active)
    {
        // With active true this shows the frame if cfg.level is at least 4; with false it hides
        // it. Unlike SetNormalColor and SetGradColor, it leaves the chip marker and soul label
        // colours as they were.
        SetLiuGuang(active);
        if (active)
        {
            _icon.color = new Color(1f, 1f, 1f);
            _icon02.color = new Color(1f, 1f, 1f);
            _icon03.color = new Color(1f, 1f, 1f);
            _icon04.color = new Color(1f, 1f, 1f);
            _icon05.color = new Color(1f, 1f, 1f);
            _icon06.color = new Color(1f, 1f, 1f);
            _quatily.color = new Color(1f, 1f, 1f);
        }
        else
        {
            _icon.color = new Color(0f, 1f, 1f);
            _icon02.color = new Color(0f, 1f, 1f);
            _icon03.color = new Color(0f, 1f, 1f);
            _icon04.color = new Color(0f, 1f, 1f);
            _icon05.color = new Color(0f, 1f, 1f);
            _icon06.color = new Color(0f, 1f, 1f);
            _quatily.color = new Color(0f, 1f, 1f);
        }
    }

    public void SetGemInfoTips()
    {
        // There is no off switch here. This always enables all six colliders and replaces their
        // click handlers.
        _icon.gameObject.GetComponent<BoxCollider>().enabled = true;
        _icon02.gameObject.GetComponent<BoxCollider>().enabled = true;
        _icon03.gameObject.GetComponent<BoxCollider>().enabled = true;
        _icon04.gameObject.GetComponent<BoxCollider>().enabled = true;
        _icon05.gameObject.GetComponent<BoxCollider>().enabled = true;
        _icon06.gameObject.GetComponent<BoxCollider>().enabled = true;
        UIEventListener.Get(_icon.gameObject).onClick = (GameObject go) =>
        {
            // The gem id is stored on GemMapFaceMdt as a static before the face opens.
            GemMapFaceMdt.curSelectGemID = UID;
            ALDAREX.FaceCenter.OpenGemMapOnClickFace();
        };
        UIEventListener.Get(_icon02.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
        UIEventListener.Get(_icon03.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
        UIEventListener.Get(_icon04.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
        UIEventListener.Get(_icon05.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
        UIEventListener.Get(_icon06.gameObject).onClick = UIEventListener.Get(_icon.gameObject).onClick;
    }

    public void SetIconSize(int iconWidth, int iconHeight, int quatilyWidth, int quatilyHeight, int liuguangWidth, int liuguangHeight)
    {
        // Of the six icon sprites, only _icon and _icon05 are resized; _icon02, _icon03, _icon04
        // and _icon06 keep their sizes. The border and frame take their own sizes.
        _icon.width = iconWidth;
        _icon.height = iconHeight;
        _icon05.width = iconWidth;
        _icon05.height = iconHeight;
        _quatily.width = quatilyWidth;
        _quatily.height = quatilyHeight;
        _liuguangFrame.width = liuguangWidth;
        _liuguangFrame.height = liuguangHeight;
    }
    public void SetNumLabelPos(float x, float y, float z)
    {
        // The position is local to the label's parent, not a world position.
        _number.gameObject.transform.localPosition = new Vector3(x, y, z);
    }
}
