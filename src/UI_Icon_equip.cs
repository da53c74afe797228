/*
 * Drives an equipment icon widget: OnAwake looks up its child widgets once, then one of the
 * Initialize overloads (or MingGeInitialize) fills the sprite, quality frame and cached level from
 * the item config or an EquipUnit. Each initializer starts an async atlas load held in chaceAo,
 * choosing the atlas by config type 17, and then calls the Set* helpers to reset badges, stars and
 * effects. The Set* methods read the shared level field, UID and equipItem, and when passed -1
 * they fetch the strengthen, refine or star level from the global equip data. Click and press
 * handlers on the icon open the equip info or prop tips panels, and OnDestroy drops references and
 * the pending load.
 */
using UnityEngine;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;

public class UI_Icon_equip : UI_Icon
{
    public const string NAME = "UI/Share/UI_Icon_equip.prefab";

    private UILabel _number;
    private UISprite _icon;
    private UISprite _quatily;
    private UILabel _level;//物品等级
    private UILabel _refine_level;//物品精炼等级

    private GameObject _liuguang;
    private UISprite _liuguangFrame;//物品边框为4级的物品流光
    private GameObject _taozhuang_zi, _taozhuang_huang, _taozhuang_hong, _taozhuang_cheng;//套装特效

    /// <summary>
    /// Holds the item config level copied by the initializers; SetLiuGuang and SetTaozhuangEffect
    /// branch on it, so it must be set before they are called.
    /// </summary>
    private int level;   //装备等级
    private int NextType;

    private GameObject star_go;
    private UISprite[] stars;

    /// <summary>
    /// The most recent async atlas load, kept so the next initialize or OnDestroy can call
    /// ClearOnLoad on it before it is replaced or released.
    /// </summary>
    private AssetOperation chaceAo;

    /// <summary>
    /// Caches child widgets by fixed transform paths, so renaming a child in the prefab makes Find
    /// return null and the chained GetComponent throw; the level and refine badges and all four
    /// suit effects start hidden.
    /// </summary>
    public override void OnAwake(GameObject GO)
    {
        base.OnAwake(GO);

        _number = mTransform.Find("LabelNum").GetComponent<UILabel>();
        _icon = mTransform.Find("Sprite_icon").GetComponent<UISprite>();
        _quatily = mTransform.Find("Sprit_quatily").GetComponent<UISprite>();
        _level = mTransform.Find("Sprite_level/Label_level").GetComponent<UILabel>();
        _refine_level = mTransform.Find("Sprite_refineLevel/Label_refinel_level").GetComponent<UILabel>();
        _liuguang = mTransform.Find("liuguang").gameObject;
        _liuguangFrame = mTransform.Find("liuguangFrame").GetComponent<UISprite>();
        _taozhuang_zi = mTransform.Find("taozhuang_zi").gameObject;
        _taozhuang_huang = mTransform.Find("taozhuang_huang").gameObject;
        _taozhuang_hong = mTransform.Find("taozhuang_hong").gameObject;
        _taozhuang_cheng = mTransform.Find("taozhuang_cheng").gameObject;

        star_go = mTransform.Find("star_go").gameObject;
        // SetEquipStars indexes this array from the end as stars[4 - i], so it relies on the star
        // row yielding exactly five sprites here.
        stars = star_go.GetComponentsInChildren<UISprite>();
        _level.transform.parent.gameObject.SetActive(false);
        _refine_level.transform.parent.gameObject.SetActive(false);
        _taozhuang_zi.SetActive(false);
        _taozhuang_huang.SetActive(false);
        _taozhuang_hong.SetActive(false);
        _taozhuang_cheng.SetActive(false);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _number = null;
        _icon = null;
        _quatily = null;
        _level = null;
        _refine_level = null;
        _liuguang = null;
        _liuguangFrame = null;
        _taozhuang_zi = null;
        _taozhuang_huang = null;
        _taozhuang_hong = null;
        _taozhuang_cheng = null;
        star_go = null;
        stars = null;

        // Closes the prop tips panel on destroy, whether or not this icon opened it.
        ALDAREX.FaceCenter.ClosePropTipsFace();

        if (chaceAo != null)
        {
            chaceAo.ClearOnLoad();
            chaceAo = null;
        }
    }
    public void Initialize(string _id)
    {
        base.Initialize(_id);

        // The new load's lambda writes _icon.atlas when it completes, which may be after this
        // method returns, while spriteName below is set at once.
        if (chaceAo != null)
        {
            chaceAo.ClearOnLoad();
        }

        JSCItemCfg cfg = CfgMgr.Instance.GetItemCfg((int)UID);
        // Type 17 items take their sprite from Atlas_othersicon03, every other type from
        // Atlas_icon; the uint and EquipUnit overloads repeat the same rule.
        if (cfg.type == 17)
        {
            chaceAo = AssetMgr.LoadAssetAsync("Assets/Res/UI/Icon/Atlas_othersicon03.prefab", (ao) =>
            {
                _icon.atlas = ((GameObject)(ao.GetAsset())).GetComponent<UIAtlas>();
            });
        }
        else
        {
            chaceAo = AssetMgr.LoadAssetAsync("Assets/Res/UI/Icon/Atlas_icon.prefab", (ao) =>
            {
                _icon.atlas = ((GameObject)(ao.GetAsset())).GetComponent<UIAtlas>();
            });
        }
        _icon.spriteName = cfg.icon;
        _quatily.spriteName = GetIconQuatily((PROP_QUATILY)cfg.level);

        level = cfg.level;
        // With no lv argument SetLevelState reads the strengthen level from equip data via
        // equipItem, and it also hides the stars by calling SetEquipStars(false).
        SetLevelState(false);
        SetRefineLevelState(false);
        SetTaozhuangEffect(false);

        // _liuguang stays off; SetLiuGuang(true) only shows the frame overlay, and only when level
        // is 4 or higher.
        _liuguang.gameObject.SetActive(false);
        SetLiuGuang(true);

    }

