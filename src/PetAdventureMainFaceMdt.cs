/*
 * Mediates the pet adventure map screen, where one map item per scene sits in a row that
 * MScrollView scrolls. The arrow buttons, the side boxes and a horizontal swipe read in ZUpdate
 * all ask mapScroll to move. mapScroll calls back MscrollMoveLeft or MscrollMoveRight, which gate
 * the move and call UpdateMapView; that sets data.OpeningSceneID and refreshes the items, the
 * description text and the arrows. The select button then opens the log face or the select-pet
 * face for that scene. Event listeners and the ZUpdate hook are registered in OnOpen and removed
 * in OnClose.
 */
using System.Collections.Generic;
using ZMG;
using CEvent;
using UI;
using UnityEngine;

public class PetAdventureMainFaceMdt : MediatorBase<PetAdventureMainFaceView>, IZUpdate
{
	/// <summary>
	/// Minimum seconds of server time between two accepted map moves; lastMoveTime holds the time
	/// of the last one.
	/// </summary>
	private float limitTime = 0.6f;

	private float moveDistanceUnit = 567f;

	private float moveSumTime = 0.6f;

	private int mapPreNum = 0;

	private double lastMoveTime = 0.0;

	private int targetIndex = 1;

	private MScrollView mapScroll;

	private Dictionary<int, PetAdvMapItem> MoveGoDic = new Dictionary<int, PetAdvMapItem>();

	private PetAdventureData data;

	private double clickLimit = 1.0;

	private double curTime;

	private Vector3 beginPos;

	private Vector3 endPos;

	private TouchState touchState;

	/// <summary>
	/// Minimum horizontal swipe in pixels, a tenth of the screen width: 108 on a 1080-wide screen.
	/// </summary>
	private float sensitivity = Screen.width * 0.1f;

	private const int limitPosX = 700;

	private const int limitPosY = 100;

	public override PanelVO uiData => PanelData.GetPanelVO(PanelID.PetAdventureMainFace);

	public override int needPanelNum => 2;

	public override void OnInit()
	{
		UIEventListener.Get(view.Sprite_leftBox_go).onClick = OnClick_LeftBtn;
		UIEventListener.Get(view.Sprite_rightBox_go).onClick = OnClick_RightBtn;
		UIEventListener.Get(view.Button_left_go).onClick = OnClick_LeftBtn;
		UIEventListener.Get(view.Button_right_go).onClick = OnClick_RightBtn;
		UIEventListener.Get(view.Button_Select_go).onClick = OnClick_SelectMap;
		UIEventListener.Get(view.HelpInfo_go).onClick = OnClick_HelpInfoBtn;
		view.SceneDes_txt.text = JSUtil.FormatUIString(200065);
		data = ALDAREX.GameDataMgr.petAdventureData;
		InitMScrollSetting();
		CreatMapItem();
	}

	public override void OnOpen()
	{
		// Moves stay refused while isMsgBack is false, and resetting lastMoveTime blocks them for
		// another 0.6 seconds after opening.
		data.isMsgBack = false;
		lastMoveTime = TimeMgr.serverTime;
		touchState = TouchState.NoTouch;
		view.CanGetPropList_pn.depth = view.depth + 1;
		JSUtil.SetAnchor(view.mTransform.Find("MapBG").GetComponent<UIWidget>(), 540, -540, -2, -2, go, 2);
		JSUtil.SetAnchor(view.mTransform.Find("MapBG/DownBg").GetComponent<UIWidget>(), -274, -540, -2, 2, go, 2);
		// Listeners are added before the info request below is sent; any of the three data events
		// recenters the view on the current scroll index.
		ZEventCenter.AddEventListener("EV_PETADVINFOOK", InitAdvDataOK);
		ZEventCenter.AddEventListener("EV_ADDADVPETOK", InitAdvDataOK);
		ZEventCenter.AddEventListener("EV_ADVPETGETREWARD", InitAdvDataOK);
		ZEventCenter.AddEventListener("EV_ISUPDATEADVMAP", ZE_SelectMap);
		AllUpdate.AddUpdate(this);
		ResetPropList();
		MsgPetAdventure.Instance.ReqPetAdvInfo();
	}

	public override void OnClose()
	{
		ZEventCenter.RemoveEventListener("EV_PETADVINFOOK", InitAdvDataOK);
		ZEventCenter.RemoveEventListener("EV_ADDADVPETOK", InitAdvDataOK);
		ZEventCenter.RemoveEventListener("EV_ADVPETGETREWARD", InitAdvDataOK);
		ZEventCenter.RemoveEventListener("EV_ISUPDATEADVMAP", ZE_SelectMap);
		AllUpdate.RemoveUpdate(this);
	}

