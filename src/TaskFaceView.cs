/*
 * Extends the task panel: after base setup it takes the scroll views and wrap contents from the
 * base's panel objects. It also builds one DailyBoxItem per child of Obj_DailyBox_go, so boxArr[i]
 * drives child i. OnDestroy tears each box down before dropping the references.
 */
using UnityEngine;

public class TaskFaceView : TaskUIPanel
{
    public UIScrollView Daily_sv;
    public UIScrollView Archieve_sv;
    public MUIWrapContent Dailywrap;
    public MUIWrapContent Archievewrap;
    public DailyBoxItem[] boxArr;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Daily_sv = DailyTask_pn.GetComponent<UIScrollView>();
        Archieve_sv = ArchieveTask_pn.GetComponent<UIScrollView>();
        Dailywrap = DailyTask_go.GetComponent<MUIWrapContent>();
        Archievewrap = ArchieveTask_go.GetComponent<MUIWrapContent>();
        boxArr = new DailyBoxItem[Obj_DailyBox_go.transform.childCount];
        for (int i = 0; i < Obj_DailyBox_go.transform.childCount; i++)
        {
            boxArr[i] = new DailyBoxItem();
            boxArr[i].OnAwake( Obj_DailyBox_go.transform.GetChild(i).gameObject);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        for (int i = 0; i < boxArr.Length; i++)
        {
            boxArr[i].OnDestroy();
        }
        boxArr = null;
        Daily_sv = null;
        Archieve_sv = null;
        boxArr = null;
        Dailywrap = null;
        Archievewrap = null;
    }
}