    public void Initialize(uint _id)
    {
        base.Initialize(_id);

        if (chaceAo != null)
        {
            chaceAo.ClearOnLoad();
        }

        JSCItemCfg cfg = CfgMgr.Instance.GetItemCfg((int)UID);
        if (cfg.type == 17)
        {
            chaceAo = AssetMgr.LoadAssetAsync("Assets/Res/UI/Icon/Atlas_othersicon03.prefab", (ao) =>
            {
                _icon.atlas = ((GameObject)(ao.GetAsset())).GetComponent<UIAtlas>();
            });
        }
        else
        {
            chaceAo = AssetMgr.LoadAssetAsync("Assets/Res/UI/Icon/Atlas_icon.prefab", (ao) =>
            {
                _icon.atlas = ((GameObject)(ao.GetAsset())).GetComponent<UIAtlas>();
            });
        }
        _icon.spriteName = cfg.icon;
        _quatily.spriteName = GetIconQuatily((PROP_QUATILY)cfg.level);

        _liuguang.gameObject.SetActive(false);
        level = cfg.level;
        SetLiuGuang(true);
        // This overload hides the stars directly and leaves the level, refine and suit badges as
        // earlier use left them.
        SetEquipStars(false);
    }
    public void Initialize(EquipUnit unit)
    {
        base.Initialize(unit.id);

        if (chaceAo != null)
        {
            chaceAo.ClearOnLoad();
        }

        // equipItem is the key that SetEquipStars, SetLevelState, SetRefineLevelState and the
        // click handler use to look the equip up again.
        equipItem = unit.equipId;
        if (unit.config.type == 17)
        {
            chaceAo = AssetMgr.LoadAssetAsync("Assets/Res/UI/Icon/Atlas_othersicon03.prefab", (ao) =>
            {
                _icon.atlas = ((GameObject)(ao.GetAsset())).GetComponent<UIAtlas>();
            });
        }
        else
        {
            chaceAo = AssetMgr.LoadAssetAsync("Assets/Res/UI/Icon/Atlas_icon.prefab", (ao) =>
            {
                _icon.atlas = ((GameObject)(ao.GetAsset())).GetComponent<UIAtlas>();
            });
        }

        _icon.spriteName = unit.config.icon;
        _quatily.spriteName = GetIconQuatily((PROP_QUATILY)unit.config.level);

        level = unit.config.level;
        // Passing the unit's own levels skips the equip data lookup; with active false the badges
        // are only filled in, and SetLevelState also hides the stars.
        SetLevelState(false, (int)unit.strengthenLv);
        SetRefineLevelState(false, (int)unit.refineLv);
        SetTaozhuangEffect(false);

        _liuguang.gameObject.SetActive(false);
        SetLiuGuang(true);
    }
    /// <summary>
    /// Clears all four effects first so at most one is on, and shows one only for items whose
    /// config type is 6: level 4 maps to zi, 5 to huang, 6 to hong, and both 7 and 8 to cheng; any
    /// other level leaves all off.
    /// </summary>
    public void SetTaozhuangEffect(bool active)
    {
        _taozhuang_huang.SetActive(false);
        _taozhuang_zi.SetActive(false);
        _taozhuang_hong.SetActive(false);
        _taozhuang_cheng.SetActive(false);

        if (UID != 0 && CfgMgr.Instance.GetItemCfg((int)UID)!=null&& CfgMgr.Instance.GetItemCfg((int)UID).type == 6)
        {                                                
            if (level == 4)
            {
                _taozhuang_zi.SetActive(active);
            }
            else if (level == 5)
            {
                _taozhuang_huang.SetActive(active);
            }
            else if (level == 6)
            {
                _taozhuang_hong.SetActive(active);
            }
            else if (level == 7)
            {
                _taozhuang_cheng.SetActive(active);
            }
            else if (level == 8)
            {
                _taozhuang_cheng.SetActive(active);
            }
        }
    }

