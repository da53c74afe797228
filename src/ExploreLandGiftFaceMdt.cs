/*
 * Mediates a popup that summarises explore-land weekly results. It fills five labels from
 * data.curLayerInfo each time it opens and closes through the ensure button.
 */
using UnityEngine;


public class ExploreLandGiftFaceMdt : UI.MediatorBase<ExploreLandGiftUIPanel>
{
	private ExploreLandData data;

	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.ExploreLandGiftFace);
		}
	}
	public void SetData()
	{
	}
	public override void OnInit()
	{
		data = ALDAREX.GameDataMgr.exploreLandData;
		JSUtil.SetAnchor(view.BG_go.GetComponent<UIWidget>(), 414, -458, -2, 2, go, 2);
		UIEventListener.Get(view.Ensure_go).onClick = OnEnsurButton;
	}
	public override void OnOpen()
	{
		ZMG.SoundMgr.PlaySound(236);
		// Deactivating and then activating the effect restarts it each time the panel opens.
		view.UIEffect_go.SetActive(false);
		view.UIEffect_go.SetActive(true);
		UpdateFace();
	}
	public override void OnClose()
	{
	}
	public override void OnDestroy()
	{
		data = null;
		base.OnDestroy();
	}
	private void UpdateFace()
	{
		view.LayerOld_txt.text = JSUtil.FormatUIString(600419, data.curLayerInfo.maxLayerOld);
		view.LastWeekLayer_txt.text = JSUtil.FormatUIString(600420, data.curLayerInfo.lastLayer);
		view.GiftDes_txt.text = JSUtil.FormatUIString(600421, data.curLayerInfo.startLayer);
		view.Difficulty_txt.text = JSUtil.FormatUIString(600422, data.curLayerInfo.weekdifficulty);
		// weekAward is passed to the format without the MathRoundingOff step that the main map
		// panel applies.
		view.ShowMultiple_txt.text = JSUtil.FormatUIString(600423, data.curLayerInfo.weekAward);
	}
	private void OnEnsurButton(GameObject go)
	{
		ALDAREX.FaceCenter.CloseExploreLandGiftFace();
	}
}
