/*
 * Mediator for SanGuoWuShuangFaceView that supplies its panel data from PanelData under
 * PanelID.SanGuoWuShuangFace.
 */
using CEvent;
using System.Collections.Generic;
using UI;
using DRARIRO;

public class SanGuoWuShuangFaceMdt : MediatorBase<SanGuoWuShuangFaceView>
{
	/// <summary>
	/// The value is not cached: each read calls PanelData.GetPanelVO again and returns whatever it
	/// gives.
	/// </summary>
	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.SanGuoWuShuangFace);
		}
	}
	private List<UnityEngine.GameObject> tileListgo = new List<UnityEngine.GameObject>();
	public override void OnDestroy()
	{
	}
	public override void OnClose()
	{
	}
	public override void OnOpen()
	{
	}
	public override void OnInit()
	{
	}
	private void OnTileButtonClick(UnityEngine.GameObject go)
	{
	}
	private void OnStoreButtonClick(UnityEngine.GameObject go)
	{
	}
	private void OnResetButtonClick(UnityEngine.GameObject go)
	{
	}
	private void OnAutoButtonClick(UnityEngine.GameObject go)
	{
	}
	private void OnLeftArrowButtonClick(UnityEngine.GameObject go)
	{
	}
	private void OnRightArrowButtonClick(UnityEngine.GameObject go)
	{
	}
	private int pageID;
	private void setPageInfo(int id)
	{
	}
}