	public override void OnDestroy()
	{
		ItemBase.ClearIntItemBase(MoveGoDic);
	}

	public void InitAdvDataOK(ZEvent ev)
	{
		UpdateMapView(UpdateType.Center);
	}

	private void InitMScrollSetting()
	{
		mapScroll = view.Button_mscroll_go.GetComponent<MScrollView>();
		Vector3[] sides = NGUITools.GetSides(GlobalGOMgr.uiCamera, 0f, go.transform);
		mapScroll.MoveDistanceUnit = moveDistanceUnit;
		mapScroll.MoveSumTime = moveSumTime;
		mapScroll.Size = data.MaxMapDataNum;
		mapScroll.Register(MScrollView.MoveWay.MOVE_LEFT, MscrollMoveLeft);
		mapScroll.Register(MScrollView.MoveWay.MOVE_RIGHT, MscrollMoveRight);
	}

	private void CreatMapItem()
	{
		mapPreNum = data.MaxMapDataNum;
		// Items are keyed from 0 while sceneID starts at 1, so key i holds scene i + 1.
		for (int i = 0; i < mapPreNum; i++)
		{
			GameObject gameObject = GameObject_Instantiate.Instantiate(view.PetAdvMapItem_go);
			GameObject_Hierarchy.ChangeParent(gameObject, view.Obj_move_go, true);
			gameObject.SetActive(value: true);
			PetAdvMapItem petAdvMapItem = new PetAdvMapItem();
			petAdvMapItem.sceneID = i + 1;
			petAdvMapItem.OnAwake(gameObject);
			MoveGoDic.Add(i, petAdvMapItem);
		}
		mapScroll.SetTargePosition(targetIndex, true);
		for (int j = 0; j < MoveGoDic.Count; j++)
		{
			// Lays the items out along x one MoveDistanceUnit apart: with 567, item 2 sits at
			// 1134.
			MoveGoDic[j].mTransform.localPosition = new Vector3(j * mapScroll.MoveDistanceUnit, MoveGoDic[j].mTransform.localPosition.y, MoveGoDic[j].mTransform.localPosition.z);
		}
	}

	private void OnClick_LeftBtn(GameObject go)
	{
		mapScroll.MoveLeft();
	}

	private void OnClick_RightBtn(GameObject go)
	{
		mapScroll.MoveRight();
	}

	public void ZE_SelectMap(ZEvent ev)
	{
		OnClick_SelectMap(null);
	}

