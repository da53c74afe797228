/*
 * Shows a victory panel: SetData stores a reward list and a level, and OnOpen destroys the old
 * clones, then clones the hidden icon template once per reward into the grid. Each icon is filled
 * through a callback indexed into the reward list. The scroll view is then positioned and two
 * level texts are set. Clicking the background closes this panel and the fighting panel and sends
 * Req14031(true).
 */
using CEvent;
using System;
using System.Collections.Generic;
using UI;
using UnityEngine;
//胜利
public class ProvingGroundsFinishFaceMdt : MediatorBase<ProvingGroundsFinishFaceView>
{
    private int currentLevel = 0;
    List<GameObject> items = new List<GameObject>();
    List<InstanceIconItem> icons = new List<InstanceIconItem>();
    List<PropUnit> rewardList = new List<PropUnit>();
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ProvingGroundsFinishFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }

    public override void OnInit()
    {

    }

    public override void OnOpen()
    {
        view.GridScrollView_pn.depth = view.depth + 1;
        UIEventListener.Get(view.bg_go).onClick = this.OnClickBackBtn;

        // Destroys clones left from a previous open before the grid is built again.
        foreach (var item in items)
        {
            UnityEngine.Object.Destroy(item);
        }
        items.Clear();
        icons.Clear();
        view.Icon_inicon.gameObject.SetActive(false);
        if (rewardList != null && rewardList.Count > 0)
        {
            GameObject iconObj = view.Icon_inicon.gameObject;
            for (int i = 0; i < rewardList.Count; i++)
            {
                GameObject objClone = GameObject_Instantiate.Instantiate(iconObj);
                objClone.SetActive(true);
                GameObject_Hierarchy.ChangeParent(objClone, view.Grid_go, true);


                InstanceIconItem instance = new InstanceIconItem(objClone, IconType.Icon_goods);

                icons.Add(instance);
                icons[i].SetIconType(i, (ii) =>
                {
                    // Guards the callback index; a reward that is null or has an id of 0 or less
                    // leaves its icon empty.
                    if (ii < rewardList.Count)
                    {
                        if (rewardList[ii] != null && rewardList[ii].id > 0)
                        {
                            icons[ii].GoodsIcon.Initialize(rewardList[ii].id);
                            icons[ii].GoodsIcon.SetGoodNum(rewardList[ii].num);
                            icons[ii].GoodsIcon.SetTipsFace();
                        }
                    }
                });
                items.Add(objClone);
            }
            UIGrid grid = view.Grid_go.GetComponent<UIGrid>();
            grid.repositionNow = true;
            view.GridScrollView_pn.GetComponent<UIScrollView>().ResetPosition();

            // When JSUtil.SettingScrollView returns true, the scrollbar is set to 0 after 0.2 s;
            // otherwise it is set to 0.5 at once.
            if (JSUtil.SettingScrollView(grid, view.GridScrollView_pn, rewardList.Count))
            {
                BehaviourUtil.DelayCall(0.2f, () =>
                {
                    view.scrollBar_scrollBar.value = 0;
                });
            }
            else
            {
                view.scrollBar_scrollBar.value = 0.5f;
            }
        }

        view.CurrentLevel_txt.text = JSUtil.FormatUIString(50173, currentLevel);
        // Shows one level fewer unless the chapter has ended; with level 5 this shows 4, or 5 when
        // isEndChapter is true.
        view.ChuangGuan_txt.text = JSUtil.FormatUIString(50173, currentLevel - (ALDAREX.GameDataMgr.provingGroundsData.isEndChapter ? 0 : 1));

    }
    public override void OnClose()
    {
        foreach (var item in items)
        {
            UnityEngine.Object.Destroy(item);
        }
        items.Clear();
        rewardList = new List<PropUnit>();
    }

    public override void SetData(params object[] datas)
    {
        if (datas != null)
        {
            if (datas.Length > 0)
            {
                // The list passed in is kept as it is, and OnClose drops this reference to it
                // without emptying the list given in SetData.
                rewardList = (List<PropUnit>)datas[0];
            }
            if (datas.Length > 1)
            {
                // The second argument must be a boxed int for this cast.
                currentLevel = (int)datas[1];
            }
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        items.Clear();
        ItemBase.ClearItemBase<InstanceIconItem>(icons);
    }

    public void OnClickBackBtn(GameObject go)
    {
        // Both panels are closed before Req14031(true) is sent.
        ALDAREX.FaceCenter.CloseProvingGroundsFinishFace();
        ALDAREX.FaceCenter.CloseProvingGroundsFightingFace();
        MsgProvingGrounds.Instance.Req14031(true);
    }
}
