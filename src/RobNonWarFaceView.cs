/*
 * Takes the sprites of the two inherited buy buttons, the 1 and 8 variants, after the base panel
 * wakes, and drops them after base teardown.
 */
using CEvent;
using UnityEngine;

public class RobNonWarFaceView : RobNonWarUIPanel
{
	public UISprite item8_sp;
	public UISprite item1_sp;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		item1_sp = Button_buy1_go.GetComponent<UISprite>();
		item8_sp = Button_buy8_go.GetComponent<UISprite>();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		item1_sp = null;
		item8_sp = null;
	}
}
