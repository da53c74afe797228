/*
 * Cross-server arena battle info panel view that only calls the base panel's lifecycle.
 */
using UnityEngine;

public class ArenaInterServiceBattleInfoPnlFaceView : ArenaInterServiceBattleInfoPnlPanel
{
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		base.OnAwake(viewGO);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}
}
