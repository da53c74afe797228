/*
 * Fetches a panel with one content node and two buttons by fixed paths from mTransform after
 * base.OnAwake, and nulls the four references in OnDestroy.
 */
using UnityEngine;

/// <summary>
/// 神遗迹任务面板 
/// </summary>
public class GodWillTaskUIPanel : UI.PanelBase
{
        [HideInInspector ]
        public UIPanel Task_pn;
        [HideInInspector ]
        public GameObject ArchieveTask_go;
        [HideInInspector ]
        public UIButton Button_Close_btn;
        [HideInInspector ]
        public UIButton Button_OneKeyCollection_btn;
public override void OnAwake(GameObject viewGO)
{
		base.OnAwake(viewGO);
        this.Task_pn = this.mTransform.Find("Task_pn").GetComponent<UIPanel>();
        // ArchieveTask_go is found through Task_pn, while the two buttons below are direct
        // children of the root.
        this.ArchieveTask_go = this.mTransform.Find("Task_pn/ArchieveTask_go").gameObject;
        this.Button_Close_btn = this.mTransform.Find("Button_Close_btn").GetComponent<UIButton>();
        this.Button_OneKeyCollection_btn = this.mTransform.Find("Button_OneKeyCollection_btn").GetComponent<UIButton>();
}
public override void OnDestroy()
{
		base.OnDestroy();
        this.Task_pn = null;
        this.ArchieveTask_go = null;
        this.Button_Close_btn = null;
        this.Button_OneKeyCollection_btn = null;
}
}
