/*
 * Runs the gold-lottery activity panel. On open it finds the running activity, keeps only the
 * lottery config rows for that activity, builds a nine-label recycled message list, and subscribes
 * to three network events plus the per-frame update. A click sends the lottery request and blocks
 * further clicks until the 13301 reply unlocks them; a successful reply plays an effect and queues
 * a gold reward. The 13302 push redraws attempts, cost and reward from the shared worship data,
 * and message pushes trim and redraw the list.
 */
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;
using ZMG;

	public class CaiShenFaceMdt : UI.MediatorBase<CaiShenFaceView>, IZUpdate
	{
		/// <summary>
		/// Set in OnOpen; the worshipData property reads its activityID, so this must be assigned
		/// before that property is first used.
		/// </summary>
		private ActivityUnit activityInfo;
		/// <summary>
		/// Activity end time in whole seconds, compared against server time in ZUpdate to drive the
		/// countdown.
		/// </summary>
		private int djsTime;
		//活动配置表
		private JSCActivityCfg activityCfg;
		//招财配置表
		private JSCGoldLotteryCfg goldLotteryCfg;
		//招财配置表
		private List<JSCGoldLotteryCfg> goldLotteryCfgList;
		//装载消息盒子
		private MUIWrapContent wrapContent;
		//消息盒子
		private UIScrollView scrollView;
		//招财按钮
		private UIButton btn;
		//是否不能获取
		private bool isNotGet = false;
		private float timer = 0;
		#region 属性
		#endregion
		public override PanelVO uiData
		{
			get { return PanelData.GetPanelVO(PanelID.CaiShenFace); }
		}
		public override void SetData(params object[] datas)
		{
		}
		/// <summary>
		/// Removes exactly the update hook and the three listeners that OnOpen adds, so each
		/// open/close cycle leaves none of them registered twice.
		/// </summary>
		public override void OnClose()
		{
			AllUpdate.RemoveUpdate(this);
			ZEventCenter.RemoveEventListener("EV_BCS_13301", ReqBack13301);
			ZEventCenter.RemoveEventListener("EV_BCS_13302", PushBack13302);
			ZEventCenter.RemoveEventListener("EV_BCS_MSG", PushMsg);
		}
		/// <summary>
		/// 祭拜数据
		/// </summary>
		private WorshipData worshipData
		{
			// Fetched lazily and cached until OnDestroy; if the lookup returns null, it is retried
			// on the next access.
			get
			{
				if (_worshipData == null)
				{
					_worshipData = ALDAREX.GameDataMgr.caiShenData.GetWorshipDataByActivityId((uint)activityInfo.activityID);
				}
				return _worshipData;
			}
		}
		private WorshipData _worshipData;
		public override void OnOpen()
		{
			// Puts the message panel, and above it the background panel, at depths over the main
			// view so both draw on top.
			view.SvMsg_pn.depth = view.depth + 1;
			view.bcsbg_pn.depth = view.depth + 2;
			btn = view.GetBtn_sp.GetComponent <UIButton>();
			AllUpdate.AddUpdate(this);
			ZEventCenter.AddEventListener("EV_BCS_13301", ReqBack13301);
			ZEventCenter.AddEventListener("EV_BCS_13302", PushBack13302);
			ZEventCenter.AddEventListener("EV_BCS_MSG", PushMsg);
			// Must run before anything touches worshipData, whose getter uses
			// activityInfo.activityID.
			activityInfo = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.BCS);
			djsTime = (int)activityInfo.activityEndTime;
			//活动
			activityCfg = CfgMgr.Instance.GetActivityCfg(activityInfo.activityID);
			// Built once per mediator instance and kept across opens. Only rows whose aid matches
			// the current activity are kept, so the list length caps the attempt count checked in
			// PushBack13302.
			if (goldLotteryCfgList == null)
			{
				goldLotteryCfgList = new List<JSCGoldLotteryCfg>();
				List<JSCGoldLotteryCfg> templist = new List<JSCGoldLotteryCfg>(CfgMgr.Instance.GetGoldLotteryCfgDic().Values);
				for (int i = 0; i < templist.Count; i++)
				{
					if (templist[i].aid == activityInfo.activityID)
					{
						goldLotteryCfgList.Add(templist[i]);
					}
				}
			}
			UIEventListener.Get(view.GetBtn_sp.gameObject).onClick = GetClickBtn;
			UIEventListener.Get(view.CloseBtn_sp.gameObject).onClick = CloseClickBtn;
			view.Effect_go.SetActive(false);
			// Cleared on every open so the button works again even if an earlier request never got
			// its 13301 reply.
			isNotGet = false;
			if (wrapContent == null)
			{
				wrapContent = view.GridMsg_go.GetComponent<MUIWrapContent>();
			}
			if (scrollView == null)
			{
				scrollView = view.SvMsg_pn.GetComponent <UIScrollView>();
			}
			int count = wrapContent.transform.childCount;
			//一次性初始化9格数据
			if (count == 0)
			{
				// Runs only while the grid has no children, so the nine labels persist between
				// opens. Each copy of the cloned template is mapped to its UILabel in itemDic.
				var templateGo = UnityEngine.GameObject.Instantiate(view.itemmsg_txt.gameObject);
				for (int i = 0; i < 9; i++)
				{
					GameObject go = NGUITools.AddChild(wrapContent.gameObject, templateGo);
					UILabel label =go.GetComponent<UILabel>();
					if (!itemDic.ContainsKey(go))
					{
						itemDic.Add(go, label);
					}
				}
			}
			wrapContent.onInitializeItem = RefreshItemData;
			//数据是倒排的必须添加
			wrapContent.minIndex = worshipData.msgs != null && worshipData.msgs.Count > 0 ? (-worshipData.msgs.Count + 1) : 0;
			//一列多数
			wrapContent.LieShu = 1;
			// Indices run from minIndex up to 0. For example, with 5 messages, minIndex is -4, so
			// realIndex spans -4..0, and RefreshItemData maps these to msgs[4]..msgs[0].
			wrapContent.maxIndex = 0;
			wrapContent.ResetAllItem(false);
			wrapContent.enabled = true;
			wrapContent.cullContent = false;
			// Passes a count of 0 when there is no message list.
			JSUtil.SettingScrollView(wrapContent, scrollView.GetComponent<UIPanel>(), worshipData.msgs != null ? worshipData.msgs.Count : 0);
			BehaviourUtil.DelayCall(0.3f, () =>
				{
					scrollView.ResetPosition();
				}
			);
			// Fills the labels at open without waiting for a server push; the handler ignores its
			// event argument.
			PushBack13302(null);
		}
		public override void OnInit()
		{
		}
		public override void OnDestroy()
		{
			_worshipData = null;
			wrapContent = null;
			scrollView = null;
			itemDic.Clear();
			btn = null;
		}
		#region 事件方法
		//关闭界面；
		private void CloseClickBtn(UnityEngine.GameObject obj)
		{
			ALDAREX.FaceCenter.CloseCaiShenFace();
		}
		/// <summary>
		/// Checks run in order: pending request, available config row, VIP level, then gold. The
		/// request is sent only if all of them pass.
		/// </summary>
		private void GetClickBtn(GameObject obj)
		{
			//不能获取。
			if (isNotGet)
			{
				return;
			}
			// With no current config row the request stops here.
			if (goldLotteryCfg == null)
			{
				//今日给出的金币已经用完，无法再获得金币。
				FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, JSUtil.FormatUIString(50086));
				return;
			}
			//判断VIP等级是否足够。
			if (ALDAREX.GameDataMgr.playerData.VipLevel < goldLotteryCfg.need_vip)
			{
				//VIP等级尚未开放此项功能。
				FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, JSUtil.FormatUIString(50081));
				return;
			}
			// Stops without a message here; any feedback for too little gold comes from
			// IsGoldFulfil itself.
			if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)goldLotteryCfg.cost))
			{
				return;
			}
			ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
			MsgCaiShen.Instance.Req13301((uint)activityInfo.activityID);
			// The delayed callback in ReqBack13301 shows mNumGold as the reward, and only when it
			// is above 0.
			worshipData.mNumGold = worshipData.totalGold;
			// Blocks repeat clicks until ReqBack13301 clears the flag.
			isNotGet = true;
		}
		#endregion
		#region 自定义方法
		/// <summary>
		/// 接收13301
		/// </summary>
		/// <param name="ev">Ev.</param>
		private void ReqBack13301(ZEvent ev)
		{
			// Unlocked whether the reply reports success or not.
			isNotGet = false;
			if ((bool)ev.arg)
			{
				view.Effect_go.SetActive(true);
				BehaviourUtil.DelayCall(3f, () =>
					{
						view.Effect_go.SetActive(false);
					}
				);
				// The reward opens at 2 s, while the effect set to hide at 3 s is still showing.
				BehaviourUtil.DelayCall(2f, () =>
					{
						if (worshipData.mNumGold > 0)
						{
							PropUnit prop = new PropUnit();
							prop.id = ItemData.GOLD;
							prop.num = worshipData.mNumGold;
							ALDAREX.GameDataMgr.propData.AddRewardsList(prop);
							ALDAREX.FaceCenter.OpenRewardsFace();
						}
					}
				);
			}
		}
		/// <summary>
		/// 接收13302
		/// </summary>
		/// <param name="ev">Ev.</param>
		private void PushBack13302(ZEvent ev)
		{
			// Turns the literal backslash-n sequences in the description into real line breaks.
			// This runs before the null check, so the text shows even without worship data.
			view.msg_txt.text = activityCfg.Des.Replace("\\n","\n");
			//还未请求到信息
			if (worshipData == null)
			{
				return;
			}
			//招财次数
			int allteimes = ALDAREX.GameDataMgr.caiShenData.GetCoutByVip((int)ALDAREX.GameDataMgr.playerData.VipLevel, activityCfg.id);
			//可招财
			if (worshipData.times <= allteimes && worshipData.times < goldLotteryCfgList.Count)
			{
				//可以点击
				btn.isEnabled = true;
				btn.state = UIButtonColor.State.Normal;
				view.zhaocaiEffect_go.SetActive(true);
				//剩余次数：
				view.countLable_txt.text = JSUtil.FormatUIString(50084, allteimes - worshipData.times);
				for (int i = 0; i < goldLotteryCfgList.Count; i++)
				{
					if (goldLotteryCfgList[i].count == worshipData.times + 1)
					{
						goldLotteryCfg = goldLotteryCfgList[i];
						break;
					}
				}
				//VIP等级：
				view.vipLable_txt.text = JSUtil.FormatUIString(50083, goldLotteryCfg.need_vip);
				//可获得金币：
				view.huode_txt.text = goldLotteryCfg.max_reward.ToString();
				view.xiaohao_txt.text = goldLotteryCfg.cost.ToString();
			}
			else
			{
				//无法点击
				btn.isEnabled = false;
				// Reached when attempts exceed the VIP allowance or every config row for the
				// activity has been used.
				btn.state = UIButtonColor.State.Disabled;
				view.zhaocaiEffect_go.SetActive(false);
				// Cleared so that a click with no attempts left stops at the config check
				// in GetClickBtn.
				goldLotteryCfg = null;
				//剩余次数：
				view.countLable_txt.text = JSUtil.FormatUIString(50084, "0");
				//VIP等级
				view.vipLable_txt.text = JSUtil.FormatUIString(50083, "0");
				//可获得金币：
				view.huode_txt.text = JSUtil.FormatUIString(50082);
				view.xiaohao_txt.text = JSUtil.FormatUIString(50082);
			}
			//当日已获得金币：
			view.counthuode_txt.text = worshipData.totalGold.ToString();
			// Snaps the scrollbar to 1 only when the content overflows the panel.
			if (scrollView.shouldMove)
			{
				view.msg_scrollBar.value = 1f;
			}
		}
		/// <summary>
		/// Trims first, then recomputes minIndex the same way OnOpen does, so the recycled labels
		/// cover the shortened list.
		/// </summary>
		private void PushMsg(ZEvent ev)
		{
			//去掉一个
			RemoveMsg();
			//数据是倒排的必须添加
			wrapContent.minIndex = worshipData.msgs != null && worshipData.msgs.Count > 0 ? (-worshipData.msgs.Count + 1) : 0;
			wrapContent.ResetAllItemAndResetPositions();
			scrollView.ResetPosition();
			if (scrollView.shouldMove)
			{
				view.msg_scrollBar.value = 1f;
			}
		}
		/// <summary>
		/// Recursively removes from the front until fewer than nine messages remain; for example,
		/// 11 messages become 8.
		/// </summary>
		private void RemoveMsg()
		{
			if (worshipData.msgs.Count >= 9)
			{
				worshipData.msgs.RemoveAt(0);
				RemoveMsg();
			}
		}
		//初始化数据
		private Dictionary<GameObject, UILabel> itemDic = new Dictionary<GameObject, UILabel>();
		//设置item数据
		private void RefreshItemData(GameObject go, int wrapIndex, int realIndex)
		{
			UILabel label = go.GetComponent<UILabel>();
			// realIndex is 0 or negative, so its absolute value is the list index; for example, -3
			// reads msgs[3].
			int index = Mathf.Abs(realIndex);
			//超过最大长度。
			if (worshipData.msgs != null && index >= worshipData.msgs.Count)
			{
				// Hides labels past the end of the list. When msgs is null, the label is left as
				// it is.
				go.SetActive(false);
				return;
			}
			if (worshipData.msgs != null && index < worshipData.msgs.Count)
			{
				if (!go.activeSelf)
				{
					go.SetActive(true);
				}
				label.text = worshipData.msgs[index];
			}
		}
		#endregion
		#region 时间类
		public void ZUpdate()
		{
			// Shows the remaining seconds, clamped at 0. For example, an end time of 1000 and a
			// server time of 940 show 60 seconds.
			view.TimeLable_txt.text = JSUtil.FormatUIString(50080, JSUtil.GetRedTxt(JSUtil.FormatStrTime_CH_day(djsTime >= TimeMgr.serverTime ? djsTime - (int)TimeMgr.serverTime : 0)));
		}
		#endregion
	}
