/*
 * Drives the pre-fight screen of the cross-server arena: it shows both players and their grouped
 * heroes, lets the player drag heroes between slots, and starts the fight. Clicking the fight
 * button checks that every placed hero is ready and that challenges remain, or asks for gold. It
 * then revives heroes, writes slot positions back to ourPlayerData and sends Req15009. The 15009
 * event handler sends Req15007, and the 15007 event enters a random checkpoint. Drag state in
 * moveHeroView, toHeroView, changeHeroView and isChange is shared by the press handlers and
 * ZUpdate.
 */
using System;
using System.Collections.Generic;
using Ixlarel.Asset;
using UI;
using UnityEngine;
using CEvent;
public class ArenaInterServiceFightingFaceMdt : MediatorBase<ArenaInterServiceFightingFaceView>, IZUpdate
{
	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.ArenaInterServiceFightingFace);
		}
	}

	public override void OnInit()
	{
		JSUtil.AddUIAnchorByPixel(this.view.FightingBtn_sp.gameObject, UIAnchor.Side.Center, new Vector2(-0.7f, -461f), base.go, -1);
	}

	public override void OnDestroy()
	{
	}

	/// <summary>
	/// Runs on the 15007 event as the last step of the start chain. It stores the opponent as
	/// enemyPlayerData, picks a random checkpoint id from the list for big type 23, records it as
	/// checkPointId and enters that checkpoint.
	/// </summary>
	private void StartFighting(ZEvent ev)
	{
		ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData = this.aisPlayerData;
		uint randomIdByList = ALDAREX.GameDataMgr.levelData.GetRandomIdByList(ALDAREX.GameDataMgr.levelData.GetCheckpointCfgListByBigType(23));
		ALDAREX.GameDataMgr.arenaInterServiceData.checkPointId = (int)randomIdByList;
		ALDAREX.LevelMgr.EnterCheckPoint(randomIdByList, "", COUNTRY.NONE, OFFICE_NAME.NONE, "", 0u, 0u, "", false, FunctionFightType.FFT_None);
	}

	/// <summary>
	/// Runs on the 15009 event. It walks every slot of our groups, skips empty slots, and collects
	/// the ids of hero units whose IsRequestInfoed is false. It sends them with the opponent's
	/// roleId and serviceId in Req15007, even when the list is empty.
	/// </summary>
	private void ReqStartFighting(ZEvent ev)
	{
		List<object> list = new List<object>();
		for (int i = 0; i < this.view.myBeforeWarInfo.groupInfos.Length; i++)
		{
			for (int j = 0; j < this.view.myBeforeWarInfo.groupInfos[i].heroInfoViews.Length; j++)
			{
				if (this.view.myBeforeWarInfo.groupInfos[i].heroInfoViews[j].heroInfo != null && this.view.myBeforeWarInfo.groupInfos[i].heroInfoViews[j].heroInfo.heroUnit != null && !this.view.myBeforeWarInfo.groupInfos[i].heroInfoViews[j].heroInfo.heroUnit.IsRequestInfoed)
				{
					list.Add(this.view.myBeforeWarInfo.groupInfos[i].heroInfoViews[j].heroInfo.heroUnit.id);
				}
			}
		}
		MsgArenaInterService.Instance.Req15007(this.aisPlayerData.roleId, this.aisPlayerData.serviceId, list);
	}

	/// <summary>
	/// Undoes the registrations made in OnOpen, so ZUpdate and both event handlers stop running
	/// while the face is closed.
	/// </summary>
	public override void OnClose()
	{
		AllUpdate.RemoveUpdate(this);
		ZEventCenter.RemoveEventListener("PVP_ARENAINTERSERVICE_15007", new EventFunc<ZEvent>(this.StartFighting));
		ZEventCenter.RemoveEventListener("PVP_ARENAINTERSERVICE_15009", new EventFunc<ZEvent>(this.ReqStartFighting));
		// If the face closes before a fight start was sent, the dragged arrangement is still saved
		// and sent with Req15009; after a start, the click handler has already done this.
		if (!this.isFighting)
		{
			this.ResetHeroLocation();
			MsgArenaInterService.Instance.Req15009(ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.GetAllFightings());
		}
	}

	public override void SetData(params object[] datas)
	{
		base.SetData(datas);
		// datas[0] must be the opponent's AISPlayerData. SetView, called from OnOpen, reads it for
		// the right-hand side, so it has to be set before the face opens.
		this.aisPlayerData = (AISPlayerData)datas[0];
	}

	/// <summary>
	/// Writes the on-screen arrangement into ourPlayerData. Group and location are 1-based, so the
	/// hero in groupInfos[1].heroInfoViews[2] is stored at group 2, location 3. Slots with no
	/// heroInfo or a heroId of 0 or less are skipped.
	/// </summary>
	private void ResetHeroLocation()
	{
		for (int i = 0; i < this.view.myBeforeWarInfo.groupInfos.Length; i++)
		{
			int group = i + 1;
			for (int j = 0; j < this.view.myBeforeWarInfo.groupInfos[i].heroInfoViews.Length; j++)
			{
				int location = j + 1;
				if (this.view.myBeforeWarInfo.groupInfos[i].heroInfoViews[j].heroInfo != null && this.view.myBeforeWarInfo.groupInfos[i].heroInfoViews[j].heroInfo.heroId > 0)
				{
					int heroId = this.view.myBeforeWarInfo.groupInfos[i].heroInfoViews[j].heroInfo.heroId;
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.ResetHeroLoaction(group, location, heroId);
				}
			}
		}
	}

	public override void OnOpen()
	{
		AllUpdate.AddUpdate(this);
		ZEventCenter.AddEventListener("PVP_ARENAINTERSERVICE_15007", new EventFunc<ZEvent>(this.StartFighting));
		ZEventCenter.AddEventListener("PVP_ARENAINTERSERVICE_15009", new EventFunc<ZEvent>(this.ReqStartFighting));
		// The fight button refuses to start while any placed hero unit has a state below WAR.
		// Otherwise it compares challengeTimes with the free allowance.
		UIEventListener.Get(this.view.FightingBtn_sp.gameObject).onClick = delegate(GameObject go)
		{
			if (this.view.myBeforeWarInfo != null && this.view.myBeforeWarInfo.groupInfos != null)
			{
				for (int i = 0; i < this.view.myBeforeWarInfo.groupInfos.Length; i++)
				{
					if (this.view.myBeforeWarInfo.groupInfos[i].heroInfoViews != null)
					{
						for (int j = 0; j < this.view.myBeforeWarInfo.groupInfos[i].heroInfoViews.Length; j++)
						{
							if (this.view.myBeforeWarInfo.groupInfos[i].heroInfoViews[j].heroInfo != null)
							{
								HeroUnit heroUnit = this.view.myBeforeWarInfo.groupInfos[i].heroInfoViews[j].heroInfo.heroUnit;
								if (heroUnit != null)
								{
									if (heroUnit.state < HeroUnit.CampStatus.WAR)
									{
										// One unready hero aborts the whole click through the
										// return below. The dialog's button closes this face and
										// opens the embattle face.
										ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(400030, new object[0]), DialogType.Middle_Sure, new Action[]
										{
											delegate
											{
												ALDAREX.FaceCenter.CloseArenaInterServiceFightingFace();
												ALDAREX.FaceCenter.OpenArenaInterServiceEmbattleFace(new object[0]);
											}
										}, new string[]
										{
											JSUtil.FormatUIString(400031, new object[0])
										}, false, true, 0, 0, false);
										return;
									}
								}
							}
						}
					}
				}
			}
			// The free allowance is 5 plus buyTimes. For example, with buyTimes 2, a
			// challengeTimes of 7 or more takes the paid branch.
			if (ALDAREX.GameDataMgr.arenaInterServiceData.challengeTimes >= 5u + ALDAREX.GameDataMgr.arenaInterServiceData.buyTimes)
			{
				// Config 1114 holds semicolon-separated threshold:price pairs. Each pair whose
				// threshold is at most the next challenge number overwrites price, so the last
				// qualifying pair in string order wins. For example, "1:10;6:20;11:50" with
				// challengeTimes 7 (next is 8) gives 20. If no pair qualifies, price stays 0.
				string[] pricePairs = CfgMgr.Instance.GetAllConfigCfg(1114).string_value.Split(new char[]
				{
					';'
				});
				uint price = 0u;
				for (int k = 0; k < pricePairs.Length; k++)
				{
					string[] pair = pricePairs[k].Split(new char[]
					{
						':'
					});
					if (uint.Parse(pair[0]) <= ALDAREX.GameDataMgr.arenaInterServiceData.challengeTimes + 1u)
					{
						price = uint.Parse(pair[1]);
					}
				}
				// When IsGoldFulfil returns false, no dialog opens and this handler does nothing
				// more. Confirming runs the same start steps as the free branch.
				if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil(price))
				{
					ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(50554, new object[]
					{
						price
					}), DialogType.Cancel_Sure, new Action[]
					{
						delegate
						{
							this.isFighting = true;
							ALDAREX.GameDataMgr.arenaInterServiceData.ReliveHeros();
							this.ResetHeroLocation();
							MsgArenaInterService.Instance.Req15009(ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.GetAllFightings());
						}
					}, null, false, true, 0, 0, false);
				}
			}
			else
			{
				// isFighting is set before sending so OnClose does not send the formation again.
				// Heroes are revived and positions saved before Req15009 carries the fightings
				// list.
				this.isFighting = true;
				ALDAREX.GameDataMgr.arenaInterServiceData.ReliveHeros();
				this.ResetHeroLocation();
				MsgArenaInterService.Instance.Req15009(ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.GetAllFightings());
			}
		};
		for (int i = 0; i < this.view.myBeforeWarInfo.groupInfos.Length; i++)
		{
			for (int j = 0; j < this.view.myBeforeWarInfo.groupInfos[i].heroInfoViews.Length; j++)
			{
				// Pressing a slot starts a drag only if no drag is active and the slot is
				// unlocked; its depth is raised so the icon draws on top. A locked slot resets
				// moveHeroView to null at once.
				UIEventListener.Get(this.view.myBeforeWarInfo.groupInfos[i].heroInfoViews[j].heroGo).onPress = delegate(GameObject go, bool state)
				{
					if (state && this.moveHeroView == null)
					{
						this.moveHeroView = this.view.GetHeroInfoViewByGo(go);
						if (!this.moveHeroView.isLock)
						{
							this.moveHeroView.SetDepth(true, 20);
						}
						else
						{
							this.moveHeroView = null;
						}
					}
					else
					{
						// On release, a drop over another view is committed with
						// ChangeHeroInfoView(..., true). The icon snaps back to its stored pos,
						// depths are restored, and all drag state is cleared so the next press can
						// start a new drag.
						if (this.moveHeroView == null)
						{
							return;
						}
						this.toHeroView = this.view.GetIntersectsHeroInfoView(this.moveHeroView);
						if (this.toHeroView != null)
						{
							this.view.ChangeHeroInfoView(this.moveHeroView, this.toHeroView, true);
						}
						if (this.moveHeroView != null)
						{
							this.moveHeroView.SetDepth(false, 20);
							this.moveHeroView.iconGo.transform.localPosition = this.moveHeroView.pos;
						}
						if (this.toHeroView != null)
						{
							this.toHeroView.SetDepth(false, 20);
						}
						this.isChange = false;
						this.toHeroView = null;
						this.changeHeroView = null;
						this.moveHeroView = null;
					}
				};
			}
		}
		// This camera converts mouse screen positions to world positions in ZUpdate.
		this.mCamera = this.view.mTransform.GetComponentInParent<UICamera>().GetComponent<Camera>();
		this.isChange = false;
		this.isFighting = false;
		this.SetView();
	}

	/// <summary>
	/// Fills the left side from ourPlayerData and the right side from aisPlayerData with the same
	/// fields. On-screen group i shows GetAISHeroInfosByTeam(i), with the index passed unchanged.
	/// </summary>
	private void SetView()
	{
		this.view.ServerName1_txt.text = JSUtil.FormatUIString(50512, new object[]
		{
			ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.serviceId
		});
		this.view.LV1_txt.text = JSUtil.FormatUIString(50513, new object[]
		{
			ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.lv
		});
		this.view.Name1_txt.text = ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.name;
		this.view.power1_1_txt.text = ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.power.ToString();
		this.view.heroIcon_sp.spriteName = this.GetArenaLvIcon(ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.arenaLv);
		for (int i = 0; i < this.view.myBeforeWarInfo.groupInfos.Length; i++)
		{
			this.SetHeroInfoView(ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.GetAISHeroInfosByTeam(i), this.view.myBeforeWarInfo.groupInfos[i]);
		}
		this.view.ServerName2_txt.text = JSUtil.FormatUIString(50512, new object[]
		{
			this.aisPlayerData.serviceId
		});
		this.view.LV2_txt.text = JSUtil.FormatUIString(50513, new object[]
		{
			this.aisPlayerData.lv
		});
		this.view.Name2_txt.text = this.aisPlayerData.name;
		this.view.MonsterIcon_sp.spriteName = this.GetArenaLvIcon(this.aisPlayerData.arenaLv);
		this.view.power2_1_txt.text = this.aisPlayerData.power.ToString();
		for (int j = 0; j < this.view.enemyBeforeWarInfo.groupInfos.Length; j++)
		{
			this.SetHeroInfoView(this.aisPlayerData.GetAISHeroInfosByTeam(j), this.view.enemyBeforeWarInfo.groupInfos[j]);
		}
	}

	/// <summary>
	/// Rebuilds one group's slots. Each slot uses location index+1, is reset and marked as no hero,
	/// and is locked when IsOpenLocation rejects it. An open slot is filled with the hero whose
	/// fighting.location matches, or shown empty. The team total adds the fighting.power of each
	/// slot whose heroInfo is set after filling.
	/// </summary>
	private void SetHeroInfoView(List<AISHeroInfo> heroInfos, GroupInfo groupInfo)
	{
		int teamPower = 0;
		for (int i = 0; i < groupInfo.heroInfoViews.Length; i++)
		{
			int location = i + 1;
			groupInfo.heroInfoViews[i].Reset();
			groupInfo.heroInfoViews[i].isNotHero = true;
			bool isOpen = ALDAREX.GameDataMgr.arenaInterServiceData.IsOpenLocation(location);
			groupInfo.heroInfoViews[i].SetLock(!isOpen);
			if (isOpen)
			{
				AISHeroInfo aISHeroInfoByLocation = this.GetAISHeroInfoByLocation(location, heroInfos);
				if (aISHeroInfoByLocation != null)
				{
					groupInfo.heroInfoViews[i].SetData(aISHeroInfoByLocation);
				}
				else
				{
					groupInfo.heroInfoViews[i].SetNotHero(true);
				}
			}
			else
			{
				groupInfo.heroInfoViews[i].SetLock(true);
			}
			if (groupInfo.heroInfoViews[i].heroInfo != null)
			{
				teamPower += groupInfo.heroInfoViews[i].heroInfo.fighting.power;
			}
		}
		groupInfo.power_txt.text = teamPower.ToString();
	}

	/// <summary>
	/// Linear search that returns the first hero whose fighting.location, widened to long, equals
	/// location. Returns null for a null or empty list or when nothing matches.
	/// </summary>
	private AISHeroInfo GetAISHeroInfoByLocation(int location, List<AISHeroInfo> heroInfos)
	{
		if (heroInfos != null && heroInfos.Count > 0)
		{
			for (int i = 0; i < heroInfos.Count; i++)
			{
				if ((long)((ulong)heroInfos[i].fighting.location) == location)
				{
					return heroInfos[i];
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Each frame while dragging, the icon follows the clamped mouse and keeps its z. On the first
	/// overlap it makes a preview swap (false), keeps the origin in changeHeroView and keeps
	/// dragging the target view. isChange blocks further swaps until, after leaving the overlap,
	/// IsReduction allows swapping back.
	/// </summary>
	public void ZUpdate()
	{
		if (this.moveHeroView != null)
		{
			this.mousePos = this.mCamera.ScreenToWorldPoint(UnityEngine.Input.mousePosition);
			this.mousePos = this.ResetPos(this.mousePos);
			this.moveHeroView.iconGo.transform.position = new Vector3(this.mousePos.x, this.mousePos.y, this.moveHeroView.iconGo.transform.position.z);
			this.toHeroView = this.view.GetIntersectsHeroInfoView(this.moveHeroView);
			if (this.toHeroView != null)
			{
				if (!this.isChange)
				{
					this.view.ChangeHeroInfoView(this.moveHeroView, this.toHeroView, false);
					this.changeHeroView = this.moveHeroView;
					this.moveHeroView = this.toHeroView;
					this.isChange = true;
				}
			}
			else if (this.isChange && this.changeHeroView != null && this.view.IsReduction(this.moveHeroView))
			{
				this.view.ChangeHeroInfoView(this.moveHeroView, this.changeHeroView, false);
				this.moveHeroView = this.changeHeroView;
				this.isChange = false;
				this.changeHeroView = null;
			}
		}
	}

	private string GetArenaLvIcon(uint arenalv)
	{
		return ALDAREX.GameDataMgr.arenaInterServiceData.GetCrosspvpRankCfgByType((int)arenalv).icon;
	}

	/// <summary>
	/// Clamps x and y separately to the rectangle between the minAre_go and maxAre_go world
	/// positions and leaves z as it is. With min (-1,-1) and max (1,1), the point (1.5,-2) becomes
	/// (1,-1).
	/// </summary>
	private Vector3 ResetPos(Vector3 pos)
	{
		if (pos.x < this.view.minAre_go.transform.position.x)
		{
			pos.x = this.view.minAre_go.transform.position.x;
		}
		if (pos.y < this.view.minAre_go.transform.position.y)
		{
			pos.y = this.view.minAre_go.transform.position.y;
		}
		if (pos.x > this.view.maxAre_go.transform.position.x)
		{
			pos.x = this.view.maxAre_go.transform.position.x;
		}
		if (pos.y > this.view.maxAre_go.transform.position.y)
		{
			pos.y = this.view.maxAre_go.transform.position.y;
		}
		return pos;
	}

	public override int needPanelNum
	{
		get
		{
			return 3;
		}
	}

	/// <summary>
	/// True once a fight start has been sent; OnOpen clears it.
	/// </summary>
	private bool isFighting;

	private AISPlayerData aisPlayerData;

	/// <summary>
	/// The view being dragged, or null when no drag is active; ZUpdate checks it before doing
	/// anything.
	/// </summary>
	private GroupInfo.HeroInfoView moveHeroView;

	private Camera mCamera;

	private GroupInfo.HeroInfoView toHeroView;

	/// <summary>
	/// The origin view of a preview swap, kept so the swap can be undone.
	/// </summary>
	private GroupInfo.HeroInfoView changeHeroView;

	private bool isChange;

	private Vector3 mousePos = Vector3.zero;
}
