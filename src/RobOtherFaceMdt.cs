/*
 * Lists opponents for one item id. OnOpen requests the list for the itemId set in SetData and
 * hides the grid until "EV_ROB_REQUST_OTHER" arrives. RefreshRobOtherList then rebuilds the rows,
 * roles first and then robots. The change button re-requests the list and starts a cooldown that
 * ZUpdate counts down while the panel is registered with AllUpdate, from OnOpen to OnClose.
 * "EV_ROB_FUBEN_ENTER" enters the PVP level and, for a nonzero type, removes that role's row.
 */
using System.Collections.Generic;
using CEvent;
using ZMG;

public class RobOtherFaceMdt : UI.MediatorBase<RobOtherFaceView>, IZUpdate
{
	private List<UI.ItemBase> robOtherItems = new List<UI.ItemBase>();

	private OtherPlayer playerInfo;

	/// <summary>
	/// Seconds left on the change cooldown. While it is positive the change button is disabled.
	/// </summary>
	private float cdTime;

	/// <summary>
	/// Set from data[0] in SetData. Missing data keeps the previous id, which is sent with each
	/// list request and given to every row.
	/// </summary>
	private int itemId;

	public override PanelVO uiData => PanelData.GetPanelVO(PanelID.RobOtherFace);

	public override int needPanelNum => 3;

	public override void OnInit()
	{
		UIEventListener.Get(view.Button_close_go).onClick = delegate
		{
			ALDAREX.FaceCenter.CloseRobOtherFace();
		};
		UIEventListener.Get(view.Button_change_go).onClick = ChangeOtherList;
		ZEventCenter.AddEventListener("EV_ROB_REQUST_OTHER", RefreshRobOtherList);
		ZEventCenter.AddEventListener("EV_ROB_FUBEN_ENTER", EnterFuben_Rob);
	}

	public override void OnOpen()
	{
		AllUpdate.AddUpdate(this);
		view.Other_list_pn.depth = view.depth + 1;
		view.Other_list_pn.clipOffset = UnityEngine.Vector2.zero;
		view.Other_list_pn.transform.localPosition = UnityEngine.Vector3.zero;
		UIScrollView scrollView = view.Other_list_pn.GetComponent<UIScrollView>();
		// The scroll view is reset so that a new list starts at the top.
		scrollView.ResetPosition();
		view.Grid_grd.gameObject.SetActive(value: false);
		MsgRob.Instance.ReqRobOtherList((uint)itemId);
		// The cooldown is cleared on open so ZUpdate re-enables the change button on the next
		// frame.
		cdTime = 0f;
	}

	public override void SetData(params object[] data)
	{
		if (data != null && data.Length != 0)
		{
			itemId = (int)data[0];
		}
	}

	public void RefreshRobOtherList(ZEvent e)
	{
		RobData.Role[] role = ALDAREX.GameDataMgr.robData.role;
		uint[] robot = ALDAREX.GameDataMgr.robData.robot;
		view.Grid_grd.gameObject.SetActive(value: true);
		UnityEngine.GameObject loadedAsset = Ixlarel.Asset.AssetMgr.GetLoadedAsset<UnityEngine.GameObject>("UI/RobUI/RobOtherItem.prefab");
		// Old rows are destroyed and the list emptied, so repeated responses do not stack.
		UI.ItemBase.ClearItemBase(robOtherItems);
		robOtherItems.Clear();
		if (role != null && role.Length != 0)
		{
			// Role rows come before robot rows, which decides which row GetGuideBtnTr picks as
			// index 2.
			for (int i = 0; i < role.Length; i++)
			{
				UnityEngine.GameObject roleItemGo = GameObject_Instantiate.Instantiate(loadedAsset);
				GameObject_Hierarchy.ChangeParent(roleItemGo, view.Grid_grd.gameObject);
				RobOtherItem roleItem = new RobOtherItem();
				roleItem.OnAwake(roleItemGo);
				roleItem.InitRoleData(role[i], itemId);
				robOtherItems.Add(roleItem);
			}
		}
		if (robot != null && robot.Length != 0)
		{
			for (int j = 0; j < robot.Length; j++)
			{
				UnityEngine.GameObject robotItemGo = GameObject_Instantiate.Instantiate(loadedAsset);
				GameObject_Hierarchy.ChangeParent(robotItemGo, view.Grid_grd.gameObject);
				RobOtherItem robotItem = new RobOtherItem();
				robotItem.OnAwake(robotItemGo);
				robotItem.InitRobotData(robot[j], itemId);
				robOtherItems.Add(robotItem);
			}
		}
		view.Grid_grd.repositionNow = true;
		UIEventListener.Get(view.Button_change_go).onClick = ChangeOtherList;
		view.Label_powernum_txt.text = ALDAREX.GameDataMgr.playerData.Jingli.ToString();
		view.Label_neednum_txt.text = JSUtil.FormatUIString(6024);
	}