	private void OnClick_SelectMap(GameObject go)
	{
		if (data.OpeningSceneID == 0)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.FLOAT_TEXT_WARN, 0, JSUtil.FormatUIString(200171));
			return;
		}
		// curTime is set only after all three checks pass, so a rejected click does not restart
		// the one-second limit.
		if (TimeMgr.serverTime - curTime < clickLimit)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.FLOAT_TEXT_WARN, 0, JSUtil.FormatUIString(50124));
			return;
		}
		if (!data.isSceneOpening(data.OpeningSceneID))
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.FLOAT_TEXT_WARN, 0, JSUtil.FormatUIString(341, data.SceneOpenLv(data.OpeningSceneID)));
			return;
		}
		curTime = TimeMgr.serverTime;
		// A scene with a pet adventuring or finished opens the log face; any other scene opens the
		// select-pet face.
		if (data.isSceneAdvingPet(data.OpeningSceneID) || data.isSceneOkPet(data.OpeningSceneID))
		{
			ALDAREX.FaceCenter.OpenPetLogFace();
		}
		else
		{
			ALDAREX.FaceCenter.OpenSelectPetFace();
		}
	}

	private bool MscrollMoveLeft()
	{
		// Refuses at the first map, within limitTime of the last move, or while data.isMsgBack is
		// false. The result goes back to mapScroll, which registered this callback.
		if (mapScroll.Index <= 0 || TimeMgr.serverTime - lastMoveTime <= limitTime || !data.isMsgBack)
		{
			return false;
		}
		UpdateMapView(UpdateType.Left);
		return true;
	}

	private bool MscrollMoveRight()
	{
		if (mapScroll.Index + 1 >= data.MaxMapDataNum || TimeMgr.serverTime - lastMoveTime <= limitTime || !data.isMsgBack)
		{
			return false;
		}
		UpdateMapView(UpdateType.Right);
		return true;
	}

	public void UpdateMapView(UpdateType Type)
	{
		lastMoveTime = TimeMgr.serverTime;
		bool showScroll = true;
		// A pending SoonSceneID from 1 to MaxMapDataNum jumps the scroll straight to that scene.
		// It is then cleared so it applies once, and it turns off the scroll flag passed to each
		// item.
		if (data.SoonSceneID > 0 && data.SoonSceneID <= data.MaxMapDataNum)
		{
			mapScroll.Index = data.SoonSceneID - 1;
			showScroll = false;
			data.SoonSceneID = 0;
		}
		// Left and Right look one step ahead of the current index while Center keeps it. The scene
		// id is one-based, so index 2 moving right gives OpeningSceneID 4.
		int index = mapScroll.Index;
		switch (Type)
		{
		case UpdateType.Left:
			index--;
			break;
		case UpdateType.Right:
			index++;
			break;
		}
		data.OpeningSceneID = index + 1;
		for (int i = 0; i < MoveGoDic.Count; i++)
		{
			MoveGoDic[i].UpdateMapItemView(data.OpeningSceneID, showScroll);
		}
		view.SceneInfo_txt.text = CfgMgr.Instance.GetExploreSceneCfg(data.OpeningSceneID).introduce;
		// An arrow is drawn black and loses its collider at an end of the row: the left arrow at
		// index 0, the right arrow at MaxMapDataNum - 1.
		view.Button_left_go.GetComponent<UISprite>().color = ((index <= 0) ? Color.black : Color.white);
		view.Button_left_go.GetComponent<BoxCollider>().enabled = index > 0;
		view.Button_right_go.GetComponent<UISprite>().color = ((index >= data.MaxMapDataNum - 1) ? Color.black : Color.white);
		view.Button_right_go.GetComponent<BoxCollider>().enabled = index < data.MaxMapDataNum - 1;
	}

	private void ResetPropList()
	{
		view.Grid_RewardList_warp.LieShu = 1f;
		view.Grid_RewardList_warp.maxIndex = 0;
		// maxIndex 0 and a negative minIndex make the wrap grid's real indices run from 0 down to
		// 1 - count.
		view.Grid_RewardList_warp.minIndex = -data.previewPropList.Count + 1;
		view.Grid_RewardList_warp.cullContent = false;
		view.Grid_RewardList_warp.onInitializeItem = RefreshPropItem;
		view.Grid_RewardList_warp.OnStart();
		view.showPropScrollView.ResetPosition();
		view.Grid_RewardList_warp.ResetAllItem(false);
		view.CanGetPropList_pn.clipOffset = Vector2.zero;
		view.CanGetPropList_pn.transform.localPosition = Vector3.zero;
		SpringPanel springPanel = view.CanGetPropList_pn.GetComponent<SpringPanel>();
		if (springPanel != null)
		{
			springPanel.target = Vector3.zero;
		}
	}

	public void RefreshPropItem(GameObject go, int wrapIndex, int realIndex)
	{
		// itemCount equals the list count; with 5 props minIndex is -4 and itemCount is 5, so any absolute index
		// of 5 or more is hidden.
		int itemCount = 1 - view.Grid_RewardList_warp.minIndex;
		InstanceIconItem propIcon = view.propItemDic[go];
		// realIndex is zero or negative, so its absolute value is the position in previewPropList.
		int absIndex = Mathf.Abs(realIndex);
		if (absIndex >= itemCount)
		{
			go.SetActive(value: false);
			return;
		}
		if (!go.activeSelf)
		{
			go.SetActive(value: true);
		}
		propIcon.SetIconType(absIndex, delegate(int ii)
		{
			propIcon.GoodsIcon.Initialize(data.previewPropList[ii].id);
			propIcon.GoodsIcon.SetTipsFace(true);
		});
	}

	private void OnClick_HelpInfoBtn(GameObject obj)
	{
		ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(200083), JSUtil.FormatUIString(200084));
	}

	public void ZUpdate()
	{
		// Presses with x above 700 and y below 100 screen pixels are ignored entirely.
		if (Input.mousePosition.x > 700f && Input.mousePosition.y < 100f)
		{
			return;
		}
		if (Input.GetKeyDown(KeyCode.Mouse0) && touchState == TouchState.NoTouch)
		{
			touchState = TouchState.Touch;
			beginPos = Input.mousePosition;
		}
		if (Input.GetKeyUp(KeyCode.Mouse0) && touchState == TouchState.Touch)
		{
			touchState = TouchState.NoTouch;
			endPos = Input.mousePosition;
			float swipeX = endPos.x - beginPos.x;
			// A drag to the right by at least sensitivity moves the map left, and a drag to the
			// left moves it right; shorter drags do nothing.
			if (swipeX >= sensitivity)
			{
				OnClick_LeftBtn(null);
			}
			if (0f - swipeX >= sensitivity)
			{
				OnClick_RightBtn(null);
			}
		}
	}
}
