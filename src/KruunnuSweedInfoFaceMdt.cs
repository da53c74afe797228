/*
 * Shows the sweep result for each floor. OnInit loads the row prefab asynchronously, creates four
 * pooled rows under Equipwrap, and only then wires the wrap content to RefreshItem. SetData takes
 * a page id, which also keys the tower config, plus an isAll flag and a layer. OnOpen calls
 * UpdateView, which copies the sweep data's rewards, stamps each with its floor number, sets the
 * wrap range and resizes the scroll view. Finish and close both send Req12017 when isAll is set,
 * otherwise Req12001, and then close the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using Ixlarel.Asset;
using UI;

/// <summary>
/// 扫荡详情界面  KruunnuSweedInfoFaceMdt.cs
/// </summary>
public class KruunnuSweedInfoFaceMdt : MediatorBase<KruunuSweedInfoFaceView>
{

    private JSCTowerCfg kruunuCfg; //关卡信息
    /// <summary>
    /// Chooses which request OnBtn_Finish sends.
    /// </summary>
    private   bool isAll;
    /// <summary>
    /// 卷Id
    /// </summary>
    private int pageId;
    private int layer;

    /// <summary>
    /// Maps each of the four pooled row objects to its item; RefreshItem looks rows up here, and
    /// OnDestroy clears it.
    /// </summary>
    private Dictionary<GameObject, ItemBase> itemDic = new Dictionary<GameObject, ItemBase>();

    private List<KruunuSweepData.Reward> rewardList = new List<KruunuSweepData.Reward>();

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.KruunnuSweed); }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(itemDic);
    }

    public override void OnClose()
    {
        
    }

    public override void OnInit()
    {
        // RefreshItem is attached only inside this callback, after the four rows exist.
        AssetMgr.LoadAssetAsync(KruunuSweedInfoItem.NAME, (ao) =>
        {
            GameObject go = (GameObject)ao.GetAsset();
            for (int i = 0; i < 4; i++)
            {
                // The drag target is set on the source prefab before each AddChild, so every copy
                // drags this panel's scroll view.
                go.GetComponentInChildren<UIDragScrollView>().scrollView = view.Panel_pn.GetComponent<UIScrollView>();
                GameObject linshiGo = NGUITools.AddChild(view.Equipwrap.gameObject, go.gameObject);
                KruunuSweedInfoItem kruunuSweedInfoItem = new KruunuSweedInfoItem();
                kruunuSweedInfoItem.OnAwake(linshiGo);
                itemDic.Add(linshiGo, kruunuSweedInfoItem);
            }
            view.Equipwrap.onInitializeItem = RefreshItem;
            view.Equipwrap.LieShu = 1f;
            view.Equipwrap.maxIndex = 0;
            view.Equipwrap.enabled = true;
            view.Equipwrap.cullContent = false;
        });
    }

    void RefreshItem(GameObject go, int wrapIndex, int realIndex)
    {
        KruunuSweedInfoItem kruunuSweedInfoItem = (KruunuSweedInfoItem)itemDic[go];
        // Same index mapping as the rewards panel: realIndex is 0 or negative, and Abs gives the
        // list position.
        int index = Mathf.Abs(realIndex);
        if (index >= rewardList.Count)
        {
            go.SetActive(false);
            return;
        }
        else if (go.activeSelf == false)
        {
            go.SetActive(true);
        }

        kruunuSweedInfoItem.SetData(rewardList[index]);
    }

    public override void OnOpen()
    {
        view.Panel_pn.depth = view.depth + 1;
        UIEventListener.Get(view.FinishBtn_sp.gameObject).onClick = OnBtn_Finish;
        UIEventListener.Get(view.Close_sp.gameObject).onClick = OnBtn_Finish;
        UpdateView();
    }

    public override void SetData(params object[] datas)
    {
        if(datas != null && datas.Length > 0)
        {
            pageId = (int)datas[0];
            kruunuCfg = CfgMgr.Instance.GetTowerCfg(pageId);
            isAll = (bool)datas[1];
            layer = (int)datas[2];
        }
    }

    public void OnBtn_Finish(GameObject obj)
    {
        if(isAll)
        {
            MsgKruunu.Instance.Req12017();
        }
        else
        {
            MsgKruunu.Instance.Req12001();
        }
        ALDAREX.FaceCenter.CloseKruunnuSweedInfoFaceMdt();
    }

    public void UpdateView()
    {
        var linshiEquipDatas = ALDAREX.GameDataMgr.kruunuData.kruunuSweepData;
        rewardList.Clear();
        for (int i = 0; i < linshiEquipDatas.rewardList.Length; i++)
        {
            // The floor number is written into the shared sweep data array: page 2 gives entries
            // 0, 1 and 2 the layers 4, 5 and 6.
            linshiEquipDatas.rewardList[i].layer = (pageId - 1) * 3 + (i + 1);
            rewardList.Add(linshiEquipDatas.rewardList[i]);

        }

        // Count is already whole, so this is -(Count-1): 5 rewards give minIndex -4 and rows 0 to
        // -4.
        view.Equipwrap.minIndex = -(Mathf.CeilToInt((float)rewardList.Count)-1);

        view.Equipwrap.ResetAllItemAndResetPositions();

        JSUtil.SettingScrollView(view.Equipwrap, view.Panel_pn, rewardList.Count);
    }


}