	public override UnityEngine.Transform GetGuideBtnTr(int type, uint itemID, string btnPath)
	{
		// The grid is first set to y 105. With at least 3 rows it moves to (0,156) and the third
		// row is marked for the guide. "1" returns its RobOnce button and "2" its RobFive button;
		// anything else, or fewer rows, returns null.
		view.Grid_grd.transform.localPosition = new UnityEngine.Vector3(view.Grid_grd.transform.localPosition.x, 105f, view.Grid_grd.transform.localPosition.z);
		if (robOtherItems != null && robOtherItems.Count > 2)
		{
			view.Grid_grd.transform.localPosition = new UnityEngine.Vector3(0f, 156f, 0f);
			if (btnPath == "1")
			{
				((RobOtherItem)robOtherItems[2]).SetGuide(isGuide: true);
				return ((RobOtherItem)robOtherItems[2]).Button_RobOnce_go.transform;
			}
			if (btnPath == "2")
			{
				((RobOtherItem)robOtherItems[2]).SetGuide(isGuide: true);
				return ((RobOtherItem)robOtherItems[2]).Button_RobFive_go.transform;
			}
		}
		return null;
	}

	private void ChangeOtherList(UnityEngine.GameObject obj)
	{
		MsgRob.Instance.ReqRobOtherList((uint)itemId);
		view.Button_change_go.GetComponent<UnityEngine.BoxCollider>().enabled = false;
		// The collider is disabled at once and the cooldown loaded from config. ZUpdate subtracts
		// deltaTime from it and restores the collider when it reaches 0.
		cdTime = CfgMgr.Instance.GetAllConfigCfg(1024).int_value;
	}

	private void EnterFuben_Rob(ZEvent e)
	{
		// arg is the level type and arg1 the role id, both unboxed as uint. The level is entered
		// for every type, but only a nonzero type shows the message and removes the row.
		uint lvType = (uint)e.arg;
		uint roleId = (uint)e.arg1;
		ALDAREX.LevelMgr.EnterCheckPointPVP(lvType);
		if (lvType != 0)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, 0, JSUtil.FormatUIString(6054));
			RobOtherItem robOtherItem = null;
			// If several rows share the role id, the last one wins. It is taken out of the list
			// before being destroyed.
			for (int i = 0; i < robOtherItems.Count; i++)
			{
				if (((RobOtherItem)robOtherItems[i]).roleId == roleId)
				{
					robOtherItem = (RobOtherItem)robOtherItems[i];
				}
			}
			if (robOtherItem != null)
			{
				robOtherItems.Remove(robOtherItem);
				robOtherItem.OnDestroy();
			}
			view.Grid_grd.repositionNow = true;
		}
	}

	public void ZUpdate()
	{
		// While the cooldown is positive, the CD label shows the remaining seconds rounded up, so
		// 2.3 shows 3, and the button is greyed.
		if (cdTime > 0f)
		{
			view.Label_CD_txt.gameObject.SetActive(value: true);
			view.Label_change_txt.enabled = false;
			JSUtil.SetHui(view.Button_change_go.GetComponent<UISprite>());
			cdTime -= UnityEngine.Time.deltaTime;
			view.Label_CD_txt.text = JSUtil.FormatUIString(6051, UnityEngine.Mathf.CeilToInt(cdTime));
		}
		// This check runs after the subtraction, so the frame that reaches zero restores the
		// button at once.
		if (cdTime <= 0f)
		{
			view.Button_change_go.GetComponent<UnityEngine.BoxCollider>().enabled = true;
			view.Label_CD_txt.gameObject.SetActive(value: false);
			view.Label_change_txt.enabled = true;
			JSUtil.SetNotHui(view.Button_change_go.GetComponent<UISprite>());
		}
	}

	public override void OnClose()
	{
		// Stops ZUpdate; cdTime keeps its value until the next OnOpen resets it.
		AllUpdate.RemoveUpdate(this);
	}

	public override void OnDestroy()
	{
		UI.ItemBase.ClearItemBase(robOtherItems);
		base.OnDestroy();
		// The listeners from OnInit are removed only here, so they stay active across close and
		// reopen.
		ZEventCenter.RemoveEventListener("EV_ROB_REQUST_OTHER", RefreshRobOtherList);
		ZEventCenter.RemoveEventListener("EV_ROB_FUBEN_ENTER", EnterFuben_Rob);
	}
}
