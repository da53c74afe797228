/*
 * One tab in the ranking screen's tier tab strip. SetData binds a rank tier config and a selected
 * flag, and shows either the normal or the selected sprite. Clicking the tab hands its config to
 * the rank mediator, which requests that tier's ranking from the server.
 */
using UnityEngine;

public class AISTabRankItem : TopItem
{
	private GameObject ziji;

	private UISprite cHold;

	private UISprite cHoldSelect;

	private UILabel cHoldLable;

	private UILabel cHoldSelectLable;

	/// <summary>
	/// Config bound by the last SetData; the click handler sends it on as it stands, even when
	/// null.
	/// </summary>
	private JSCCrosspvpRankCfg crosspvpRankCfg;

	public override void OnAwake(GameObject GO)
	{
		base.OnAwake(GO);
		ziji = mTransform.Find("benfu").gameObject;
		cHold = mTransform.Find("benfu/Hold1").GetComponent<UISprite>();
		cHoldSelect = mTransform.Find("benfu/HoldSelect").GetComponent<UISprite>();
		cHoldLable = mTransform.Find("benfu/Hold1/power").GetComponent<UILabel>();
		cHoldSelectLable = mTransform.Find("benfu/HoldSelect/power").GetComponent<UILabel>();
		cHold.gameObject.SetActive(false);
		cHoldSelect.gameObject.SetActive(false);
		UIEventListener.Get(mTransform.gameObject).onClick = OnClick_TabBtn;
	}

	public override void OnDestroy()
	{
		// Destroys the tab's own GameObject as well as releasing the references.
		Object.Destroy(mTransform.gameObject);
		base.OnDestroy();
		ziji = null;
		cHold = null;
		cHoldSelect = null;
		cHoldLable = null;
		cHoldSelectLable = null;
	}

	private void OnClick_TabBtn(GameObject obj)
	{
		ALDAREX.FaceCenter.arenaInterServiceRankInfoFaceMdt.UpdateTabItem(crosspvpRankCfg);
	}

	public override void SetData(params object[] datas)
	{
		// datas[0] must be a JSCCrosspvpRankCfg or null, and datas[1] must be a bool.
		crosspvpRankCfg = (JSCCrosspvpRankCfg)datas[0];
		bool isSelected = (bool)datas[1];
		// With a null config the labels keep their old text, but the sprites are still switched.
		if (crosspvpRankCfg != null)
		{
			cHoldLable.text = crosspvpRankCfg.rankname;
			cHoldSelectLable.text = crosspvpRankCfg.rankname;
		}
		// Starts from the unselected state each time, so a recycled tab never shows two sprites at
		// once.
		cHold.gameObject.SetActive(true);
		cHoldSelect.gameObject.SetActive(false);
		if (isSelected)
		{
			cHold.gameObject.SetActive(false);
			cHoldSelect.gameObject.SetActive(true);
		}
	}

	private void SetView()
	{
	}

	public void UpdateSelect()
	{
		SetView();
	}
}
