/*
 * Shows either the start marker or the end marker, one at a time; both start hidden until SetData
 * picks one.
 */
using UnityEngine;
using UI;

public class ShowStartOrEndItem : PanelBase
{

	#region UIConfig
	[HideInInspector]
	public GameObject Start_go;// 开  
	[HideInInspector]
	public GameObject End_go;// 结束  
	#endregion

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Start_go = mTransform.Find("Start_go").gameObject;
		End_go = mTransform.Find("End_go").gameObject;
		Start_go.SetActive(false);
		End_go.SetActive(false);
	}
	public void SetData(bool ifStart)
	{
		// true shows Start_go, false shows End_go.
		Start_go.SetActive(ifStart);
		End_go.SetActive(!ifStart);
	}


	public override void OnDestroy()
	{
		base.OnDestroy();

		#region UIConfig
		Start_go = null;
		End_go = null;
		#endregion
	}
}
