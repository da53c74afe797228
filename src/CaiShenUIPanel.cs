/*
 * Keeps references to the widgets of a PanelBase panel that are split between two roots. Most live
 * under caishen_go. GetBtn_sp and SvMsg_pn, with its grid, item label and UIScrollBar, are direct
 * children of mTransform. OnAwake calls the base first and then finds each field by path, and
 * OnDestroy calls the base and clears all of them to null.
 */
using UI;
using UnityEngine;

public class CaiShenUIPanel : PanelBase
{


   // 自动生成代码, 请不要删除或修改
   [HideInInspector]
   public GameObject caishen_go ;
   [HideInInspector]
   public UIPanel bcsbg_pn ;
   [HideInInspector]
   public GameObject zhaocaiEffect_go ;
   [HideInInspector]
   public GameObject Effect_go ;
   [HideInInspector]
   public UISprite CloseBtn_sp ;
   [HideInInspector]
   public UILabel TimeLable_txt ;
   [HideInInspector]
   public UILabel vipLable_txt ;
   [HideInInspector]
   public UILabel countLable_txt ;
   [HideInInspector]
   public UILabel xiaohao_txt ;
   [HideInInspector]
   public UILabel huode_txt ;
   [HideInInspector]
   public UILabel msg_txt ;
   [HideInInspector]
   public UILabel counthuode_txt ;
   [HideInInspector]
   public UISprite GetBtn_sp ;
   [HideInInspector]
   public UIPanel SvMsg_pn ;
   [HideInInspector]
   public GameObject GridMsg_go ;
   [HideInInspector]
   public UILabel itemmsg_txt ;
   [HideInInspector]
   public UIScrollBar msg_scrollBar ;
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
 		base.OnAwake(viewGO);
   			caishen_go = mTransform.Find("caishen_go").gameObject ;
   			// Four lookups pass through the uncached uibg node: bcsbg_pn, the two effect objects
   			// inside it, and CloseBtn_sp. If uibg is renamed, the first of them throws and OnAwake
   			// stops there.
   			bcsbg_pn = mTransform.Find("caishen_go/uibg/bcsbg_pn").GetComponent<UIPanel>() ;
   			zhaocaiEffect_go = mTransform.Find("caishen_go/uibg/bcsbg_pn/zhaocaiEffect_go").gameObject ;
   			Effect_go = mTransform.Find("caishen_go/uibg/bcsbg_pn/Effect_go").gameObject ;
   			CloseBtn_sp = mTransform.Find("caishen_go/uibg/CloseBtn_sp").GetComponent<UISprite>() ;
   			TimeLable_txt = mTransform.Find("caishen_go/TimeLable_txt").GetComponent<UILabel>() ;
   			vipLable_txt = mTransform.Find("caishen_go/vipLable_txt").GetComponent<UILabel>() ;
   			countLable_txt = mTransform.Find("caishen_go/countLable_txt").GetComponent<UILabel>() ;
   			// xiaohao_txt, huode_txt and counthuode_txt each sit under an uncached label node.
   			// TimeLable_txt, vipLable_txt, countLable_txt and msg_txt are direct children of
   			// caishen_go.
   			xiaohao_txt = mTransform.Find("caishen_go/xiaoHaoLable/xiaohao_txt").GetComponent<UILabel>() ;
   			huode_txt = mTransform.Find("caishen_go/huodeLable/huode_txt").GetComponent<UILabel>() ;
   			msg_txt = mTransform.Find("caishen_go/msg_txt").GetComponent<UILabel>() ;
   			counthuode_txt = mTransform.Find("caishen_go/counthuodeLable/counthuode_txt").GetComponent<UILabel>() ;
   			GetBtn_sp = mTransform.Find("GetBtn_sp").GetComponent<UISprite>() ;
   			SvMsg_pn = mTransform.Find("SvMsg_pn").GetComponent<UIPanel>() ;
   			GridMsg_go = mTransform.Find("SvMsg_pn/GridMsg_go").gameObject ;
   			// itemmsg_txt is a child of SvMsg_pn itself, beside GridMsg_go rather than inside it.
   			itemmsg_txt = mTransform.Find("SvMsg_pn/itemmsg_txt").GetComponent<UILabel>() ;
   			msg_scrollBar = mTransform.Find("SvMsg_pn/msg_scrollBar").GetComponent<UIScrollBar>() ;
	}
	public override void OnDestroy() 
	{
 		base.OnDestroy();
   			// Each reference set in OnAwake is dropped here, so code that reads a field after
   			// destruction gets null.
   			caishen_go = null ;
   			bcsbg_pn = null ;
   			zhaocaiEffect_go = null ;
   			Effect_go = null ;
   			CloseBtn_sp = null ;
   			TimeLable_txt = null ;
   			vipLable_txt = null ;
   			countLable_txt = null ;
   			xiaohao_txt = null ;
   			huode_txt = null ;
   			msg_txt = null ;
   			counthuode_txt = null ;
   			GetBtn_sp = null ;
   			SvMsg_pn = null ;
   			GridMsg_go = null ;
   			itemmsg_txt = null ;
   			msg_scrollBar = null ;
	}
   // 自动生成代码结束  

}
