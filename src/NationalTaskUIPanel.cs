/*
 * Caches the task view's frame controls under 'bgWaiKuang', the task list panel with its
 * MUIWrapContent, and the TaskItem_go node together with the controls inside its TaskItemBg child.
 * OnDestroy then clears every reference.
 */
using UnityEngine;

public class NationalTaskUIPanel : UI.PanelBase
{
    #region variables
	[HideInInspector]
	 public GameObject closeBtn_go ;
	[HideInInspector]
	 public UILabel topTile_txt ;
	[HideInInspector]
	 public UILabel downTile_txt ;
	[HideInInspector]
	 public UIPanel TaskList_pn ;
	[HideInInspector]
	 public MUIWrapContent TaskList_warp ;
	[HideInInspector]
	 public GameObject TaskItem_go ;
	[HideInInspector]
	 public GameObject Sprite_rightNotify_go ;
	[HideInInspector]
	 public GameObject stateBtn_go ;
	[HideInInspector]
	 public UILabel stateDes_txt ;
	[HideInInspector]
	 public GameObject stateOK_go ;
	[HideInInspector]
	 public UILabel TaskDes_txt ;
	[HideInInspector]
	 public UILabel TaskAmount_txt ;
	[HideInInspector]
	 public UISprite Button_Get_sp ;
    #endregion variables

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

		closeBtn_go = mTransform.Find("bgWaiKuang/closeBtn_go").gameObject;
		topTile_txt = mTransform.Find("bgWaiKuang/topTile_txt").GetComponent<UILabel>();
		downTile_txt = mTransform.Find("bgWaiKuang/downTile_txt").GetComponent<UILabel>();
		TaskList_pn = mTransform.Find("TaskList_pn").GetComponent<UIPanel>();
		// TaskList_warp is looked up inside TaskList_pn, so the two are parent and child.
		TaskList_warp = mTransform.Find("TaskList_pn/TaskList_warp").GetComponent<MUIWrapContent>();
		TaskItem_go = mTransform.Find("TaskItem_go").gameObject;
		// All seven item fields from here on are read from the single TaskItem_go node through its
		// TaskItemBg child. They keep pointing at that node's children, not at any copies made of
		// it.
		Sprite_rightNotify_go = mTransform.Find("TaskItem_go/TaskItemBg/Sprite_rightNotify_go").gameObject;
		stateBtn_go = mTransform.Find("TaskItem_go/TaskItemBg/stateBtn_go").gameObject;
		// stateDes_txt lies inside stateBtn_go, so deactivating the button also hides its text.
		stateDes_txt = mTransform.Find("TaskItem_go/TaskItemBg/stateBtn_go/stateDes_txt").GetComponent<UILabel>();
		stateOK_go = mTransform.Find("TaskItem_go/TaskItemBg/stateOK_go").gameObject;
		TaskDes_txt = mTransform.Find("TaskItem_go/TaskItemBg/TaskDes_txt").GetComponent<UILabel>();
		TaskAmount_txt = mTransform.Find("TaskItem_go/TaskItemBg/TaskAmount_txt").GetComponent<UILabel>();
		Button_Get_sp = mTransform.Find("TaskItem_go/TaskItemBg/Button_Get_sp").GetComponent<UISprite>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

		// References are cleared in lookup order after the base teardown.
		closeBtn_go = null;
		topTile_txt = null;
		downTile_txt = null;
		TaskList_pn = null;
		TaskList_warp = null;
		TaskItem_go = null;
		Sprite_rightNotify_go = null;
		stateBtn_go = null;
		stateDes_txt = null;
		stateOK_go = null;
		TaskDes_txt = null;
		TaskAmount_txt = null;
		Button_Get_sp = null;
    }
}