    /// <summary>
    /// With starsLv left at -1 the level comes from the equip record and counts as 0 when
    /// isHaveUpstars(false) is false; a level of 0 hides the whole row.
    /// </summary>
    public void SetEquipStars(bool active,int starsLv = -1)
    {
        if (!active || string.IsNullOrEmpty(equipItem))
        {
            star_go.SetActive(false);
            return;
        }
        if (starsLv==-1)
        {
            EquipUnit equipUnit = ALDAREX.GameDataMgr.equipData.GetEquipUnit(equipItem);
            if (equipUnit == null)
            {
                star_go.SetActive(false);
                return;
            }
            starsLv = (int)equipUnit.starsLv;
            if (!equipUnit.isHaveUpstars(false))
            {
                starsLv = 0;
            }
        }

        star_go.SetActive(active && starsLv != 0);
        if (active && starsLv != 0)
        {
            // Every five levels pick a new sprite tier: starsLv 12 gives (12 - 1) / 5 = 2, the
            // zishengxing tier; levels above 30 hit default and keep whatever sprite names were
            // set before.
            int xingquan = (starsLv - 1) / 5;
            switch (xingquan)
            {
                case 0:
                    for (int i = 0; i < stars.Length; i++)
                    {
                        stars[i].spriteName = "lvshengxing";
                    }
                    break;
                case 1:
                    for (int i = 0; i < stars.Length; i++)
                    {
                        stars[i].spriteName = "lanshengxing";
                    }
                    break;
                case 2:
                    for (int i = 0; i < stars.Length; i++)
                    {
                        stars[i].spriteName = "zishengxing";
                    }
                    break;
                case 3:
                    for (int i = 0; i < stars.Length; i++)
                    {
                        stars[i].spriteName = "chengshengxing";
                    }
                    break;
                case 4:
                    for (int i = 0; i < stars.Length; i++)
                    {
                        stars[i].spriteName = "hongshengxing";
                    }
                    break;
                case 5:
                    for (int i = 0; i < stars.Length; i++)
                    {
                        stars[i].spriteName = "caishengxing";
                    }
                    break;
                default:
                    break;
            }
            // Within a tier 1 to 5 stars show, a full tier counting as 5: starsLv 12 gives 12 % 5
            // = 2 lit, while starsLv 10 gives 0, raised to 5.
            int litCount = starsLv % 5;
            if (litCount == 0)
            {
                litCount = 5;
            }
            for (int i = 0; i < stars.Length; i++)
            {
                // Index 4 - i walks the array backwards, so lit stars are the last children; for
                // starsLv 12, stars[4] and stars[3] show and the rest hide.
                stars[4 - i].gameObject.SetActive(i < litCount);
            }
        }
    }

