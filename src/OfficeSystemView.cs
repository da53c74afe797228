/*
 * Caches components of the office system panel so the screen's logic can use them. These cover
 * each of the four country cell lists (scroll view, ItemList and Xian transforms), each country
 * toggle's notify item, the four action notify items, the task wrap content and scroll view, the
 * attitude scroll views, and the two consume grids with their child slots. OnDestroy clears the
 * notify items and lists and drops the references.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;

public class OfficeSystemView : OfficeSystemUIPanel
{
    public UIScrollView weiScrollView;
    public UIScrollView shuScrollView;
    public UIScrollView wuScrollView;
    public UIScrollView qunScrollView;

    public Transform CaoWeiItemTr;
    public Transform CaoWeiLineTr;
    public Transform ShuHanItemTr;
    public Transform ShuHanLineTr;
    public Transform SunWuItemTr;
    public Transform SunWuLineTr;
    public Transform QunXiongItemTr;
    public Transform QunXiongLineTr;

    public MUIWrapContent TaskWarp;

    public UIScrollView TaskScrollView;

    public UIScrollView UnLockAttitudeScrollView;
    public UIScrollView LevelUpAttitudeScrollView;

    public NotifyItem Notify_Wei;
    public NotifyItem Notify_Shu;
    public NotifyItem Notify_Wu;
    public NotifyItem Notify_Qun;

    public NotifyItem beginUnLock_ny;
    public NotifyItem finalUnlock_ny;
    public NotifyItem officeUpdate_ny;
    public NotifyItem selectHero_ny;

    public List<Transform> UnLockConsumeList;
    public List<Transform> UpdateConsumeList;

    public UIGrid UnLockConsumeGrid;
    public UIGrid LevelUpConsumeGrid;

    public UIScrollView panelAttScrollView;
    public UIScrollView taskAttScrollView;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // Each country list panel must carry a UIScrollView; GetComponent gives null otherwise.
        weiScrollView = CaoWeiOfficeCellItemList_pn.GetComponent<UIScrollView>();
        shuScrollView = ShuHanOfficeCellItemList_pn.GetComponent<UIScrollView>();
        wuScrollView = SunWuOfficeCellItemList_pn.GetComponent<UIScrollView>();
        qunScrollView = QunXiongOfficeCellItemList_pn.GetComponent<UIScrollView>();
        // Each country panel needs children named ItemList and Xian; a missing one throws on
        // .transform.
        CaoWeiItemTr = CaoWeiOfficeCellItemList_pn.transform.Find("ItemList").transform;
        CaoWeiLineTr = CaoWeiOfficeCellItemList_pn.transform.Find("Xian").transform;
        ShuHanItemTr = ShuHanOfficeCellItemList_pn.transform.Find("ItemList").transform;
        ShuHanLineTr = ShuHanOfficeCellItemList_pn.transform.Find("Xian").transform;
        SunWuItemTr = SunWuOfficeCellItemList_pn.transform.Find("ItemList").transform;
        SunWuLineTr = SunWuOfficeCellItemList_pn.transform.Find("Xian").transform;

        QunXiongItemTr = QunXiongOfficeCellItemList_pn.transform.Find("ItemList").transform;
        QunXiongLineTr = QunXiongOfficeCellItemList_pn.transform.Find("Xian").transform;

        // Each country toggle must have a child named Notify_Country.
        Notify_Wei = new NotifyItem(CaoWeiCountry_tog.transform.Find("Notify_Country"));
        Notify_Shu = new NotifyItem(ShuHanCountry_tog.transform.Find("Notify_Country"));
        Notify_Wu = new NotifyItem(SunWuCountry_tog.transform.Find("Notify_Country"));
        Notify_Qun = new NotifyItem(QunXiongCountry_tog.transform.Find("Notify_Country"));

        panelAttScrollView = Panel_att_pn.GetComponent<UIScrollView>();
        taskAttScrollView = TaskAttitude_pn.GetComponent<UIScrollView>();

        beginUnLock_ny = new NotifyItem(Notify_Begin_Unlock_ny.transform);
        finalUnlock_ny = new NotifyItem(Notify_Final_Unlock_ny.transform);
        officeUpdate_ny = new NotifyItem(Notify_Office_Update_ny.transform);
        selectHero_ny = new NotifyItem(Notify_Select_Hero_ny.transform);

        // The task grid must carry an MUIWrapContent for the task list.
        TaskWarp = Grid_Task_go.GetComponent<MUIWrapContent>();
        TaskScrollView = TaskList_pn.GetComponent<UIScrollView>();

        UnLockAttitudeScrollView = UnLockAttitude_pn.GetComponent<UIScrollView>();
        LevelUpAttitudeScrollView = LevelUpAttitude_pn.GetComponent<UIScrollView>();

        UnLockConsumeGrid = TaskConsumEquipGroup_go.GetComponent<UIGrid>();
        LevelUpConsumeGrid = LevelUpConsumEquipGroup_go.GetComponent<UIGrid>();

        // The slot lists are rebuilt on each OnAwake. They hold the children present at that
        // moment, in sibling order.
        UnLockConsumeList = new List<Transform>();
        UpdateConsumeList = new List<Transform>();

        for (int n = 0; n < LevelUpConsumEquipGroup_go.transform.childCount;n ++)
        {
            UpdateConsumeList.Add(LevelUpConsumEquipGroup_go.transform.GetChild(n));
        }

        for (int n = 0; n < TaskConsumEquipGroup_go.transform.childCount;n ++)
        {
            UnLockConsumeList.Add(TaskConsumEquipGroup_go.transform.GetChild(n));
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

       weiScrollView = null;
       shuScrollView = null;
       wuScrollView = null;
       qunScrollView = null;

       CaoWeiItemTr = null;
       CaoWeiLineTr = null;
       ShuHanItemTr = null;
       ShuHanLineTr = null;
       SunWuItemTr = null;
       SunWuLineTr = null;
       QunXiongItemTr = null;
       QunXiongLineTr = null;

        panelAttScrollView = null;
        taskAttScrollView = null;
        TaskWarp = null;
        TaskScrollView = null;
        UnLockConsumeGrid = null;
        LevelUpConsumeGrid = null;

        // Notify items are cleared rather than just nulled. This expects OnAwake to have created
        // them.
        Notify_Wei.Clear();
        Notify_Shu.Clear();
        Notify_Wu.Clear();
        Notify_Qun.Clear();
        beginUnLock_ny.Clear();
        finalUnlock_ny.Clear();
        officeUpdate_ny.Clear();
        selectHero_ny.Clear();
        // Only the lists are emptied; the slot transforms themselves stay in the scene.
        UnLockConsumeList.Clear();
        UpdateConsumeList.Clear();
        UnLockAttitudeScrollView = null;
        LevelUpAttitudeScrollView = null;
    }

}
