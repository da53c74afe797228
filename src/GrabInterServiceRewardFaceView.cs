/*
 * Forwards awake and destroy to GrabInterServiceRewardUIPanel without adding behaviour.
 */
using UnityEngine;
using DRARIRO;
using CEvent;


public class GrabInterServiceRewardFaceView : GrabInterServiceRewardUIPanel 
{
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}

}
