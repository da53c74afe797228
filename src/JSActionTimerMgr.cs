/*
 * Throttles keyed actions: the first call for a key runs at once, and a later call within the
 * interval is queued once per key and run from a tick after the interval expires.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class JSActionTimerMgr:IZUpdate
{
	Dictionary<string,float> lastTimeDic;
	List<string> actionTimerList;
	List<ActionTimerUnit> actionTimerUnitList;
	
	public JSActionTimerMgr ()
	{
		AllUpdate.AddUpdate (this);
		actionTimerList = new List<string> ();
		lastTimeDic = new Dictionary<string, float> ();
		actionTimerUnitList = new List<ActionTimerUnit> ();
	}
	
	/// <summary>
	/// A key that is already queued is ignored. Example with time 2: a call at t=0 runs, a call at
	/// t=1 is queued for t=3, and a call at t=1.5 is dropped; ZUpdate runs the queued one just
	/// after 3 and records that time.
	/// </summary>
	public void AddActionTimer (string key, Action action, float time = 2.0f)
	{
		if (actionTimerList.Contains (key)) {
			return;
		}

		if (!lastTimeDic.ContainsKey (key)) {
			lastTimeDic.Add (key, Time.time);
			if (action != null) {
				action ();
			}
		} else {
			if (Time.time - lastTimeDic [key] > time) {
				lastTimeDic [key] = Time.time;
				if (action != null) {
					action ();
				}
			} else {
				actionTimerList.Add (key);
				ActionTimerUnit actionTimerUnit = new ActionTimerUnit ();
				actionTimerUnit.key = key;
				actionTimerUnit.action = action;
				actionTimerUnit.time = Time.time + time;			
				actionTimerUnitList.Add (actionTimerUnit);
				time = 0;
			}
		}
	}
	
	private float timer;
	
	/// <summary>
	/// Checks roughly every 0.1 s and iterates backwards, so RemoveAt does not skip any unit.
	/// </summary>
	public void ZUpdate ()
	{
		timer += Time.deltaTime;
		
		if (timer > 0.1f) {		
			timer=0;
		
			for (int i = actionTimerUnitList.Count-1; i >=0 ; i--) {
				//判断有无到时间
				if (Time.time > actionTimerUnitList [i].time) {
				
					//移除该Key，不占用actionTimerList
					actionTimerList.Remove (actionTimerUnitList [i].key);
					//记录本次的时间
					lastTimeDic [actionTimerUnitList [i].key] = Time.time;
					actionTimerUnitList [i].ActionInvoke ();
					//移除AcitonTimerUnitList
					actionTimerUnitList.RemoveAt (i);
				}
			}
		}			
	}
}

public class ActionTimerUnit
{
	public string key;
	public Action action;
	public float time;
	
	public void ActionInvoke ()
	{
		if (action != null) {
			action ();
		}
		
		//清空action
		action = null;
		//清空time
		time = 0;
		//清空key
		key = "";
	}
}
