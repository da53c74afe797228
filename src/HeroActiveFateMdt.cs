/*
 * Popup listing active fates. The caller passes fate ids through SetDate before opening. OnOpen
 * reuses a growing pool of FateItem rows: it instantiates rows only when there are more ids than
 * rows, hides surplus rows and fills each visible row from its hero-with-edge config. Pooled rows
 * live across openings until OnDestroy destroys them.
 */
using System.Collections.Generic;
using Ixlarel.Asset;
using UI;
using UnityEngine;

public class HeroActiveFateMdt : MediatorBase<HeroActiveFatePanel>
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.HeroActiveFateFace); }
    }
    int[] _fateIds;
    /// <summary>
    /// Pool indexed in step with _fateIds; rows are never removed while the mediator lives.
    /// </summary>
    List<FateItem> _fateList = new List<FateItem>();

    public override int needPanelNum
    {
        get { return 2; }
    }

    /// <summary>
    /// Must be called before OnOpen, which reads _fateIds.Length directly.
    /// </summary>
    public void SetDate(int[] fateIds)
    {
        _fateIds = fateIds;
    }
    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = OnBtnClose;
    }

    public override void OnOpen()
    {
        view.Panel_item_pn.depth = view.panel.depth + 1;

        view.Label_active_num_txt.text = EString.EFormat("{0}", _fateIds.Length);
           
        // Hides surplus pooled rows from the end down. With 5 pooled rows and 3 ids, rows 4 and 3
        // are hidden.
        for (int i = _fateList.Count - 1; i >= _fateIds.Length; i--)
        {
            _fateList[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < _fateIds.Length; i++)
        {
            var withEage = CfgMgr.Instance.GetHeroWithEageCfg(_fateIds[i]);
         
            if (i >= _fateList.Count)
            {
                // GetLoadedAsset is used, so the prefab must already be loaded when the pool
                // grows.
                GameObject go = GameObject_Instantiate.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/Hero/HeroTanchuang/FateItem.prefab"));
                go.ChangeParent(view.Grid_grd.gameObject);
                var fateItem = new FateItem();
                fateItem.OnAwake(go);
                _fateList.Add(fateItem);
            }
            _fateList[i].gameObject.SetActive(true);
            _fateList[i].UpdateView(withEage);
        }
        // The grid is repositioned after the rows are shown or hidden, and the scroll view is then
        // reset to its start.
        view.Grid_grd.repositionNow = true;
        view.Panel_item_pn.GetComponent<UIScrollView>().ResetPosition();
    }

    public override void OnClose()
    {
      
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _fateIds = null;
        for (int i = 0; i < _fateList.Count; i++)
        {
            _fateList[i].OnDestroy();
        }
        _fateList.Clear();
    }

    private void OnBtnClose(GameObject go)
    {
        ALDAREX.FaceCenter.CloseHeroActiveFateFace();
    }
}
