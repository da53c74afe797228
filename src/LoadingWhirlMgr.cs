/*
 * Drives the loading whirl and the reconnect dialog from global events, and does the UI work in
 * ZUpdate each frame. Open events queue request ids, and the next update shows the whirl.
 * IsRequstId removes an id and flags a close, which waits until no API request is in flight. A
 * disconnect event takes priority: the next update shows the message dialog instead and marks the
 * whirl as open, so queued ids don't reopen it until another open event.
 */
using UnityEngine;
using System.Collections.Generic;
using CEvent;

public class LoadingWhirlMgr : IZUpdate//用于发送协议菊花( isRegiestRequesting中)
{
	private bool IsDisconnectState;//阻断协议发送，断网情况下要立刻停止菊花动画;
	private bool isOpen;
	private bool isClose;
	public bool isRegiestRequesting = false;
	
	public bool IsReMsgConnection;//由于有的场景显示通知的时候不是DialogFace功能，故实现这样的“重新连接”功能

	public bool powerChangeHide = false;

	List<string> request_IDs = new List<string>();//用于存储 发送协议之后 服务器回复之前的事件ID

	public LoadingWhirlMgr()
	{
		Init();
	}

	public void Init()
	{
		ZEventCenter.AddEventListener("LOADINGSCENE_OPENWHIRL", Open);
		ZEventCenter.AddEventListener("NetWork_DISCONNECTED", OnDisconnect);

		ZEventCenter.AddEventListener("MSG_REQUEST_START",OnResStart);
		ZEventCenter.AddEventListener("MSG_REQUEST_END",OnResEnd);
			
		AllUpdate.AddUpdate(this);
	}

	public void Open(ZEvent e)
	{
		if(e.arg != null)request_IDs.Add(e.arg.ToString());

		// Cleared so the next ZUpdate reopens the whirl for the queued ids.
		isOpen = false;
	}

	public void OnDisconnect(ZEvent e)
	{
		IsDisconnectState = true;

		EDebug.Log("IsDisconnectState = true");
	}

	/// <summary>
	/// 现在主要是向api服务器发送消息时候的菊花
	/// </summary>
	/// <param name="e"></param>
	void OnResStart(ZEvent e)
	{
		isRegiestRequesting = true;
		ALDAREX.FaceCenter.CloseLoadingWhirlFace ();
		ALDAREX.FaceCenter.OpenLoadingWhirlFace ();
	}
	
	void OnResEnd(ZEvent e)
	{
		isRegiestRequesting = false;
		ALDAREX.LoadingWhirlMgr.powerChangeHide=false;
        ALDAREX.FaceCenter.CloseLoadingWhirlFace ();
	}

	public void ZUpdate()
	{
		if(IsDisconnectState)
		{
			IsDisconnectState = false;
			IsReMsgConnection = ZMG.SceneMgr.checkPoint.id == 100 || ZMG.SceneMgr.checkPoint.id == 3;
			ALDAREX.FaceCenter.OpenMsgDialogFace ();
			isOpen = true;
			return ;
		}
		if(!isOpen && request_IDs.Count > 0)
		{
			// Only the first queued id decides the argument, which is true when that id is "1".
			ALDAREX.FaceCenter.OpenLoadingWhirlFace (request_IDs[0] == "1");
			ALDAREX.FaceCenter.CloseMsgDialogFace();
			isOpen = true;
		}
		if(isClose && !isRegiestRequesting)
		{
			ALDAREX.FaceCenter.CloseLoadingWhirlFace();
			isClose = false;
		}
	}

	public void IsRequstId(string id)
	{
		if (request_IDs.Contains(id))
		{
			request_IDs.Remove(id);
			isClose = true;//关闭操作需要专门操作，如果服务器角斗场count允许多次挑战，则挑战中途展开菊花界面，协议回复后菊花就会关闭，所以暂停一帧
		}
	}
}