    /// <summary>
    /// Always uses Atlas_othersicon03 and hides the quality frame; it does not set level, so
    /// SetLiuGuang here uses the level left by whichever initializer ran before.
    /// </summary>
    public void MingGeInitialize(uint _id)
    {
        base.Initialize(_id);
        if (chaceAo != null)
        {
            chaceAo.ClearOnLoad();
        }
        chaceAo = AssetMgr.LoadAssetAsync("Assets/Res/UI/Icon/Atlas_othersicon03.prefab", (ao) =>
        {
            _icon.atlas = ((GameObject)(ao.GetAsset())).GetComponent<UIAtlas>();
        });
        JSCItemCfg cfg = CfgMgr.Instance.GetItemCfg((int)UID);
        _icon.spriteName = cfg.icon;
        _quatily.gameObject.SetActive(false);

        SetLiuGuang(true);
        _liuguang.gameObject.SetActive(false);
        SetEquipStars(false);

    }
    /// <summary>
    /// 物品图标刘光
    /// </summary>
    public void SetLiuGuang(bool active)
    {
        // The frame shows only when active is true and level is at least 4; false always hides it.
        if (active)
        {
            if (level >= 4)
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
    /// The badge reads "Lv" plus the number, and an equipItem with no record gives 0; the star row
    /// follows active, so hiding the level badge also hides the stars.
    /// </summary>
    public void SetLevelState(bool active, int lv = -1)
    {
        if (lv == -1)
        {
            EquipUnit equip = ALDAREX.GameDataMgr.equipData.GetEquipUnit(equipItem);
            lv = equip != null ? (int)equip.strengthenLv : 0;
        }
        _level.text = EString.EFormat("Lv{0}", lv);
        _level.transform.parent.gameObject.SetActive(active);

        SetEquipStars(active);
    }

    /// <summary>
    /// The text is "&lt;n&gt; Order"; a refine level of 0, including an equip with no record, keeps
    /// the badge hidden even when active is true.
    /// </summary>
    public void SetRefineLevelState(bool active, int refineLv = -1)
    {
        if (refineLv == -1)
        {
            EquipUnit equip = ALDAREX.GameDataMgr.equipData.GetEquipUnit(equipItem);
            refineLv = equip != null ? (int)equip.refineLv : 0;
        }
        _refine_level.text = EString.EFormat("{0} Order", refineLv);
        _refine_level.transform.parent.gameObject.SetActive(active);
        if (refineLv == 0)
        {
            _refine_level.transform.parent.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Unlocked icons get a white tint; locked ones get (0,1,1,1), which drops the red channel, and
    /// SetLiuGuang(false) hides their frame overlay.
    /// </summary>
    public void LockIcon(bool active)
    {
        SetLiuGuang(active);
        if (active)
        {
            _icon.color = new Color(1, 1, 1, 1);
            _quatily.color = new Color(1, 1, 1, 1);
        }
        else
        {
            _icon.color = new Color(0, 1, 1, 1);
            _quatily.color = new Color(0, 1, 1, 1);
        }
    }

    /// <summary>
    /// Works like LockIcon, but the off state greys both sprites to half brightness instead.
    /// </summary>
    public void SetIconColor(bool isColor)
    {
        SetLiuGuang(isColor);
        if (isColor)
        {
            _icon.color = new Color(1, 1, 1, 1);
            _quatily.color = new Color(1, 1, 1, 1);
        }
        else
        {
            _icon.color = new Color(0.5f, 0.5f, 0.5f, 1);
            _quatily.color = new Color(0.5f, 0.5f, 0.5f, 1);
        }
    }

    public void SetEquipInfoFace(bool isOpen, NextEquipType type = NextEquipType.None)
    {
        if (isOpen)
        {
            _icon.gameObject.GetComponent<BoxCollider>().enabled = true;
            // Assigning with = replaces any earlier click handler, so calling this again does not
            // stack handlers. Turning it off only disables the collider; the handler stays
            // attached.
            UIEventListener.Get(_icon.gameObject).onClick = (go) =>
            {
                // The lambda reads equipItem when clicked, not when attached, so a later
                // re-initialize changes which equip opens; the selected id is stored before the
                // panel opens.
                ALDAREX.GameDataMgr.equipData.CurSeleteEquipId = equipItem;
                ALDAREX.FaceCenter.OpenEquipInfoFace(true, equipItem, null, false, false, true, type);
            };
        }
        else
        {
            _icon.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }

    public void SetTipsFace(bool isOpen)
    {
        // During a guide the call returns early, leaving the collider and any earlier press
        // handler as they were.
        if (ALDAREX.GuideMgr.IsGuide)
        {
            return;
        }
        if (isOpen)
        {
            _icon.gameObject.GetComponent<BoxCollider>().enabled = true;
            // NGUI fires onPress with true on press and false on release, so the tips panel shows
            // only while the icon is held.
            UIEventListener.Get(_icon.gameObject).onPress = OpenTipsFace;
        }
        else
        {
            _icon.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }

    void OpenTipsFace(GameObject go, bool state)
    {
        if (state)
        {
            // Fills the shared prop tips state with this item's UID and the icon's world position
            // before the panel opens.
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
}
