/*
 * Runs a fixed list of MEventDelegate actions in order, moving state from MSG_NODE to
 * MSG_REQUESTING while an action waits and to MSG_REQUESTED once it has answered. An action whose
 * requestDelegate returns true must report back through RequestCallback. One that returns false
 * counts as done, and the next starts at once. Actions after the first run after a 0.5 second
 * delay.
 */
using UnityEngine;
using System.Collections.Generic;
using Ixlarel;

public class MsgRequestUnit
{
	
	private int actionIndex;
	private List<MEventDelegate> actionList;
	
	public string protoId { get;  protected set; }
	public MSG_REQUEST_STATE state { get;  protected set; }
	
	public int Index { get;  protected set; }
	
	public MsgRequestUnit (string protoid, int index, params MEventDelegate[] action)
	{
		this.protoId = protoid;
		this.Index = index;
		
		this.state = MSG_REQUEST_STATE.MSG_NODE;
		this.actionIndex = 0;
		this.actionList = new List<MEventDelegate> ();
		for (int i=0; i<action.Length; i++) {
			this.actionList.Add (action [i]);
		}
	}
	
	
	/// <summary>
	/// Reading this advances actionIndex, so each action is handed out once; it yields null when
	/// the list is used up.
	/// </summary>
	MEventDelegate TopAction {
		get {
			if (actionIndex < actionList.Count) {
				MEventDelegate action  = actionList[actionIndex];
				actionIndex++;
				return action;
			}
			return null;
		}
	}
	
	public void SendRequest ()
	{
		if (state == MSG_REQUEST_STATE.MSG_NODE) {
			MEventDelegate action = this.TopAction;
			if (action !=null) {
				state = MSG_REQUEST_STATE.MSG_REQUESTING;
				bool isRequst = action.requestDelegate.Invoke();
				if (isRequst == false) {
					this.RequestCallback ();	
					// The end event is dispatched only on this false-return path; when the last
					// action returns true, IsLifeEnd turns true in a later RequestCallback and
					// nothing is dispatched here.
					if (IsLifeEnd) {
						BehaviourUtil.DelayCall(0.01f,delegate{
							
							CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("MSG_REQUEST_END_UNIT",protoId));
							
						});
					}
				}
			}
		} else if (state == MSG_REQUEST_STATE.MSG_REQUESTED) {
			MEventDelegate action = this.TopAction;
			if (action != null) {
				state = MSG_REQUEST_STATE.MSG_REQUESTING;
				BehaviourUtil.DelayCall(0.5f,delegate{
					bool isRequst = action.requestDelegate.Invoke();
					if (isRequst == false) {
						this.RequestCallback ();
						if (IsLifeEnd) {
							CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("MSG_REQUEST_END_UNIT",protoId));
						}
					}
				});


			}
		}
	}
	
	public void RequestCallback ()
	{
		if (state == MSG_REQUEST_STATE.MSG_REQUESTING) {
			state = MSG_REQUEST_STATE.MSG_REQUESTED;
			this.SendRequest ();
		}else {
			// If a callback arrives while no action is in flight and the list holds a single
			// action, that action is consumed without running and the unit counts as finished.
			if (actionList.Count == 1) {
				MEventDelegate dlg = this.TopAction;
				state = MSG_REQUEST_STATE.MSG_REQUESTED;
			}
		}
	}
	
	
	public bool IsLifeEnd {
		get {
			return actionIndex >= actionList.Count && state == MSG_REQUEST_STATE.MSG_REQUESTED;
		}
	}
	
	/// <summary>
	/// Rewinds to the first action, so SendRequest can run the whole list again.
	/// </summary>
	public void Reste () {
		state = MSG_REQUEST_STATE.MSG_NODE;
		this.actionIndex = 0;
	}
	
}
