/*
 * Extends the generated info panel by caching, at OnAwake, the toggle, the two consume grids, the
 * red point notify items and the children of the consume, arrow and add grids for the strength and
 * star tabs. SetArrowView and SetAddView show a leading number of those cached children in
 * hierarchy order and ask the grid to lay out again. OnDestroy clears the notify items and the
 * lists.
 */
using UnityEngine;
using CEvent;
using System.Collections.Generic;

/// <summary>
/// Loyalty soul info view.
/// 界面渲染
/// </summary>

public class LoyaltySoulInfoView: LoyaltySoulInfoUIPanel
{

    public UIToggle infoToggle;
    public UIGrid strengthConsumGrid;//强化吞噬忠魂阵列
    public UIGrid starConsumGrid;//升星吞噬忠魂阵列
    public NotifyItem strengthRedPoint;
    public NotifyItem strengthBtnRedPoint;
    public NotifyItem strengthOneKeyBtnRedPoint;
    public NotifyItem starRedPoint;
    public NotifyItem starBtnRedPoint;
    /// <summary>
    /// Filled from the grids' children in sibling order, so index i is the i-th child in the
    /// prefab; the Set methods rely on that order.
    /// </summary>
    public List<Transform> strengthConsumTrList;
    public List<Transform> starConsumTrList;
    public List<GameObject> strengthArrowList;
    public List<GameObject> starArrowList;
    public List<GameObject> strengthAddList;
    public List<GameObject> starAddList;
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        strengthConsumTrList = new List<Transform>();
        starConsumTrList = new List<Transform>();
        strengthArrowList = new List<GameObject>();
        starArrowList= new List<GameObject>();
        strengthAddList= new List<GameObject>();
        starAddList= new List<GameObject>();
        infoToggle = Button_togInfo_go.GetComponent<UIToggle>();
        strengthConsumGrid = Obj_StrengthConsum_go.GetComponent<UIGrid>();
        starConsumGrid = Obj_StarConsum_go.GetComponent<UIGrid>();

        strengthRedPoint = new NotifyItem(strength_redPoint_ny.transform);
        strengthBtnRedPoint = new NotifyItem(strengthBtn_redPoint_ny.transform);
        strengthOneKeyBtnRedPoint = new NotifyItem(strengthOneKeyBtn_redPoint_ny.transform);
        starRedPoint = new NotifyItem(star_redPoint_ny.transform);
        starBtnRedPoint = new NotifyItem(StarBtn_redPoint_ny.transform);
        // Children are read only once, here; children added to these grids later are not in the
        // lists.
        for (int i = 0; i < Obj_StrengthConsum_go.transform.childCount; i++)
        {
            strengthConsumTrList.Add(Obj_StrengthConsum_go.transform.GetChild(i));
        }
        for (int i = 0; i < Obj_StarConsum_go.transform.childCount; i++)
        {
            starConsumTrList.Add(Obj_StarConsum_go.transform.GetChild(i));
        }
        for (int i = 0; i < strengthArrow_grd.transform.childCount; i++)
        {
            strengthArrowList.Add(strengthArrow_grd.transform.GetChild(i).gameObject);
        }
        for (int i = 0; i < starArrow_grd.transform.childCount; i++)
        {
            starArrowList.Add(starArrow_grd.transform.GetChild(i).gameObject);
        }
        for (int i = 0; i < strengthAdd_grd.transform.childCount; i++)
        {
            strengthAddList.Add(strengthAdd_grd.transform.GetChild(i).gameObject);
        }
        for (int i = 0; i < starAdd_grd.transform.childCount; i++)
        {
            starAddList.Add(starAdd_grd.transform.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Shows the first count - 1 entries of the chosen add row and hides the rest. Example: count 3
    /// shows entries 0 and 1, and a count of 1 or less shows none.
    /// </summary>
    public void SetAddView(int count, bool isStrength)
    {
        count--;
        if (isStrength)
        {
            for (int i = 0; i < strengthAddList.Count; i++)
            {
                if (i < count)
                {
                    strengthAddList[i].gameObject.SetActive(true);
                }
                else
                {
                    strengthAddList[i].gameObject.SetActive(false);

                }
            }
            // Setting repositionNow makes the grid lay out again after the visibility change.
            strengthAdd_grd.repositionNow = true;
        }
        else
        {
            for (int i = 0; i < starAddList.Count; i++)
            {
                if (i < count)
                {
                    starAddList[i].gameObject.SetActive(true);
                }
                else
                {
                    starAddList[i].gameObject.SetActive(false);

                }
            }
            starAdd_grd.repositionNow = true;
        }

    }

    /// <summary>
    /// Shows the first count arrows of the chosen tab and hides the rest. A count at or above the
    /// list size shows all of them, and 0 or less shows none.
    /// </summary>
    public void SetArrowView(int count, bool isStrength)
    {
        if (isStrength)
        {
            for (int i = 0; i < strengthArrowList.Count; i++)
            {
                if (i < count)
                {
                    strengthArrowList[i].gameObject.SetActive(true);
                }
                else
                {
                    strengthArrowList[i].gameObject.SetActive(false);

                }
            }
            strengthArrow_grd.repositionNow = true;
        }
        else
        {
            for (int i = 0; i < starArrowList.Count; i++)
            {
                if (i < count)
                {
                    starArrowList[i].gameObject.SetActive(true);
                }
                else
                {
                    starArrowList[i].gameObject.SetActive(false);

                }
            }
            starArrow_grd.repositionNow = true;
        }
    }
    /// <summary>
    /// The notify items are cleared through their own Clear. The arrow and add lists are emptied
    /// but not set to null.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        infoToggle = null;
        strengthConsumTrList.Clear();
        strengthConsumTrList = null;

        starConsumTrList.Clear();
        starConsumTrList = null;
        strengthConsumGrid = null;
        starConsumGrid = null;
        strengthRedPoint.Clear();
        strengthBtnRedPoint.Clear();
        strengthOneKeyBtnRedPoint.Clear();
        starRedPoint.Clear();
        starBtnRedPoint.Clear();
        strengthArrowList.Clear();
        starArrowList.Clear();
        strengthAddList.Clear();
        starAddList.Clear();
    }
}
