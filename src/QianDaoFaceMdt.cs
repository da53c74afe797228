/*
 * Drives a daily sign-in panel: a wrapped grid of 20 pooled QianDaoItem cells shows the month's
 * daily rewards in rows of five, and a separate cumulative reward with three icons and a claim
 * button. OnOpen registers four event listeners and requests the sign-in info. The handlers
 * rebuild the grid (upDataPanel), refresh the cumulative section (setLeiJi), show granted rewards,
 * or request the info again. OnClose removes the same four listeners, and OnDestroy releases the
 * cells.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Ixlarel.Asset;
using UI;
using CEvent;

public class QianDaoFaceMdt : MediatorBase<QianDaoFaceView>
{
	/// <summary>
	/// ui配置信息
	/// </summary>
	public override PanelVO uiData { 
		get { return PanelData.GetPanelVO(PanelID.QianDaoFace); } 
	}
	
	public override int needPanelNum {
		get { return 2; }
	}

	/// <summary>
	/// Maps each pooled cell GameObject to its item so RefreshEquip can find the item for the
	/// object the wrap content hands back.
	/// </summary>
	Dictionary<GameObject , ItemBase> itemDic = new Dictionary<GameObject, ItemBase>();
	/// <summary>
	/// Set by setLeiJi; the three tip handlers read it, so they rely on setLeiJi having run first.
	/// </summary>
	private JSCSignTotalCfg signTotal ;
	public override void OnInit ()
	{
		UIEventListener.Get(view.Btn_guanBi_sp.gameObject).onClick = closeClick;
		UIEventListener.Get(view.Btn_lingQu_sp.gameObject).onClick = lingQuClick;
		UIEventListener.Get(view.jiangLi1_go.gameObject).onClick = tipsClick01;
		UIEventListener.Get(view.jiangLi2_go.gameObject).onClick = tipsClick02;
		UIEventListener.Get(view.jiangLi3_go.gameObject).onClick = tipsClick03;
		
		UnityEngine.GameObject go = AssetMgr.GetLoadedAsset<GameObject>(QianDaoItem.NAME);
		// Twenty cells are created once and reused by the wrap content as the grid scrolls.
		for ( int i = 0; i < 20 ; i++ ) {
			UnityEngine.GameObject tempGO = NGUITools.AddChild(view.Equipwrap.gameObject,go.gameObject);
			QianDaoItem panel = new QianDaoItem();
			panel.OnAwake(tempGO);
			itemDic.Add(tempGO, panel);
		}
		view.Grid_equip_go.GetComponent<UIGrid>().repositionNow = true;
		view.Equipwrap.onInitializeItem = RefreshEquip;
		view.Equipwrap.minIndex = 0;
		view.Equipwrap.LieShu = 5;
		// maxIndex stays 0 and upDataPanel sets minIndex negative, so row indices run from 0
		// downward.
		view.Equipwrap.maxIndex = 0;
		view.Equipwrap.enabled = true;
		view.Equipwrap.cullContent = false;
		
	}
	private void tipsClick01(GameObject go)
	{
		ALDAREX.GameDataMgr.propData.curPropID = signTotal.itemId_1;
		ALDAREX.GameDataMgr.propData.curPropNum = signTotal.itemNum_1;
		ALDAREX.FaceCenter.OpenPropBigToolTipFace(1);
	}

	private void tipsClick02(GameObject go)
	{
		ALDAREX.GameDataMgr.propData.curPropID = signTotal.itemId_2;
		ALDAREX.GameDataMgr.propData.curPropNum = signTotal.itemNum_2;
		ALDAREX.FaceCenter.OpenPropBigToolTipFace(1);
	}

	private void tipsClick03(GameObject go)
	{
		ALDAREX.GameDataMgr.propData.curPropID = signTotal.itemId_3;
		ALDAREX.GameDataMgr.propData.curPropNum = signTotal.itemNum_3;
		ALDAREX.FaceCenter.OpenPropBigToolTipFace(1);
	}
	private void upDataVip(ZEvent go = null)
	{
		MsgQianDao.Instance.ReqHuoQuXinXi ();
	}
	private void lingQuClick(GameObject go)
	{
		ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
		MsgQianDao.Instance.ReqLingQuLiBao ();
	}
	
	private void qianDaoFaJiang(ZEvent go = null)
	{
		List<PropUnit> items = new List<PropUnit> ();
		// Copies each reward entry's id and count into a PropUnit for the rewards face.
		for(int i = 0; i<ALDAREX.GameDataMgr.qianDaoData.jiangLiList.Count;i++)
		{
			PropUnit unit = new PropUnit();
			unit.id = ALDAREX.GameDataMgr.qianDaoData.jiangLiList[i].itemID;
			unit.num = ALDAREX.GameDataMgr.qianDaoData.jiangLiList[i].itemNum;
			items.Add(unit);
		}
		ALDAREX.GameDataMgr.propData.AddRewardsList (items);
		ALDAREX.GameDataMgr.heroData.CacheBeforHeroList ();
		ALDAREX.FaceCenter.OpenRewardsFace ();
	}
	
	
	
	private void RefreshEquip(GameObject go, int wrapIndex, int realIndex)
	{
		List<JSCSignDailyCfg> list	=	ALDAREX.GameDataMgr.qianDaoData.jiHe;
		QianDaoItem item = (QianDaoItem)itemDic[go];
		// The row index is zero or negative, so Abs turns it into the row number; e.g. realIndex
		// -2 and wrapIndex 7 give 10 + 2 = 12.
		int index = Mathf.Abs(realIndex*5) + wrapIndex%5;
		
		// The cell is hidden first so cells past the end of the list, such as 31 to 34 for 31
		// entries, stay off.
		go.SetActive(false);
		if(index < list.Count)
		{
			if(!go.activeSelf)
			{
				go.SetActive(true);
			}
			item.setPanel(list[index]);
		}
	}
	private void upDataPanel(ZEvent go= null)
	{
		ALDAREX.GameDataMgr.qianDaoData.setJiHe ();
		// One row per five entries, counted downward: 31 entries give ceil(6.2) = 7 rows, so
		// minIndex is -6.
		view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.qianDaoData.jiHe.Count * 0.2f) - 1);
		view.Equipwrap.ResetAllItemAndResetPositions();
		view.MingGeBeiBao_sv.ResetPosition();
		view.leiJiCiShu_txt.text = JSUtil.FormatUIString(60102, ALDAREX.GameDataMgr.qianDaoData.monthSignDays);
		setLeiJi ();
	}
	private void updataLeiJi(ZEvent go = null)
	{
		setLeiJi ();
	}
	private void setLeiJi()
	{
		// yueFen is used directly as the sprite name.
		view.yueFeng_sp.spriteName = "" + ALDAREX.GameDataMgr.qianDaoData.yueFen;

		signTotal = CfgMgr.Instance.GetSignTotalCfg((int)ALDAREX.GameDataMgr.qianDaoData.totalGiftID);
		
		view.leiJiQianDao_txt.text = ALDAREX.GameDataMgr.qianDaoData.totalSignDays+"/"+signTotal.count;
		// The claim button is disabled, with its collider off so it takes no clicks, until
		// totalSignDays reaches the config's count; e.g. 12/15 stays disabled.
		if(ALDAREX.GameDataMgr.qianDaoData.totalSignDays < signTotal.count)
		{
			view.Btn_lingQu_sp.GetComponent<UIButton>().state=UIButtonColor.State.Disabled;
			view.Btn_lingQu_sp.GetComponent<BoxCollider>().enabled = false;
		}else{
			view.Btn_lingQu_sp.GetComponent<UIButton>().state=UIButtonColor.State.Normal;
			view.Btn_lingQu_sp.GetComponent<BoxCollider>().enabled = true;
		}
		
		view.shuLiang1_txt.text = JSUtil.FormatUIString(60104, signTotal.itemNum_1);
		view.shuLiang2_txt.text = JSUtil.FormatUIString(60104, signTotal.itemNum_2);
		view.shuLiang3_txt.text = JSUtil.FormatUIString(60104, signTotal.itemNum_3);

		// The icon setup runs through a callback, so each reward's id is applied when SetIconType
		// invokes it.
		view.InsIcon1.SetIconType(delegate() {
			view.jiangLi1_go.name = signTotal.itemId_1.ToString();
			
			view.InsIcon1.GoodsIcon.Initialize( (uint)signTotal.itemId_1);
		});

		view.InsIcon2.SetIconType(delegate() {
			view.jiangLi2_go.name = signTotal.itemId_2.ToString();
			
			view.InsIcon2.GoodsIcon.Initialize( (uint)signTotal.itemId_2);
		});

		view.InsIcon3.SetIconType(delegate() {
			view.jiangLi3_go.name = signTotal.itemId_3.ToString();
			
			view.InsIcon3.GoodsIcon.Initialize( (uint)signTotal.itemId_3);
		});
	}
	
	private void closeClick(GameObject go)
	{
		ALDAREX.FaceCenter.CloseQianDao ();
	}
	
	public override void OnDestroy() 
	{
		view.Equipwrap = null;
		signTotal = null;
		ItemBase.ClearItemBase (itemDic);
	}
	
	/// <summary>
	/// 关闭面板
	/// </summary>
	public override void OnClose() 
	{
		ZEventCenter.RemoveEventListener ("EV_QIANDAO_UPDATA", upDataPanel);
		ZEventCenter.RemoveEventListener ("EV_QIANDAO_QIANDAOFAJIANG", qianDaoFaJiang);
		ZEventCenter.RemoveEventListener ("EV_QIANDAO_LEIJIFAJIANG", updataLeiJi);
		ZEventCenter.RemoveEventListener ("EV_QIANDAO_UPDATAVIP", upDataVip);
	}
	
	

	public override void OnOpen() 
	{
		view.Panel_equip_pn.depth=view.panel.depth+1;
		// Listeners are added before the info request is sent, and OnClose removes each of them by
		// the same name.
		ZEventCenter.AddEventListener ("EV_QIANDAO_UPDATA", upDataPanel);
		ZEventCenter.AddEventListener ("EV_QIANDAO_QIANDAOFAJIANG", qianDaoFaJiang);
		ZEventCenter.AddEventListener ("EV_QIANDAO_LEIJIFAJIANG", updataLeiJi);
		ZEventCenter.AddEventListener ("EV_QIANDAO_UPDATAVIP", upDataVip);
		MsgQianDao.Instance.ReqHuoQuXinXi ();
	}
}
