/*
 * Shows the layer-up notice: on open it fills the reward text with the current layer, plays a
 * sound and replays the effect, and the confirm button closes the face.
 */
using UnityEngine;
using ZMG;
using UI;

public class ExploreLandUpFaceMdt : MediatorBase<ExploreLandUpUIPanel>
{
	public override PanelVO uiData
	{
		get { return PanelData.GetPanelVO(PanelID.ExploreLandUpFace); }
	}

	ExploreLandData data;

	/// <summary>
	/// Any arguments are ignored, since everything shown comes from the shared explore data.
	/// </summary>
	public override void SetData(params object[] data)
	{
	}
	
	public override void OnInit()
	{
		data = ALDAREX.GameDataMgr.exploreLandData;
		JSUtil.SetAnchor(view.BG_go.GetComponent<UIWidget>(), 414, -458, -2, 2, go, 2);
		UIEventListener.Get(view.Ensure_go).onClick = this.OnEnsurButton;
	}

	public override void OnOpen()
	{
		view.RewardStr_txt.text = JSUtil.FormatUIString(600424, data.curLayerInfo.curLayer);
		SoundMgr.PlaySound(236);
		// Switching the effect off and then on restarts it, so it plays again each time the face
		// opens.
		view.UIEffect_go.SetActive(false);
		view.UIEffect_go.SetActive(true);
	}

	public override void OnClose()
	{
	}

	public override void OnDestroy()
	{
		data = null;
		base.OnDestroy();
	}

	private void OnEnsurButton(GameObject go)
	{
		ALDAREX.FaceCenter.CloseExploreLandUpFace();
	}
}
