/*
 * Adds to the generated panel, on awake, the wrap content taken from ArchieveTask_go and the
 * scroll view taken from Task_pn that the task mediator drives, and clears both on destroy.
 */
using UnityEngine;
using UI;

public class GodWillTaskFaceView : GodWillTaskUIPanel
{
    public MUIWrapContent ArchieveTask_wrap;
    public UIScrollView dragScroll_sv;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        ArchieveTask_wrap = ArchieveTask_go.GetComponent<MUIWrapContent>();
        dragScroll_sv = Task_pn.GetComponent<UIScrollView>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ArchieveTask_wrap = null;
        dragScroll_sv = null;
    }
}
