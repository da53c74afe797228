/*
 * Marks one team on the peak trial ready screen. UpdateItem(1) shows TeamVS4, and it shows the
 * yiwancehng1 mark for every team except the one at curNeedTeam - 1. That team instead gets
 * ui_effect turned on 0.3 seconds later. Any other isopen value hides both sprites.
 */
using UI;
using UnityEngine;

public class PeakTrialReadyFinishItem : ItemBase
{
	private UISprite yiwancehng1;

	private UISprite TeamVS4;

	private UITexture ui_effect;

	private int _index;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		yiwancehng1 = mTransform.Find("yiwancehng1").GetComponent<UISprite>();
		TeamVS4 = mTransform.Find("TeamVS4").GetComponent<UISprite>();
		ui_effect = mTransform.Find("ui_effect").GetComponent<UITexture>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}

	public void SetIndex(int index)
	{
		_index = index;
	}

	public void UpdateItem(int isopen = 0)
	{
		ui_effect.gameObject.SetActive(value: false);
		if (isopen == 1)
		{
			// _index is zero-based while curNeedTeam is one-based: with curNeedTeam 3, the item
			// with index 2 plays the effect.
			if (ALDAREX.GameDataMgr.peakTrialData.peakTrialInfo.curNeedTeam - 1 == _index)
			{
				yiwancehng1.gameObject.SetActive(value: false);
				BehaviourUtil.DelayCall(0.3f, Effect);
			}
			else
			{
				yiwancehng1.gameObject.SetActive(value: true);
			}
			TeamVS4.gameObject.SetActive(value: true);
		}
		else
		{
			yiwancehng1.gameObject.SetActive(value: false);
			TeamVS4.gameObject.SetActive(value: false);
		}
	}

	private void Effect()
	{
		ui_effect.gameObject.SetActive(value: true);
	}
}
