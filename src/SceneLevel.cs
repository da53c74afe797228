/*
 * Builds one chapter's map page: background map, route overlay, one SceItem per check point and
 * one Sce_box_item per check point that has a box. UpdatePanel does the full build, SetMap swaps
 * only the background, and UpdateBoxItemState refreshes the existing boxes after their state
 * changes. SceItem objects are reused across chapters, and surplus ones are hidden. SceBoxData
 * carries one box's id, position and check point id from config into Sce_box_item.Init.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;

public class SceneLevel : UI.ItemBase
{
    [HideInInspector]
    public List<SceItem> SceItemList = new List<SceItem>();
    private List<Sce_box_item> _boxItemList = new List<Sce_box_item>();

    private UITexture _map = null;
    private UITexture _route = null;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
    }

    public override void OnDestroy()
    {
        Object.Destroy(mTransform.gameObject);
        ClearItemBase<SceItem>(SceItemList);
        ClearItemBase<Sce_box_item>(_boxItemList);
        base.OnDestroy();
        _map = null;
        _route = null;
    }

    /// <summary>
    /// A null chapter is ignored. The UITexture is added to Texture_map on first use, with depth -2
    /// so it sits behind the route at -1, and sized 1920x1080.
    /// </summary>
    public void SetMap(ChapterUnit chapter, TexturesStaticLoad map)
    {
        if (chapter == null) return;
        if(_map == null)
        {
            _map = mTransform.Find("Texture_map").gameObject.AddComponent<UITexture>();
            _map.depth = -2;
            _map.SetDimensions(1920, 1080);
        }
        _map.mainTexture = map.GetTexture(chapter.cfg.mapName);
    }

    public void UpdatePanel(ChapterUnit chapter, TexturesStaticLoad map)
    {
        if (chapter == null) return;
        // Renames the page object to the chapter number.
        mTransform.gameObject.name = EString.EFormat("{0}", chapter.cfg.chapter);        
        if (_map == null)
        {
            _map = mTransform.Find("Texture_map").gameObject.AddComponent<UITexture>();
            _map.depth = -2;
            _map.SetDimensions(1920, 1080);
        }
        _map.mainTexture = map.GetTexture(chapter.cfg.mapName);
        if (_route == null)
        {
            _route = mTransform.Find("Texture_rote").gameObject.AddComponent<UITexture>();
            _route.depth = -1;
        }
        _route.mainTexture = map.GetTexture(chapter.cfg.routeName);
        // routeSize and offsetRoutePos are config strings parsed into vectors, and the size is
        // truncated to whole pixels.
        Vector2 v2 = JSUtil.GetVector2(chapter.cfg.routeSize);
        _route.SetDimensions((int)v2.x, (int)v2.y);
        _route.transform.localPosition = JSUtil.GetVector3(chapter.cfg.offsetRoutePos);        
        CreatSceItem(chapter);
        CreatBoxItem(chapter);
    }

    public void UpdateBoxItemState()
    {
        for (int i = 0; i < _boxItemList.Count; i++)
        {
            _boxItemList[i].RefreshPanel();
        }
    }

    /// <summary>
    /// The first loop only grows the pool to the check point count; the second fills the first N
    /// items and hides the rest. For example, with 8 pooled items and a 6-point chapter, items 6
    /// and 7 are hidden; a 10-point chapter creates two more.
    /// </summary>
    void CreatSceItem(ChapterUnit chapter)
    {
        for (int i = 0; i < chapter.chckArr.Length; i++)
        {
            if (i >= SceItemList.Count)
            {
                GameObject t = GameObject_Instantiate.Instantiate(Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/SceneUI/SceItem.prefab"));
                GameObject_Hierarchy.ChangeParent(t, gameObject, true);
                SceItem item = new SceItem();
                item.OnAwake(t);
                SceItemList.Add(item);
            }
        }
        for (int i = 0; i < SceItemList.Count; i++)
        {
            if(i < chapter.chckArr.Length)
            {
                SceItemList[i].InitData((uint)chapter.chckArr[i]);
                SceItemList[i].UpdateView((uint)chapter.chckArr[i]);
            }else
            {
                SceItemList[i].Hide();
            }
        }
    }

    private void CreatBoxItem(ChapterUnit chapter)
    {
        List<SceBoxData> boxDatas = new List<SceBoxData>();
        for (int i = 0; i < chapter.chckArr.Length; i++)
        {
            CheckPointUnit check = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)chapter.chckArr[i]);
            // A boxID of 0 means the check point has no box.
            if (check.cfg.boxID != 0)
            {
                SceBoxData boxData = new SceBoxData();
                boxData.id = check.cfg.boxID;
                boxData.pos = JSUtil.GetVector3(check.cfg.treasure_pos);
                boxData.checkId = check.cfg.id;
                boxDatas.Add(boxData);
            }
        }
        // The box list is cleared before filling, and items are created only where index i has no
        // entry left.
        ClearItemBase(_boxItemList);
        for (int i = 0; i < boxDatas.Count; i++)
        {
            if (i >= _boxItemList.Count)
            {
                GameObject t = GameObject_Instantiate.Instantiate(Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>(Sce_box_item.PATH));
                GameObject_Hierarchy.ChangeParent(t, gameObject, true);
                Sce_box_item item = new Sce_box_item();
                item.OnAwake(t);
                _boxItemList.Add(item);
            }
            _boxItemList[i].Init(boxDatas[i]);
            // Refreshes right after Init so the sprite and effects match the box state at once.
            _boxItemList[i].RefreshPanel();
        }
    }
}
public class SceBoxData
{
    public int id;
    public Vector3 pos;
    public int checkId;
}
