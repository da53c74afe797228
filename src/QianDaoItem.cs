/*
 * Shows one day's sign-in reward and, on click, acts according to that day's state. setPanel
 * compares the config day with the current day number and dayGiftStatus to choose the sprites, the
 * glow and a state code in qianDaoLeiXing. qianDao then uses that code to show an item tooltip,
 * send a daily sign-in request, or open the VIP confirmation face. The sign-in grid pools these
 * items, so setPanel runs again each time a cell is shown.
 */
using UnityEngine;

public class QianDaoItem : UI.ItemBase
{

	public const string NAME = "UI/QianDaoUI/QianDaoItem.prefab";

	[SerializeField] public UILabel shuLiang_txt;
	[SerializeField] public UILabel vip_txt;
	[SerializeField] public UISprite ZhuangTai_sp;
	[SerializeField] public UISprite shuangBei_sp;
	[SerializeField] public InstanceIconItem InsIcon_inicon;
	[SerializeField] public UISprite tiShiTeXiao;

	private int UID;
	private JSCSignDailyCfg Sign;
	/// <summary>
	/// State code: 0 past or done, 1 today with status 1, 2 today with status 2 and enough VIP
	/// level, 3 the same but VIP level too low, 4 a later day.
	/// </summary>
	private uint qianDaoLeiXing = 1;
	/// <summary>
	/// Updated only when the day has a positive viplevel, which state 3 requires, so it is current
	/// whenever qianDao uses it.
	/// </summary>
	private int vipLv = 1;
	#region ItemBase Callback
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		
		shuLiang_txt = mTransform.Find("shuLiang_txt").GetComponent<UILabel>();
		vip_txt = mTransform.Find("New Sprite (2)/vip_txt").GetComponent<UILabel>();
		ZhuangTai_sp = mTransform.Find("LingQuZhuangTai_sp").GetComponent<UISprite>();
		shuangBei_sp = mTransform.Find("New Sprite (2)").GetComponent<UISprite>();

		tiShiTeXiao = mTransform.Find("liuGUang_sp").GetComponent<UISprite>();
		InsIcon_inicon = new InstanceIconItem(mTransform.Find("InsIcon_inicon"), IconType.Icon_goods );

