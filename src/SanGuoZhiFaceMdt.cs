/*
 * Mediator for SanGuoZhiFaceView; uiData fetches the panel data for PanelID.SanGuoZhiFace from
 * PanelData on every read.
 */
using CEvent;
using UI;
using UnityEngine;
using DRARIRO;

public class SanGuoZhiFaceMdt : MediatorBase<SanGuoZhiFaceView>
{
	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.SanGuoZhiFace);
		}
	}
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
}
