/*
 * Shows the ten-card big lucky draw. OnInit loads the card prefab asynchronously, creates the ten
 * items and fills them face down from bigLuckyDrawList. OnOpen refills them when they already
 * exist and listens for EV_LUCKYDRAW_BIGSHOWDOWN. That event refills the cards from
 * beforebigLuckyDrawList and plays the big reveal. Clicking the backdrop closes the face only
 * after the data marks the big draw as ended.
 */
using UnityEngine;
using CEvent;
using Ixlarel.Asset;


/// <summary>
/// LuckyBigDrawFaceMdt
/// </summary>
public class LuckyBigDrawFaceMdt : UI.MediatorBase<LuckyBigDrawFaceView>
{
	/// <summary>
	/// Stays null until the prefab load finishes; every handler checks for null before touching the
	/// cards.
	/// </summary>
	private LuckyCardItem[] luckyCardItems;
	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.LuckyBigDrawFace);
		}
	}
	public override void OnClose()
	{
		ZEventCenter.RemoveEventListener("EV_LUCKYDRAW_BIGSHOWDOWN", ResShowDown);
	}

	public override void OnOpen()
	{
		// On the first open the load may still be pending; in that case the load callback does
		// this same fill itself.
		if (luckyCardItems != null)
		{
			for (int i = 0; i < luckyCardItems.Length; i++)
			{
				// Index i is used directly, so bigLuckyDrawList needs at least as many entries as
				// there are cards (ten).
				luckyCardItems[i].Init(ALDAREX.GameDataMgr.luckyDrawData.bigLuckyDrawList[i]);
				luckyCardItems[i].showDownState();
			}
		}
		ZEventCenter.AddEventListener("EV_LUCKYDRAW_BIGSHOWDOWN", ResShowDown);

	}



	public override void OnDestroy()
	{
		base.OnDestroy();
		if (luckyCardItems != null)
		{
			for (int i = 0; i < luckyCardItems.Length; i++)
			{
				luckyCardItems[i].OnDestroy();
			}
			luckyCardItems = null;
		}
	}

	public override void OnInit()
	{
		AssetMgr.LoadAssetAsync("UI/LuckyDrawUI/LuckyCardItem.prefab", (ao) =>
		{
			// The array is created inside the callback, so the face has no cards at all until the
			// asset arrives.
			luckyCardItems = new LuckyCardItem[10];
			GameObject go = (GameObject)ao.GetAsset();
			for (int i = 0; i < 10; i++)
			{
				GameObject itemGo = NGUITools.AddChild(view.LuckyBigCard_go, go);
				luckyCardItems[i] = new LuckyCardItem();
				luckyCardItems[i].OnAwake(itemGo);
				luckyCardItems[i].SetIndex(i, LuckyDrawData.LuckyDrawItmeType.BigLucky);
			}
			for (int i = 0; i < luckyCardItems.Length; i++)
			{
				luckyCardItems[i].Init(ALDAREX.GameDataMgr.luckyDrawData.bigLuckyDrawList[i]);
				luckyCardItems[i].showDownState();
			}
		});
		UIEventListener.Get(view.Box_go).onClick = OnCloseClick;
	}

	private void OnCloseClick(GameObject go)
	{
		// Clicks are ignored until isEndBigLucky is set. The flag is cleared after closing, so the
		// next opening starts blocked again.
		if (ALDAREX.GameDataMgr.luckyDrawData.isEndBigLucky)
		{
			ALDAREX.FaceCenter.CloseLuckyBigDrawFace();
			ALDAREX.GameDataMgr.luckyDrawData.isEndBigLucky = false;
		}
	}

	public void ResShowDown(ZEvent e)
	{
		if (luckyCardItems != null)
		{
			for (int i = 0; i < luckyCardItems.Length; i++)
			{
				luckyCardItems[i].Init(ALDAREX.GameDataMgr.luckyDrawData.beforebigLuckyDrawList[i]);
				luckyCardItems[i].bigShowDown();
			}
		}
	}

};