		UIEventListener.Get(mTransform.gameObject).onClick = qianDao;
	}

	public override void OnDestroy ()
	{
		GameObject.Destroy(mTransform.gameObject);
		base.OnDestroy ();
		shuLiang_txt = null;
		vip_txt = null;
		ZhuangTai_sp = null;
		shuangBei_sp = null;
		if (InsIcon_inicon != null) {
			InsIcon_inicon.Clear ();
		}
		InsIcon_inicon = null;
		tiShiTeXiao = null;
		Sign = null;
	}

	public void setPanel(JSCSignDailyCfg _Sign)
	{
		// Both status widgets are hidden first because the cell may still show a previous day's
		// state.
		tiShiTeXiao.gameObject.SetActive (false);
		this.Sign = _Sign;
		this.UID = Sign.ItemId;
		ZhuangTai_sp.gameObject.SetActive (false);

		InsIcon_inicon.SetIconType(delegate ()
		                           {
			InsIcon_inicon.GoodsIcon.Initialize((uint)Sign.ItemId);
			bool isIllumination = false;
			// The glow is on for later days, and for today while its status is 1.
			if(Sign.day>ALDAREX.GameDataMgr.qianDaoData.dangQianTianShu)
			{
				isIllumination = true;
			}
			else if(Sign.day==ALDAREX.GameDataMgr.qianDaoData.dangQianTianShu)
			{
				isIllumination = ALDAREX.GameDataMgr.qianDaoData.dayGiftStatus == 1;
			}
			else
			{
				isIllumination = false;
			}
			InsIcon_inicon.GoodsIcon.SetLiuGuang(isIllumination); 
		});

		shuLiang_txt.text = JSUtil.FormatUIString(60104, Sign.ItemNum);

		if (Sign.viplevel > 0) {
			shuangBei_sp.gameObject.SetActive (true);
			vip_txt.text = JSUtil.FormatUIString(60103, Sign.viplevel);
			vipLv = Sign.viplevel;
		} else {
			shuangBei_sp.gameObject.SetActive (false);
		}
		// With current day 5: day 3 gets the claimed sprite and state 0, day 5 follows
		// dayGiftStatus, and day 7 gets state 4.
		if (Sign.day < ALDAREX.GameDataMgr.qianDaoData.dangQianTianShu) {
			ZhuangTai_sp.gameObject.SetActive(true);
			ZhuangTai_sp.spriteName = "yilingqutips";
			qianDaoLeiXing = 0;
		} else if (Sign.day == ALDAREX.GameDataMgr.qianDaoData.dangQianTianShu) {
			ZhuangTai_sp.gameObject.SetActive (true);
			switch (ALDAREX.GameDataMgr.qianDaoData.dayGiftStatus) {
			case 1:
			{//可签到
				tiShiTeXiao.gameObject.SetActive(true);
				ZhuangTai_sp.gameObject.SetActive(false);
				qianDaoLeiXing = 1;
				break;
			}
			case 2:
			{//补签
				if(Sign.viplevel > 0) {//超级福利
					// Compares the day's required level with the player's VIP level to choose
					// between a make-up sign and the confirmation prompt.
					if(Sign.viplevel <= ALDAREX.GameDataMgr.playerData.VipLevel ) {//满足条件
						tiShiTeXiao.gameObject.SetActive(true);
						ZhuangTai_sp.gameObject.SetActive(true);
						ZhuangTai_sp.spriteName = "bulingtips";
						qianDaoLeiXing = 2;
					}else{//不满足条件
						tiShiTeXiao.gameObject.SetActive(true);
						ZhuangTai_sp.gameObject.SetActive(true);
						ZhuangTai_sp.spriteName = "jixulingtips";
						qianDaoLeiXing = 3;
					}
				}else{//补签
					tiShiTeXiao.gameObject.SetActive(false);
					ZhuangTai_sp.gameObject.SetActive(false);
					ZhuangTai_sp.spriteName = "yilingqutips";
					qianDaoLeiXing = 0;
				}
				break;
			}
			case 3:
			{//已签到
				tiShiTeXiao.gameObject.SetActive(false);
				ZhuangTai_sp.gameObject.SetActive(true);
				ZhuangTai_sp.spriteName = "yilingqutips";
				qianDaoLeiXing = 0;
				break;
			}
			}
		} else if (Sign.day > ALDAREX.GameDataMgr.qianDaoData.dangQianTianShu) {
			tiShiTeXiao.gameObject.SetActive(false);
			ZhuangTai_sp.gameObject.SetActive(false);
			qianDaoLeiXing = 4;
		}
	}

	private void qianDao(GameObject go)
	{
		// States 0 and 4 only show the reward tooltip; states 1 and 2 pass the state itself to
		// ReqMeiRiQianDao.
		switch (qianDaoLeiXing) {
		case 0:
		{
			ALDAREX.GameDataMgr.propData.curPropID = Sign.ItemId;
			ALDAREX.GameDataMgr.propData.curPropNum = Sign.ItemNum;
			ALDAREX.FaceCenter.OpenPropBigToolTipFace(1);
			break;
		}
		case 1:
		{//签到
			MsgQianDao.Instance.ReqMeiRiQianDao(qianDaoLeiXing);
			break;
		}
		case 2:
		{
			MsgQianDao.Instance.ReqMeiRiQianDao(qianDaoLeiXing);
			break;
		}
		case 3:
		{
			ALDAREX.FaceCenter.OpenQianDaoQueRen(vipLv);
			break;
		}
		case 4:
		{
			ALDAREX.GameDataMgr.propData.curPropID = Sign.ItemId;
			ALDAREX.GameDataMgr.propData.curPropNum = Sign.ItemNum;
			ALDAREX.FaceCenter.OpenPropBigToolTipFace(1);
			break;
		}
		}
	}
	#endregion
}
