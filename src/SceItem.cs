/*
 * Drives one stage marker on the scene map. Each stage is drawn with one of three prefab variants:
 * a big marker with a name, an icon and up to three stars; a large single marker; or a mingjiang
 * marker. InitData looks up the child widgets of the variant the stage needs and hooks its click
 * to EnterCheck. UpdateView then places the item from config, shows only that variant and
 * refreshes it from the stage's open state. The big variant loads its icon atlas asynchronously,
 * and the pending load is kept in chaceAo so Hide, OnDestroy and a later refresh can clear it.
 */
using System;
using ZMG;
using CEvent;
using UnityEngine;
using static Ixlarel.Asset.ABLoadOperation;
using System.Collections.Generic;
using Ixlarel.Asset;

public class SceItem : UI.ItemBase
{
    public const string NAME = "UI/SceneUI/SceItem.prefab";
    /// <summary>
    /// Atlas prefab paths; Refresh_big picks one of the two at runtime and assigns its UIAtlas to
    /// the big icon.
    /// </summary>
    public const string ATLAS_OTHER_ICON_PATH = "Assets/Res/UI/Icon/Atlas_othersicon.prefab";
    public const string ATLAS_ICON_PATH = "Assets/Res/UI/Icon/Atlas_icon.prefab";

    /// <summary>
    /// Vertical positions of the new-stage tip for each variant, applied by the matching Refresh
    /// method.
    /// </summary>
    private const int BIG_SCE_Y = 200;
    private const int LARGE_SCE_Y = 167;
    private const int MINGJIANG_SCE_Y = 194;

    /// <summary>
    /// Stage id currently shown; reset to 0 by Hide.
    /// </summary>
    public UInt32 ID = 0;

    /// <summary>
    /// Runtime data for the stage with ID; InitData tests it to detect a repeated id, and Hide sets
    /// it to null.
    /// </summary>
    private CheckPointUnit checkPoint;

    private GameObject _newTip;
    /// <summary>
    /// Filled only by Init_big; Refresh_big toggles its entries by star count.
    /// </summary>
    private List<GameObject> _starList = new List<GameObject>();

    //大
    private GameObject _big_sce;
    private UISprite _big_dikuang;
    private UISprite _big_ditu;
    private UILabel _big_name;
    private UISprite _big_icon;
    private BoxCollider _big_box;

    //子
    private GameObject _large_sce;
    private UISprite _large_icon;
    private BoxCollider _large_box;

    //名将
    private GameObject _mingjiang_sce;
    private UILabel _mingjiang_name;
    private UISprite _mingjiang_icon;
    private BoxCollider _mingjiang_box;

    /// <summary>
    /// Pending atlas load for the big icon; its ClearOnLoad is called before a new load, on Hide
    /// and on destroy.
    /// </summary>
    private AssetOperation chaceAo;

    /// <summary>
    /// Caches the tip and the three variant roots, which every later method uses; the children of
    /// each variant are looked up later in the Init methods.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        _newTip = mTransform.Find("Obj_newTip").gameObject;

        _big_sce = mTransform.Find("big_sce").gameObject;

        _large_sce = mTransform.Find("large_sce").gameObject;

