/*
 * Drives the cross-city war panel for one city, reading `curCityUnit` from the shared
 * `crossCityWarData`. On open it asks the server for the city's details and the aegis time. It
 * subscribes to `EV_CROSSCITYWAR_UPDATE_FACE` to redraw and registers with `AllUpdate` for
 * per-frame ticks; `OnClose` undoes both. `UpdateFace` switches between an own-city layout (adjust
 * time, buy fog, give up) and a foreign-city layout (capture, buy rob attempts, beauty chance).
 * Button handlers check gold or limits locally and send requests, and the resulting redraw arrives
 * through the event. `OnOpen` relies on `data` and `icon` set in `OnInit`.
 */
using System;
using UnityEngine;
using ZMG;

public class CrossCityWarInfoFaceMdt : UI.MediatorBase<CrossCityWarInfoFaceView>, IZUpdate
{
	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.CrossCityWarInfoFace);
		}
	}

	public override void OnClose()
	{
		CEvent.ZEventCenter.RemoveEventListener("EV_CROSSCITYWAR_UPDATE_FACE", new CEvent.EventFunc<CEvent.ZEvent>(this.UpdateFace));
		AllUpdate.RemoveUpdate(this);
	}

	public override void OnOpen()
	{
		MsgCrossCityWar.Instance.ReqCrossCityWarCityInfo(this.data.curCityUnit.cityID);
		MsgCrossCityWar.Instance.ReqCrossCityWarAegisTime();
		CEvent.ZEventCenter.AddEventListener("EV_CROSSCITYWAR_UPDATE_FACE", new CEvent.EventFunc<CEvent.ZEvent>(this.UpdateFace));
		// Draws at once from cached data so the panel is filled before the server replies raise
		// the update event.
		this.UpdateFace(null);
		AllUpdate.AddUpdate(this);
		this.data.openCityID = -1;
	}

	public override void OnDestroy()
	{
		this.data = null;
		this.icon = null;
	}

	public override void OnInit()
	{
		this.data = ALDAREX.GameDataMgr.crossCityWarData;
		UIEventListener.Get(this.view.Capture_sp.gameObject).onClick = new Action<GameObject>(this.OnCaptureClick);
		UIEventListener.Get(this.view.FightAdjustment_go).onClick = new Action<GameObject>(this.OnFightAdjustmentClick);
		UIEventListener.Get(this.view.GiveUp_txt.gameObject).onClick = new Action<GameObject>(this.GiveUpCity);
		UIEventListener.Get(this.view.Adjustment_sp.gameObject).onClick = new Action<GameObject>(this.AdjustmentTime);
		UIEventListener.Get(this.view.ExtraEarningBox01_sp.gameObject).onClick = new Action<GameObject>(this.ExtraEarning01);
		UIEventListener.Get(this.view.ExtraEarningBox02_sp.gameObject).onClick = new Action<GameObject>(this.ExtraEarning02);
		UIEventListener.Get(this.view.ExtraEarningBox03_sp.gameObject).onClick = new Action<GameObject>(this.ExtraEarning03);
		UIEventListener.Get(this.view.Close_sp.gameObject).onClick = new Action<GameObject>(this.OnCloseClick);
		UIEventListener.Get(this.view.BuyRobNum_go.gameObject).onClick = new Action<GameObject>(this.OnBuyRobNumClick);
		UIEventListener.Get(this.view.BuyFog_sp.gameObject).onClick = new Action<GameObject>(this.OnBuyFogClick);
		this.icon = new InstanceIconItem(this.view.OwnerIcon_go, IconType.Icon_player);
	}

	/// <summary>
	/// Appends one `Items` per id/count pair to the shared `curBoxReward`, then opens the common
	/// box reward panel. The parsed array is read in pairs: for example [101, 5, 202, 3] gives
	/// (101, 5) and (202, 3). An odd trailing value is dropped by the integer division.
	/// </summary>
	public void ExtraEarning(string earnStr)
	{
		ALDAREX.GameDataMgr.commonData.curBoxReward.btnStr = JSUtil.FormatUIString(23, new object[0]);
		ALDAREX.GameDataMgr.commonData.curBoxReward.downTipsStr = JSUtil.FormatUIString(42016, new object[0]);
		int[] article_Int = JSUtil.GetArticle_Int(earnStr);
		int pairCount = article_Int.Length / 2;
		for (int i = 0; i < pairCount; i++)
		{
			Items items = new Items((uint)article_Int[i * 2], (uint)article_Int[i * 2 + 1]);
			ALDAREX.GameDataMgr.commonData.curBoxReward.propItems.Add(items);
		}
		ALDAREX.FaceCenter.OpenCommonBoxRewardsFace();
	}

	/// <summary>
	/// The three box handlers differ only in which config string they pass: `extrareward_7h`,
	/// `extrareward_14h` or `extrareward_21h`.
	/// </summary>
	public void ExtraEarning01(GameObject go)
	{
		string extrareward_7h = this.data.curCityUnit.cfg.extrareward_7h;
		this.ExtraEarning(extrareward_7h);
	}

	public void ExtraEarning02(GameObject go)
	{
		string extrareward_14h = this.data.curCityUnit.cfg.extrareward_14h;
		this.ExtraEarning(extrareward_14h);
	}

	public void ExtraEarning03(GameObject go)
	{
		string extrareward_21h = this.data.curCityUnit.cfg.extrareward_21h;
		this.ExtraEarning(extrareward_21h);
	}

	/// <summary>
	/// Asks for the next extension level (`extendType + 1`), and only if `IsGoldFulfil` passes for
	/// `AdjustCost`. `UpdateFace` disables this button's collider once `extendType` reaches 3.
	/// </summary>
	private void AdjustmentTime(GameObject go)
	{
		if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)this.data.curCityUnit.AdjustCost))
		{
			MsgCrossCityWar.Instance.ReqCrossCityWarMoreTime(this.data.curCityUnit.cityID, this.data.curCityUnit.extendType + 1);
		}
	}

	private void OnFightAdjustmentClick(GameObject go)
	{
		ALDAREX.FaceCenter.OpenCrossCityWarEmbattleFace();
	}

	private void OnCloseClick(GameObject go)
	{
		ALDAREX.FaceCenter.CloseCrossCityWarInfoFace();
	}

	/// <summary>
	/// Three checks run in order, and each shows a message and stops. First, the city is shielded
	/// and occupied. Second, fewer than 3 of our heroes are embattled for this city. Third, we
	/// already hold `MaxCityNum` cities. Only if all pass does the fighting panel open.
	/// </summary>
	private void OnCaptureClick(GameObject go)
	{
		if (this.data.shieldState == 1 && this.data.curCityUnit.roleID > 0)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.MESSAGE_BOX, 0, new object[]
			{
				JSUtil.FormatUIString(500227, new object[0])
			});
			return;
		}
		if (this.data.GetEmbattleHeroList(this.data.curCityUnit.cityID, HERO_COUNTRY.Self).Count < 3)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.MESSAGE_BOX, 0, new object[]
			{
				JSUtil.FormatUIString(40949, new object[0])
			});
			return;
		}
		// Rebuilds `selfCityList` so the count below reflects current holdings.
		this.data.SetSelfCityList();
		if (this.data.selfCityList.Count >= this.data.MaxCityNum)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.MESSAGE_BOX, 0, new object[]
			{
				JSUtil.FormatUIString(40946, new object[0])
			});
			return;
		}
		ALDAREX.FaceCenter.OpenCrossCityWarFightingFace();
	}

	private void GiveUpCity(GameObject go)
	{
		// The request is sent only from the confirm action; cancel does nothing.
		ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(40959, new object[0]), DialogType.Sure_Cancel, new Action[]
		{
			delegate
			{
				MsgCrossCityWar.Instance.ReqCrossCityWarGiveUpCity(this.data.curCityUnit.cityID);
			}
		}, null, false, true, 0, 0, false);
	}

	/// <summary>
	/// `extraRobTimes` doubles as the index into `extraRobTimesCostArr` for the next purchase's
	/// price. For example, after 2 buys the price shown is element 2. The limit check therefore has
	/// to come before the indexing.
	/// </summary>
	private void OnBuyRobNumClick(GameObject go)
	{
		if (this.data.extraRobTimes >= this.data.MaxExtraRobTimes)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.MESSAGE_BOX, 0, new object[]
			{
				JSUtil.FormatUIString(42028, new object[0])
			});
			return;
		}
		ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(42029, new object[]
		{
			this.data.extraRobTimesCostArr[this.data.extraRobTimes]
		}), DialogType.Cancel_Sure, new Action[]
		{
			new Action(this.OnBuyRobNum)
		}, null, false, true, 0, 0, false);
	}

	/// <summary>
	/// Reads the price at the same index when the dialog is confirmed, and sends the request only
	/// if gold covers it.
	/// </summary>
	private void OnBuyRobNum()
	{
		if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)this.data.extraRobTimesCostArr[this.data.extraRobTimes]))
		{
			MsgCrossCityWar.Instance.ReqCrossCityWarCityBuyRobTime(this.data.curCityUnit.cityID);
		}
	}

	/// <summary>
	/// `fog == 1` means fog is already bought, so only a message is shown. When the VIP check
	/// passes, the price is 0 and text 42068 is used; otherwise the price comes from
	/// `cfg.fogprice`. The price is kept in `fogprice` so that `OnBuyFog` checks gold against the
	/// shown amount.
	/// </summary>
	private void OnBuyFogClick(GameObject go)
	{
		if (this.data.curCityUnit.fog == 1u)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.MESSAGE_BOX, 0, new object[]
			{
				JSUtil.FormatUIString(42030, new object[0])
			});
			return;
		}
		if (ALDAREX.GameDataMgr.vipData.GetKuaFuChengChiBool())
		{
			this.fogprice = 0;
			ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(42068, new object[]
			{
				this.fogprice
			}), DialogType.Cancel_Sure, new Action[]
			{
				new Action(this.OnBuyFog)
			}, null, false, true, 0, 0, false);
			return;
		}
		this.fogprice = this.data.curCityUnit.cfg.fogprice;
		ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(42027, new object[]
		{
			this.fogprice
		}), DialogType.Cancel_Sure, new Action[]
		{
			new Action(this.OnBuyFog)
		}, null, false, true, 0, 0, false);
	}

	private void OnBuyFog()
	{
		if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)this.fogprice))
		{
			MsgCrossCityWar.Instance.ReqCrossCityWarCityBuyFog(this.data.curCityUnit.cityID);
		}
	}

	private void UpdateFace(CEvent.ZEvent e)
	{
		// The rob count text, buy-rob button and beauty label are reset first, so only the foreign
		// occupied branch turns them back on.
		this.view.ExtraEarningBar_sp.fillAmount = this.data.curCityUnit.occupyTimePer;
		this.view.SurplusNum_txt.text = "";
		this.view.BuyRobNum_go.SetActive(false);
		this.view.Label_BeautyProbability_txt.gameObject.SetActive(false);
		if (this.data.curCityUnit.isSelfCity)
		{
			this.view.FightAdjustment_go.SetActive(true);
			this.view.OwnerFightNum_txt.transform.localPosition = new Vector3(496f, 340f, 0f);
			this.view.Adjustment_sp.gameObject.SetActive(true);
			this.view.BuyFog_sp.gameObject.SetActive(true);
			this.view.BuyFog_sp.color = ((this.data.curCityUnit.fog == 1u) ? Color.black : Color.white);
			this.view.Capture_sp.gameObject.SetActive(false);
			// At `extendType` 3 or more, the button is blacked out, its `BoxCollider` is disabled
			// to block clicks, and the cost icon is hidden. The text shifts to fill the space.
			if (this.data.curCityUnit.extendType >= 3)
			{
				this.view.Adjustment_txt.transform.localPosition = new Vector3(-185f, -5f, 0f);
				this.view.AdjustmentCost_sp.gameObject.SetActive(false);
				this.view.Adjustment_sp.color = Color.black;
				this.view.Adjustment_sp.GetComponent<BoxCollider>().enabled = false;
			}
			else
			{
				this.view.Adjustment_txt.transform.localPosition = new Vector3(-175f, -5f, 0f);
				this.view.AdjustmentCost_sp.gameObject.SetActive(true);
				this.view.Adjustment_sp.color = Color.white;
				this.view.Adjustment_sp.GetComponent<BoxCollider>().enabled = true;
			}
			this.view.Adjustment_txt.text = this.data.curCityUnit.AdjustCostStr;
			this.view.GiveUp_txt.gameObject.SetActive(true);
			// Both buff markers depend on the same `GetOurBuffAddValue(2)` check.
			this.view.ExpectedEarningsAddBuff_go.SetActive(this.data.GetOurBuffAddValue(2) > 0f);
			this.view.ExpectedOutputFlowersAddBuff_go.SetActive(this.data.GetOurBuffAddValue(2) > 0f);
			this.view.NowEarningsLabel_txt.text = this.data.curCityUnit.ProsperityIncome.ToString();
			this.view.NowFlowersLabel_txt.text = JSUtil.FormatUIString(500223, new object[]
			{
				this.data.curCityUnit.FlowersNowInCome
			});
			this.view.NowYieldLabel_txt.text = JSUtil.FormatUIString(500220, new object[0]);
		}
		else
		{
			this.view.ExpectedEarningsAddBuff_go.SetActive(false);
			this.view.ExpectedOutputFlowersAddBuff_go.SetActive(false);
			this.view.FightAdjustment_go.SetActive(false);
			this.view.OwnerFightNum_txt.transform.localPosition = new Vector3(636f, 340f, 0f);
			this.view.Adjustment_sp.gameObject.SetActive(false);
			this.view.BuyFog_sp.gameObject.SetActive(false);
			this.view.Capture_sp.gameObject.SetActive(true);
			this.view.GiveUp_txt.gameObject.SetActive(false);
			// `crossCityBeauty` is only assigned in this branch. On an own city it keeps an
			// earlier value, which is why the `Beatuy_go` check below tests `isSelfCity` first.
			this.crossCityBeauty = this.data.ReturnProbability(this.data.curCityUnit.occupyTime / 3600, this.data.curCityUnit.cityType);
			// Throughout this class, `roleID > 0` is treated as the city having an owner.
			if (this.data.curCityUnit.roleID > 0)
			{
				// Remaining attempts shown are `surplusNum + extraRobTimes`.
				this.view.SurplusNum_txt.text = JSUtil.FormatUIString(40944, new object[]
				{
					this.data.surplusNum + this.data.extraRobTimes
				});
				this.view.NowEarningsLabel_txt.text = this.data.curCityUnit.LootEarnings.ToString();
				if (this.crossCityBeauty != null)
				{
					this.view.Label_BeautyProbability_txt.gameObject.SetActive(true);
					this.view.Label_BeautyProbability_txt.text = JSUtil.FormatUIString(500225, new object[]
					{
						this.crossCityBeauty.obtainProbability,
						this.crossCityBeauty.des
					});
				}
				else
				{
					this.view.Label_BeautyProbability_txt.gameObject.SetActive(false);
				}
				this.view.BuyRobNum_go.SetActive(true);
			}
			else
			{
				this.view.NowEarningsLabel_txt.text = "0";
			}
			this.view.NowFlowersLabel_txt.text = JSUtil.FormatUIString(500223, new object[]
			{
				this.data.curCityUnit.FlowersSnatchIncome
			});
			this.view.NowYieldLabel_txt.text = JSUtil.FormatUIString(500224, new object[0]);
		}
		// Power is hidden as "????" only for a fogged city that is not ours.
		if (this.data.curCityUnit.fog == 0u || this.data.curCityUnit.isSelfCity)
		{
			this.view.OwnerFightNum_txt.text = this.data.curCityUnit.power.ToString();
		}
		else
		{
			this.view.OwnerFightNum_txt.text = "????";
		}
		this.view.Label_FlowersNum_txt.text = JSUtil.FormatUIString(500221, new object[]
		{
			this.data.curCityUnit.flowerOutputHours
		});
		// Shows `flowerOutputHours * 12` over 12; for example, 5 gives 60 and 12.
		this.view.Label_ExpectedFlowersNum_txt.text = JSUtil.FormatUIString(500222, new object[]
		{
			this.data.curCityUnit.flowerOutputHours * 12,
			12
		});
		this.view.OutputFlowersIcon_sp.gameObject.SetActive(this.data.curCityUnit.flowerOutputHours > 0);
		this.view.NowFlowersIcon_sp.gameObject.SetActive(this.data.curCityUnit.flowerOutputHours > 0);
		this.view.ExpectedOutputFlowersIcon_sp.gameObject.SetActive(this.data.curCityUnit.flowerOutputHours > 0);
		this.view.OutputFlowersIcon_sp.gameObject.SetActive(this.data.curCityUnit.flowerOutputHours > 0);
		// Shown only when every condition holds. The city is not ours, and a beauty entry exists
		// with probability above 0. The city is occupied, `isGetBeauty` is 0, and function 131 is
		// open.
		this.view.Beatuy_go.SetActive(!this.data.curCityUnit.isSelfCity && null != this.crossCityBeauty && this.crossCityBeauty.obtainProbability > 0f && this.data.curCityUnit.roleID > 0 && this.data.isGetBeauty == 0 && ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(131));
		// Matches the shield block in `OnCaptureClick`, so the button looks disabled whenever that
		// click would be refused.
		this.view.Capture_sp.color = ((this.data.shieldState == 1 && this.data.curCityUnit.roleID > 0) ? Color.black : Color.white);
		this.view.Label_protectionTime_txt.gameObject.SetActive(this.data.shieldState == 1 && this.data.curCityUnit.roleID > 0 && !this.data.curCityUnit.isSelfCity);
		this.view.Label_protectionTime_txt.text = JSUtil.FormatUIString(500234, new object[]
		{
			CfgMgr.Instance.GetAllConfigCfg(1633).string_value,
			CfgMgr.Instance.GetAllConfigCfg(1634).string_value
		});
		this.view.ExpectedEarningsLabel_txt.text = JSUtil.FormatUIString(500226, new object[]
		{
			this.data.curCityUnit.expectedEarnings,
			12
		});
		this.view.earningsLabel_txt.text = JSUtil.FormatUIString(40930, new object[]
		{
			this.data.curCityUnit.cityReward
		});
		this.view.OwnerTime_txt.text = JSUtil.FormatUIString(40934, new object[]
		{
			this.data.curCityUnit.occupyTimeStr
		});
		// With an owner, the head and frame are set inside the `SetIconType` callback. Without
		// one, string 33 replaces the name, the icon is hidden and the occupy time is cleared.
		if (this.data.curCityUnit.roleID > 0)
		{
			this.view.OwnerIcon_go.SetActive(true);
			this.view.OwnerName_txt.text = this.data.curCityUnit.roleName;
			this.icon.SetIconType(delegate
			{
				this.icon.PlayerIcon.InitHeadOrFrame(this.data.curCityUnit.uheadIcon, this.data.curCityUnit.uheadIconFrame);
			});
		}
		else
		{
			this.view.OwnerName_txt.text = JSUtil.FormatUIString(33, new object[0]);
			this.view.OwnerIcon_go.SetActive(false);
			this.view.OwnerTime_txt.text = "";
		}
		this.SetBoxRewardState();
	}

	/// <summary>
	/// Box N switches to its "K" sprite once `currentExtendType` exceeds N. For example, at 3 boxes
	/// 1 and 2 use "K" and box 3 stays plain.
	/// </summary>
	public void SetBoxRewardState()
	{
		if (this.data.curCityUnit.currentExtendType > 1)
		{
			this.view.ExtraEarningBox01_sp.spriteName = "baoxiang01K";
		}
		else
		{
			this.view.ExtraEarningBox01_sp.spriteName = "baoxiang01";
		}
		if (this.data.curCityUnit.currentExtendType > 2)
		{
			this.view.ExtraEarningBox02_sp.spriteName = "baoxiang02K";
		}
		else
		{
			this.view.ExtraEarningBox02_sp.spriteName = "baoxiang02";
		}
		if (this.data.curCityUnit.currentExtendType > 3)
		{
			this.view.ExtraEarningBox03_sp.spriteName = "baoxiang03K";
		}
		else
		{
			this.view.ExtraEarningBox03_sp.spriteName = "baoxiang03";
		}
	}

	/// <summary>
	/// While `robTime &gt; 0`, `cityTime` counts down by frame time. Each time it drops below 0, it
	/// resets to 1 second, redraws the occupy time and calls `data.Timer()`, so this happens about
	/// once a second. `cityTime` starts at 0, so the first tick happens on the first frame.
	/// </summary>
	public void ZUpdate()
	{
		if (this.data.curCityUnit.robTime > 0)
		{
			this.cityTime -= Time.deltaTime;
			if (this.cityTime < 0f)
			{
				this.cityTime = 1f;
				this.view.OwnerTime_txt.text = JSUtil.FormatUIString(40934, new object[]
				{
					this.data.curCityUnit.occupyTimeStr
				});
				this.data.Timer();
			}
		}
	}

	/// <summary>
	/// Shared war data; all reads and requests go through `curCityUnit` on it.
	/// </summary>
	private CrossCityWarData data;

	private InstanceIconItem icon;

	/// <summary>
	/// Seconds left until the next occupy-time refresh in `ZUpdate`.
	/// </summary>
	private float cityTime;

	/// <summary>
	/// Price offered in the most recent fog dialog, either 0 or `cfg.fogprice`.
	/// </summary>
	private int fogprice;

	/// <summary>
	/// Result of `ReturnProbability` for the current foreign city; it may be null.
	/// </summary>
	private CrossCityBeautyOutput crossCityBeauty;
}
