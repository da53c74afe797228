/*
 * Finds the close and goto button objects under mTransform after the base OnAwake, and clears both
 * to null after the base OnDestroy.
 */
using UI;
using UnityEngine;

public class BossTriggerTipUIPanel : PanelBase
{


   // 自动生成代码, 请不要删除或修改
   [HideInInspector]
   public GameObject Button_close_go ;
   [HideInInspector]
   public GameObject Button_goto_go ;
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
 		base.OnAwake(viewGO);
   			Button_close_go = mTransform.Find("Button_close_go").gameObject ;
   			Button_goto_go = mTransform.Find("Button_goto_go").gameObject ;
	}
	public override void OnDestroy() 
	{
 		base.OnDestroy();
   			Button_close_go = null ;
   			Button_goto_go = null ;
	}
   // 自动生成代码结束  

}
