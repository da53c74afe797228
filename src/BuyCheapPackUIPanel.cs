/*
 * Keeps references to the sprites, labels and icon objects of a PanelBase panel. OnAwake finds
 * each one by path under mTransform after the base call, and OnDestroy sets each field to null
 * after the base call.
 */
using UI;
using UnityEngine;

public class BuyCheapPackUIPanel : PanelBase
{


   // 自动生成代码, 请不要删除或修改
   [HideInInspector]
   public UISprite Sprite_OpenTen_sp ;
   [HideInInspector]
   public UISprite Sprite_OpenOne_sp ;
   [HideInInspector]
   public GameObject RewardIcon01_go ;
   [HideInInspector]
   public GameObject RewardIcon02_go ;
   [HideInInspector]
   public UISprite Sprite_itemOne_sp ;
   [HideInInspector]
   public UILabel Label_OneNum_txt ;
   [HideInInspector]
   public UISprite Sprite_itemTen_sp ;
   [HideInInspector]
   public UILabel Label_TenNum_txt ;
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
 		base.OnAwake(viewGO);
   			Sprite_OpenTen_sp = mTransform.Find("Sprite_OpenTen_sp").GetComponent<UISprite>() ;
   			Sprite_OpenOne_sp = mTransform.Find("Sprite_OpenOne_sp").GetComponent<UISprite>() ;
   			// The two reward icon objects are cached as GameObjects with no component lookup, so
   			// only Find has to succeed for them.
   			RewardIcon01_go = mTransform.Find("RewardIcon01_go").gameObject ;
   			RewardIcon02_go = mTransform.Find("RewardIcon02_go").gameObject ;
   			// OpenOneItem and OpenTenItem are path steps only. Each holds one sprite and one count
   			// label, for example OpenOneItem/Sprite_itemOne_sp and OpenOneItem/Label_OneNum_txt.
   			Sprite_itemOne_sp = mTransform.Find("OpenOneItem/Sprite_itemOne_sp").GetComponent<UISprite>() ;
   			Label_OneNum_txt = mTransform.Find("OpenOneItem/Label_OneNum_txt").GetComponent<UILabel>() ;
   			Sprite_itemTen_sp = mTransform.Find("OpenTenItem/Sprite_itemTen_sp").GetComponent<UISprite>() ;
   			Label_TenNum_txt = mTransform.Find("OpenTenItem/Label_TenNum_txt").GetComponent<UILabel>() ;
	}
	public override void OnDestroy() 
	{
 		base.OnDestroy();
   			// Clearing these fields after the base teardown leaves the panel with no references to
   			// the scene objects.
   			Sprite_OpenTen_sp = null ;
   			Sprite_OpenOne_sp = null ;
   			RewardIcon01_go = null ;
   			RewardIcon02_go = null ;
   			Sprite_itemOne_sp = null ;
   			Label_OneNum_txt = null ;
   			Sprite_itemTen_sp = null ;
   			Label_TenNum_txt = null ;
	}
   // 自动生成代码结束  

}