        _mingjiang_sce = mTransform.Find("mingjiang_sce").gameObject;
    }

    /// <summary>
    /// Must run before UpdateView for a stage of a given kind, because each Refresh method reads
    /// widget fields that only the matching Init method fills. SCE stages of type CPT_large get the
    /// large variant, other SCE and all HXQY stages get big, MINGJIANG gets mingjiang, and any
    /// other bigType sets nothing up.
    /// </summary>
    public void InitData(UInt32 id)
    {
        // Skips setup when the same stage is given again.
        if (checkPoint != null && checkPoint.id == id) return;

        this.ID = id;
        this.checkPoint = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(id);
        switch (checkPoint.cfg.bigType)
        {
            case (int)FunctionType.SCE:
                {
                    if (checkPoint.cfg.type == (int)CheckPointType.CPT_large)
                        Init_large();
                    else
                        Init_big();
                }
                break;
            case (int)FunctionType.HXQY:
                {
                    Init_big();
                }
                break;
            case (int)FunctionType.MINGJIANG:
                Init_mingjiang();
                break;

        }
    }

    //大
    private void Init_big()
    {
        // Clears before appending, so _starList always holds the three stars of this marker.
        _starList.Clear();
        _starList.Add(_big_sce.transform.Find("Sprite_star1").gameObject);
        _starList.Add(_big_sce.transform.Find("Sprite_star2").gameObject);
        _starList.Add(_big_sce.transform.Find("Sprite_star3").gameObject);

        _big_name = _big_sce.transform.Find("Label_name").GetComponent<UILabel>();
        _big_dikuang = _big_sce.transform.Find("Sprite_dikuang").GetComponent<UISprite>();
        _big_ditu = _big_sce.transform.Find("Sprite_dikuang/Sprite_ditu").GetComponent<UISprite>();
        _big_icon = _big_sce.transform.Find("Sprite_dikuang/Sprite_icon").GetComponent<UISprite>();
        _big_box = _big_sce.transform.GetComponent<BoxCollider>();

        // Assigning onClick replaces any earlier handler, so repeated Init calls do not stack
        // click handlers.
        UIEventListener.Get(_big_sce).onClick = EnterCheck;
    }

    //单
    private void Init_large()
    {
        _large_icon = _large_sce.transform.Find("icon").GetComponent<UISprite>();
        _large_box = _large_sce.transform.GetComponent<BoxCollider>();

        UIEventListener.Get(_large_sce).onClick = EnterCheck;
    }

    //名将
    private void Init_mingjiang()
    {
        _mingjiang_name = _mingjiang_sce.transform.Find("Sprite_name/Label_name").GetComponent<UILabel>();
        _mingjiang_icon = _mingjiang_sce.transform.Find("offset/Sprite_icon").GetComponent<UISprite>();
        _mingjiang_box = _mingjiang_sce.transform.GetComponent<BoxCollider>();

        UIEventListener.Get(_mingjiang_sce).onClick = EnterCheck;
    }

    /// <summary>
    /// Clears the pending icon load and resets checkPoint, so the next InitData runs its lookups
    /// again even for the same id.
    /// </summary>
    public void Hide()
    {
        if (null != chaceAo)
        {
            chaceAo.ClearOnLoad();
            chaceAo = null;
        }
        this.checkPoint = null;
        this.ID = 0;

        mTransform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Unlike InitData, this always reloads the stage data. All three variants are hidden first so
    /// that at most the one chosen by the switch is visible. The tip shows only when this stage is
    /// the newly opened one and its config has isShowNew set.
    /// </summary>
    public void UpdateView(UInt32 id)
    {
        mTransform.gameObject.SetActive(true);
        this.ID = id;
        this.checkPoint = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(id);
        // Names the GameObject as name-id, for example "X-1003" for a stage named X with id 1003.
        mTransform.gameObject.name = EString.EFormat("{0}-{1}", checkPoint.cfg.name, checkPoint.cfg.id);
        this.mTransform.localPosition = JSUtil.GetVector3(checkPoint.cfg.localPos);
        _big_sce.SetActive(false);
        _large_sce.SetActive(false);
        _mingjiang_sce.SetActive(false);

        switch (checkPoint.cfg.bigType)
        {
            case (int)FunctionType.SCE:
                {
                    if (checkPoint.cfg.type == (int)CheckPointType.CPT_large)
                        Refresh_large();
                    else
                        Refresh_big();
                }
                break;
            case (int)FunctionType.HXQY:
                Refresh_big();
                break;
            case (int)FunctionType.MINGJIANG:
                Refresh_mingjiang();
                break;
        }

        _newTip.SetActive(checkPoint.id == ALDAREX.GameDataMgr.levelData.NewOpenCheckID && checkPoint.cfg.isShowNew);
    }

    //单
    private void Refresh_large()
    {
        // When the stage is open, OPEN selects sprite 01 and COMPT selects 02, while any other
        // state keeps the previous sprite; a stage that is not open gets 03. The collider is
        // disabled once the state is COMPT, so completed large markers ignore clicks.
        _large_sce.SetActive(true);

        if (ALDAREX.LevelMgr.IsOpening(checkPoint))
        {
            switch (checkPoint.state)
            {
                case CHECK_POINT_STATE.OPEN:
                    _large_icon.spriteName = "guankaxiaotu01";
                    break;
                case CHECK_POINT_STATE.COMPT:
                    _large_icon.spriteName = "guankaxiaotu02";
                    break;
            }
        }
        else
        {
            _large_icon.spriteName = "guankaxiaotu03";
        }
        _large_box.enabled = checkPoint.state != CHECK_POINT_STATE.COMPT;
        _newTip.transform.localPosition = new Vector3(0, LARGE_SCE_Y, 0);
    }

    //大
    private void Refresh_big()
    {
        // Clears any earlier pending atlas load before starting a new one, so the earlier
        // request's callback is dropped.
        if (null != chaceAo)
        {
            chaceAo.ClearOnLoad();
            chaceAo = null;
        }

        _big_sce.SetActive(true);
        _big_name.text = checkPoint.cfg.name;
        // HXQY stages with iconType 1, and every non-HXQY stage, use the other-icon atlas; HXQY
        // stages with any other iconType use the main icon atlas. The sprite name is set inside
        // the callback, after the atlas has arrived.
        if (checkPoint.cfg.bigType == (int)FunctionType.HXQY)
        {
            if (checkPoint.cfg.iconType == 1)
            {
                chaceAo = AssetMgr.LoadAssetAsync(ATLAS_OTHER_ICON_PATH, (ao) =>
                {
                    _big_icon.atlas = (ao.GetAsset() as GameObject).GetComponent<UIAtlas>();
                    _big_icon.spriteName = checkPoint.cfg.LevelIcon;
                });
            }
            else
            {
                chaceAo = AssetMgr.LoadAssetAsync(ATLAS_ICON_PATH, (ao) =>
                {
                    _big_icon.atlas = (ao.GetAsset() as GameObject).GetComponent<UIAtlas>();
                    _big_icon.spriteName = checkPoint.cfg.LevelIcon;
                });
            }
        }
        else
        {
            chaceAo = AssetMgr.LoadAssetAsync(ATLAS_OTHER_ICON_PATH, (ao) =>
            {
                _big_icon.atlas = (ao.GetAsset() as GameObject).GetComponent<UIAtlas>();
                _big_icon.spriteName = checkPoint.cfg.LevelIcon;
            });
        }
        // Shows the first stars entries: with stars = 2, star1 and star2 show and star3 hides; a
        // value of 3 or more shows all three.
        for (int i = 0; i < _starList.Count; i++)
        {
            _starList[i].SetActive(i < checkPoint.stars);
        }

        var isOpen = ALDAREX.LevelMgr.IsOpening(checkPoint);
        _big_dikuang.spriteName = isOpen ? "guankadikuang01" : "guankadikuang02";
        // A stage that is not open has its red channel set to 0 on both the icon and the
        // background, giving (0,1,1) instead of white.
        _big_icon.color = new Color(isOpen ? 1 : 0, 1, 1);
        _big_ditu.color = new Color(isOpen ? 1 : 0, 1, 1);
        _newTip.transform.localPosition = new Vector3(0, BIG_SCE_Y, 0);
    }

    //名将
    private void Refresh_mingjiang()
    {
        _mingjiang_sce.SetActive(true);
        _mingjiang_name.text = checkPoint.cfg.name;
        _mingjiang_icon.spriteName = checkPoint.cfg.LevelIcon;
        // The icon of a stage that is not open is tinted half grey.
        _mingjiang_icon.color = ALDAREX.LevelMgr.IsOpening(checkPoint) ? new Color(1, 1, 1) : new Color(0.5f, 0.5f, 0.5f);
        _newTip.transform.localPosition = new Vector3(0, MINGJIANG_SCE_Y, 0);
    }

    /// <summary>
    /// Destroys the item's GameObject, then drops its references and any pending atlas load; the
    /// item is not usable afterwards.
    /// </summary>
    public override void OnDestroy()
    {
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();

        _newTip = null;

        _big_sce = null;
        _big_dikuang = null;
        _big_ditu = null;
        _big_name = null;
        _big_icon = null;
        _big_box = null;
        _starList = null;

        _large_sce = null;
        _large_icon = null;
        _large_box = null;

        _mingjiang_sce = null;
        _mingjiang_name = null;
        _mingjiang_icon = null;
        _mingjiang_box = null;

        checkPoint = null;
        if (null != chaceAo)
        {
            chaceAo.ClearOnLoad();
            chaceAo = null;
        }
    }

    /// <summary>
    /// Records this stage as the current map before any check, so curMapID changes even when the
    /// entry check then fails. SCE and HXQY stages need only IsOpening. MINGJIANG also needs
    /// CanEnterCP_bigCount with a count of 1 before its info face opens.
    /// </summary>
    private void EnterCheck(GameObject go)
    {
        ALDAREX.GameDataMgr.levelData.curMapID = checkPoint.id;
        FunctionType openType = (FunctionType)checkPoint.cfg.bigType;
        switch (openType)
        {
            case FunctionType.SCE:
            case FunctionType.HXQY:
                {
                    if (!ALDAREX.LevelMgr.IsOpening(checkPoint, true)) return;
                    ALDAREX.FaceCenter.OpenSceneInfoFace();
                }
                break;
            case FunctionType.MINGJIANG:
                {
                    if (!ALDAREX.LevelMgr.IsOpening(checkPoint, true)) return;
                    if (!ALDAREX.LevelMgr.CanEnterCP_bigCount(checkPoint, 1, true)) return;
                    ALDAREX.FaceCenter.OpenSceneMingjiangceInfoFace();
                }
                break;
        }
    }
}
