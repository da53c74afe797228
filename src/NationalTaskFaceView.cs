/*
 * Builds a fixed pool of eight task item objects under the wrap list at awake. Each object is
 * cloned from TaskItem_go and paired with a NationalTaskItem in taskItemDic. The mediator looks up
 * that dictionary to find the logic object for whichever pooled object the wrap list reports.
 * Teardown clears the items before the base panel is torn down.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;
/// <summary>
/// UIPanel_NationalTaskFace
/// </summary>
public class NationalTaskFaceView : NationalTaskUIPanel
{
    /// <summary>
    /// 对当前UI面板资源做逻辑表示的初始化工作，如数据初始化等
    /// </summary>
    /// <param name="go"></param>
    public override void OnAwake(UnityEngine.GameObject go)
    {
        base.OnAwake(go);

        //注意！在这里增加对当前UI面板物件变量的初始化
        for (int i = 0; i < 8; i++)
        {
            var taskIconGo = GameObject_Instantiate.Instantiate(TaskItem_go) as GameObject;
            GameObject_Hierarchy.ChangeParent(taskIconGo, TaskList_warp.gameObject);     //更改父节点
            var taskItem = new NationalTaskItem();
            taskItem.OnAwake(taskIconGo);
            taskItemDic.Add(taskIconGo, taskItem);
        }
    }


    /// <summary>
    /// 对当前UI面板资源做逻辑表示的删除工作
    /// </summary>
    public override void OnDestroy()
    {
        ItemBase.ClearItemBase<NationalTaskItem>(taskItemDic);
        base.OnDestroy();
    }
    public Dictionary<GameObject, NationalTaskItem> taskItemDic = new Dictionary<GameObject, NationalTaskItem>();
}
