/// <summary>
/// Finds a title label and three button sprites when the view awakes, and drops them on destroy.
/// All four sit under the offset child, so moving or renaming offset in the prefab breaks every
/// lookup in OnAwake.
/// </summary>
public class PaySelectUIPanel : UI.PanelBase
{
	[UnityEngine.HideInInspector] public UILabel title_txt;
	[UnityEngine.HideInInspector] public UISprite closeBtn_sp;
	[UnityEngine.HideInInspector] public UISprite wxBtn_sp;
	[UnityEngine.HideInInspector] public UISprite zfbBtn_sp;
	
	public override void OnAwake(UnityEngine.GameObject viewGO) 
	{
		base.OnAwake(viewGO);
		title_txt = mTransform.Find("offset/title_txt").GetComponent<UILabel>();
		closeBtn_sp = mTransform.Find("offset/closeBtn_sp").GetComponent<UISprite>();
		wxBtn_sp = mTransform.Find("offset/wxBtn_sp").GetComponent<UISprite>();
		zfbBtn_sp = mTransform.Find("offset/zfbBtn_sp").GetComponent<UISprite>();
	}

	public override void OnDestroy() 
	{
		base.OnDestroy();
		title_txt = null;
		closeBtn_sp = null;
		wxBtn_sp = null;
		zfbBtn_sp = null;
	}
}
