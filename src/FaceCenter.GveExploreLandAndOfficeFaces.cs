public partial class FaceCenter
{
	/// <summary>
	/// Shows the hallows slim success panel. The panel object is created on the first call and kept
	/// in hallowsSlimSuccesFaceMdt, and every later call reuses it.
	/// </summary>
	public void OpenHallowsSlimSuccessFace()
	{
		if (this.hallowsSlimSuccesFaceMdt == null)
		{
			// The assignment inside the argument stores the new panel in the field before Register
			// runs, and its value is that same object. The field and the registered panel are
			// therefore one instance, and later calls find the field set and go straight to Open.
			ALDAREX.UIMgr.Register(this.hallowsSlimSuccesFaceMdt = new HallowsSlimSuccesFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.hallowsSlimSuccesFaceMdt.uiData);
	}

	/// <summary>
	/// The guard matters because the field stays null until the matching Open method runs. A close
	/// before any open does nothing and never reaches UIMgr.
	/// </summary>
	public void CloseHallowsSlimSuccessFace()
	{
		if (this.hallowsSlimSuccesFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.hallowsSlimSuccesFaceMdt.uiData);
		}
	}

	/// <summary>
	/// Opens the pet training panel for petUnit. One cached panel serves every pet, so each call
	/// replaces the unit set by the previous call.
	/// </summary>
	public void OpenPetTrainingFace(PetUnit petUnit)
	{
		if (this.petTrainingFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.petTrainingFaceMdt = new Pet_TrainingFaceMdt());
		}
		// Data goes in before Open, so by the time UIMgr.Open is called the reused panel holds
		// this call's petUnit and not the one left from an earlier opening.
		this.petTrainingFaceMdt.SetaData(petUnit);
		ALDAREX.UIMgr.Open(this.petTrainingFaceMdt.uiData);
	}

	public void ClosePetTrainingFace()
	{
		if (this.petTrainingFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.petTrainingFaceMdt.uiData);
		}
	}

	/// <summary>
	/// Uses the same order as the training panel: SetData on the reused PetAwakenWindow, then Open.
	/// The window keeps only the most recent petUt, so opening it for one pet and then another
	/// leaves it set to the second.
	/// </summary>
	public void OpenPetAwakeWindowFace(PetUnit petUt)
	{
		if (this.petAwakenWindow == null)
		{
			ALDAREX.UIMgr.Register(this.petAwakenWindow = new PetAwakenWindow());
		}
		this.petAwakenWindow.SetData(petUt);
		ALDAREX.UIMgr.Open(this.petAwakenWindow.uiData);
	}

	public void ClosePetAwakeWindowFace()
	{
		if (this.petAwakenWindow != null)
		{
			ALDAREX.UIMgr.Close(this.petAwakenWindow.uiData);
		}
	}

	/// <summary>
	/// Takes no arguments and sets no data, so each open shows levelSpecialFaceMdt with whatever
	/// state the panel object already holds.
	/// </summary>
	public void OpenLevelSpecialOnClickFace()
	{
		if (this.levelSpecialFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.levelSpecialFaceMdt = new LevelSpecialFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.levelSpecialFaceMdt.uiData);
	}

	public void CloseLevelSpecialOnClickFace()
	{
		if (this.levelSpecialFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.levelSpecialFaceMdt.uiData);
		}
	}

	public void OpenGveEntranceFace()
	{
		if (this.gveEntranceFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.gveEntranceFaceMdt = new GveEntranceFaceMdt());
		}
		// Panel methods here share one pattern: on the first call the panel object is built and
		// registered with ALDAREX.UIMgr, and later calls reuse that instance. Registering a second
		// instance would leave two registrations for one screen, so the null check must stay ahead
		// of Register.
		ALDAREX.UIMgr.Open(this.gveEntranceFaceMdt.uiData);
	}

	public void CloseGveEntranceFace()
	{
		if (this.gveEntranceFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.gveEntranceFaceMdt.uiData);
		}
	}

	/// <summary>
	/// Each GVE step here has its own field and its own panel object: entrance, team creation,
	/// audit, join request, invitation, room and fighting room. Opening one does not close or
	/// change another unless the panel classes do so themselves.
	/// </summary>
	public void OpenGveCreatTeamFace()
	{
		if (this.gveCreatTeamFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.gveCreatTeamFaceMdt = new GveCreatTeamFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.gveCreatTeamFaceMdt.uiData);
	}

	public void CloseGveCreatTeamFace()
	{
		if (this.gveCreatTeamFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.gveCreatTeamFaceMdt.uiData);
		}
	}

	public void OpenGveAuditFace()
	{
		if (this.gveAuditFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.gveAuditFaceMdt = new GveAuditFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.gveAuditFaceMdt.uiData);
	}

	public void CloseGveAuditFace()
	{
		if (this.gveAuditFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.gveAuditFaceMdt.uiData);
		}
	}

	public void OpenGveReqJionTeamFace()
	{
		if (this.gveReqJionTeamFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.gveReqJionTeamFaceMdt = new GveReqJionTeamFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.gveReqJionTeamFaceMdt.uiData);
	}

	public void CloseGveReqJionTeamFace()
	{
		if (this.gveReqJionTeamFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.gveReqJionTeamFaceMdt.uiData);
		}
	}

	public void OpenGveInvitationFriendFace()
	{
		if (this.gveInvitationFriendFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.gveInvitationFriendFaceMdt = new GveInvitationFriendFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.gveInvitationFriendFaceMdt.uiData);
	}

	public void CloseGveInvitationFriendFace()
	{
		if (this.gveInvitationFriendFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.gveInvitationFriendFaceMdt.uiData);
		}
	}

	public void OpenGveInvitationTipsFace()
	{
		if (this.gveInvitationTipsFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.gveInvitationTipsFaceMdt = new GveInvitationTipsFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.gveInvitationTipsFaceMdt.uiData);
	}

	public void CloseGveInvitationTipsFace()
	{
		if (this.gveInvitationTipsFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.gveInvitationTipsFaceMdt.uiData);
		}
	}

	/// <summary>
	/// The room panel and the fighting room panel below are separate objects with separate fields,
	/// so closing the room does not close the fighting room.
	/// </summary>
	public void OpenGveRoomFace()
	{
		if (this.gveRoomFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.gveRoomFaceMdt = new GveRoomFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.gveRoomFaceMdt.uiData);
	}

	public void CloseGveRoomFace()
	{
		if (this.gveRoomFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.gveRoomFaceMdt.uiData);
		}
	}

	public void OpenGveFightingRoomFace()
	{
		if (this.gveFightingRoomFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.gveFightingRoomFaceMdt = new GveFightingRoomFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.gveFightingRoomFaceMdt.uiData);
	}

	public void CloseGveFightingRoomFace()
	{
		if (this.gveFightingRoomFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.gveFightingRoomFaceMdt.uiData);
		}
	}

	/// <summary>
	/// _isReqMsgOnOpen is handed to the panel on every call, before Open. Because the panel is
	/// reused, a call with false after an earlier true replaces that earlier value rather than
	/// leaving it set.
	/// </summary>
	public void OpenCrossBossGiftFace(bool _isReqMsgOnOpen)
	{
		if (this.crossBossGiftFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.crossBossGiftFaceMdt = new CrossBossGiftFaceMdt());
		}
		this.crossBossGiftFaceMdt.SetData(_isReqMsgOnOpen);
		ALDAREX.UIMgr.Open(this.crossBossGiftFaceMdt.uiData);
	}

	public void CloseCrossBossGiftFace()
	{
		if (this.crossBossGiftFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.crossBossGiftFaceMdt.uiData);
		}
	}

	/// <summary>
	/// twType is applied through SetData on every call. If the panel is opened with one GveTwType
	/// and then with another, its last SetData call holds the second.
	/// </summary>
	public void OpenGveTweenFace(GveTwType twType)
	{
		if (this.gveTweenFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.gveTweenFaceMdt = new GveTweenFaceMdt());
		}
		this.gveTweenFaceMdt.SetData(twType);
		ALDAREX.UIMgr.Open(this.gveTweenFaceMdt.uiData);
	}

	public void CloseGveTweenFace()
	{
		if (this.gveTweenFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.gveTweenFaceMdt.uiData);
		}
	}

	public void OpenUnionTodayInfoFace()
	{
		if (this.unionTodayInfoFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.unionTodayInfoFaceMdt = new UnionTodayInfoFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.unionTodayInfoFaceMdt.uiData);
	}

	public void CloseUnionTodayInfoFace()
	{
		if (this.unionTodayInfoFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.unionTodayInfoFaceMdt.uiData);
		}
	}

	public void OpenNewServerRankFace()
	{
		if (this.newServerRankFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.newServerRankFaceMdt = new NewServerRankFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.newServerRankFaceMdt.uiData);
	}

	public void CloseNewServerRankFace()
	{
		if (this.newServerRankFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.newServerRankFaceMdt.uiData);
		}
	}

	public void OpenChargeMallFace()
	{
		if (this.chargeMallFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.chargeMallFaceMdt = new ChargeMallFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.chargeMallFaceMdt.uiData);
	}

	public void CloseChargeMallFace()
	{
		if (this.chargeMallFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.chargeMallFaceMdt.uiData);
		}
	}

	public void OpenDigTreasureFace()
	{
		if (this.digTreasureFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.digTreasureFaceMdt = new DigTreasureFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.digTreasureFaceMdt.uiData);
	}

	public void CloseDigTreasureFace()
	{
		if (this.digTreasureFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.digTreasureFaceMdt.uiData);
		}
	}

	/// <summary>
	/// Backed by officeLevelUpSuccessFaceMdt. The Open and Close method names leave out the Success
	/// part, so search by the field when tracing this panel.
	/// </summary>
	public void OpenOfficeLevelUpFace()
	{
		if (this.officeLevelUpSuccessFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.officeLevelUpSuccessFaceMdt = new OfficeLevelUpSuccessFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.officeLevelUpSuccessFaceMdt.uiData);
	}

	public void CloseOfficeLevelUpFace()
	{
		if (this.officeLevelUpSuccessFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.officeLevelUpSuccessFaceMdt.uiData);
		}
	}

	public void OpenNewHolidayPackFace()
	{
		if (this.newHolidayPackFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.newHolidayPackFaceMdt = new NewHolidayPackFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.newHolidayPackFaceMdt.uiData);
	}

	public void CloseNewHolidayPackFace()
	{
		if (this.newHolidayPackFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.newHolidayPackFaceMdt.uiData);
		}
	}

	/// <summary>
	/// btnStatus is stored through SetDate, not SetData, before opening. The shared panel holds the
	/// value from the latest call.
	/// </summary>
	public void OpenCheapPackFace(bool btnStatus)
	{
		if (this.cheapPackFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.cheapPackFaceMdt = new CheapPackFaceMdt());
		}
		this.cheapPackFaceMdt.SetDate(btnStatus);
		ALDAREX.UIMgr.Open(this.cheapPackFaceMdt.uiData);
	}

	public void CloseCheapPackFace()
	{
		if (this.cheapPackFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.cheapPackFaceMdt.uiData);
		}
	}

	/// <summary>
	/// Follows the same per-pet pattern as the training and awaken panels, but its setter is
	/// SetDate. The last petUnit passed is the one the panel holds.
	/// </summary>
	public void OpenPetTalentLookFace(PetUnit petUnit)
	{
		if (this.petTalentLookFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.petTalentLookFaceMdt = new Pet_TalentLookFaceMdt());
		}
		this.petTalentLookFaceMdt.SetDate(petUnit);
		ALDAREX.UIMgr.Open(this.petTalentLookFaceMdt.uiData);
	}

	public void ClosePetTalentLookFace()
	{
		if (this.petTalentLookFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.petTalentLookFaceMdt.uiData);
		}
	}

	public void OpenReturnGiftsFace()
	{
		if (this.returnGiftsFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.returnGiftsFaceMdt = new ReturnGiftsFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.returnGiftsFaceMdt.uiData);
	}

	/// <summary>
	/// Pairs with OpenReturnGiftsFace. Both act on returnGiftsFaceMdt, although the two method
	/// names are spelled differently.
	/// </summary>
	public void CloseReturnGiftskFace()
	{
		if (this.returnGiftsFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.returnGiftsFaceMdt.uiData);
		}
	}

	/// <summary>
	/// The trial, ready and embattle panels each have their own field, so closing one of them
	/// leaves the other two as they are.
	/// </summary>
	public void OpenPeakTrialFace()
	{
		if (this.peakTrialFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.peakTrialFaceMdt = new PeakTrialFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.peakTrialFaceMdt.uiData);
	}

	public void ClosePeakTrialFace()
	{
		if (this.peakTrialFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.peakTrialFaceMdt.uiData);
		}
	}

	public void OpenPeakTrialReadyFace()
	{
		if (this.peakTrialReadyFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.peakTrialReadyFaceMdt = new PeakTrialReadyFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.peakTrialReadyFaceMdt.uiData);
	}

	public void ClosePeakTrialReadyFace()
	{
		if (this.peakTrialReadyFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.peakTrialReadyFaceMdt.uiData);
		}
	}

	/// <summary>
	/// openTeam defaults to 1, and SetData runs on every call. A call with no argument therefore
	/// sets the embattle panel back to 1 instead of keeping a value such as 2 from an earlier open.
	/// </summary>
	public void OpenPeakTrialEmbattleFace(int openTeam = 1)
	{
		if (this.peakTrialEmbattleFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.peakTrialEmbattleFaceMdt = new PeakTrialEmbattleFaceMdt());
		}
		this.peakTrialEmbattleFaceMdt.SetData(openTeam);
		ALDAREX.UIMgr.Open(this.peakTrialEmbattleFaceMdt.uiData);
	}

	public void ClosePeakTrialEmbattleFace()
	{
		if (this.peakTrialEmbattleFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.peakTrialEmbattleFaceMdt.uiData);
		}
	}

	public void OpenExploreLandFace()
	{
		if (this.exploreLandFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.exploreLandFaceMdt = new ExploreLandFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.exploreLandFaceMdt.uiData);
	}

	public void CloseExploreLandFace()
	{
		if (this.exploreLandFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.exploreLandFaceMdt.uiData);
		}
	}

	/// <summary>
	/// index and type pass through unchanged to the panel. The info, event and thief panels below
	/// all take the same (index, type) pair via SetData before Open, each on its own cached panel,
	/// so setting one does not change the others.
	/// </summary>
	public void OpenExploreLandInfoFace(int index, int type)
	{
		if (this.exploreLandInfoFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.exploreLandInfoFaceMdt = new ExploreLandInfoFaceMdt());
		}
		this.exploreLandInfoFaceMdt.SetData(index, type);
		ALDAREX.UIMgr.Open(this.exploreLandInfoFaceMdt.uiData);
	}

	public void CloseExploreLandInfoFace()
	{
		if (this.exploreLandInfoFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.exploreLandInfoFaceMdt.uiData);
		}
	}

	/// <summary>
	/// With the default, a call with no argument sends index 0 to the buy action panel.
	/// </summary>
	public void OpenExploreLandBuyActionFace(int index = 0)
	{
		if (this.exploreLandBuyActionFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.exploreLandBuyActionFaceMdt = new ExploreLandBuyActionFaceMdt());
		}
		// Unlike the two-int SetData calls nearby, this panel takes an object array. index is
		// boxed as its single element, so OpenExploreLandBuyActionFace(3) passes { 3 } and the
		// default call passes { 0 }.
		this.exploreLandBuyActionFaceMdt.SetData(new object[]
		{
			index
		});
		ALDAREX.UIMgr.Open(this.exploreLandBuyActionFaceMdt.uiData);
	}

	public void CloseExploreLandBuyActionFace()
	{
		if (this.exploreLandBuyActionFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.exploreLandBuyActionFaceMdt.uiData);
		}
	}

	public void OpenExploreLandGiftFace()
	{
		if (this.exploreLandGiftFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.exploreLandGiftFaceMdt = new ExploreLandGiftFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.exploreLandGiftFaceMdt.uiData);
	}

	public void CloseExploreLandGiftFace()
	{
		if (this.exploreLandGiftFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.exploreLandGiftFaceMdt.uiData);
		}
	}

	public void OpenExploreLandUpFace()
	{
		if (this.exploreLandUpFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.exploreLandUpFaceMdt = new ExploreLandUpFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.exploreLandUpFaceMdt.uiData);
	}

	public void CloseExploreLandUpFace()
	{
		if (this.exploreLandUpFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.exploreLandUpFaceMdt.uiData);
		}
	}

	public void OpenExploreLandEventFace(int index, int type)
	{
		if (this.exploreLandEventFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.exploreLandEventFaceMdt = new ExploreLandEventFaceMdt());
		}
		this.exploreLandEventFaceMdt.SetData(index, type);
		ALDAREX.UIMgr.Open(this.exploreLandEventFaceMdt.uiData);
	}

	public void CloseExploreLandEventFace()
	{
		if (this.exploreLandEventFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.exploreLandEventFaceMdt.uiData);
		}
	}

	public void OpenExploreLandThiefFace(int index, int type)
	{
		if (this.exploreLandThiefFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.exploreLandThiefFaceMdt = new ExploreLandThiefFaceMdt());
		}
		this.exploreLandThiefFaceMdt.SetData(index, type);
		ALDAREX.UIMgr.Open(this.exploreLandThiefFaceMdt.uiData);
	}

	public void CloseExploreLandThiefFace()
	{
		if (this.exploreLandThiefFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.exploreLandThiefFaceMdt.uiData);
		}
	}

	/// <summary>
	/// The quick sweep panel and its GVE selection panel below are cached separately. Either one
	/// can be opened without the other having been created first.
	/// </summary>
	public void OpenQuickSweepFace()
	{
		if (this.quickSweepFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.quickSweepFaceMdt = new QuickSweepFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.quickSweepFaceMdt.uiData);
	}

	public void CloseQuickSweepFace()
	{
		if (this.quickSweepFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.quickSweepFaceMdt.uiData);
		}
	}

	public void OpenQuickSweepGveSelFace()
	{
		if (this.quickSweepGveSelFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.quickSweepGveSelFaceMdt = new QuickSweepGveSelFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.quickSweepGveSelFaceMdt.uiData);
	}

	public void CloseQuickSweepGveSelFace()
	{
		if (this.quickSweepGveSelFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.quickSweepGveSelFaceMdt.uiData);
		}
	}

	/// <summary>
	/// The check-in gift giving panel and the check-in gift dialog further down use separate fields
	/// and objects.
	/// </summary>
	public void OpenCheckInGiftGivingFace()
	{
		if (this.checkInGiftGivingFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.checkInGiftGivingFaceMdt = new CheckInGiftGivingFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.checkInGiftGivingFaceMdt.uiData);
	}

	public void CloseCheckInGiftGivingFace()
	{
		if (this.checkInGiftGivingFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.checkInGiftGivingFaceMdt.uiData);
		}
	}

	/// <summary>
	/// The office system, hero select and unlock success panels each keep their own field. None of
	/// these methods passes data to its panel.
	/// </summary>
	public void OpenOfficeSystemFace()
	{
		if (this.officeSystemFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.officeSystemFaceMdt = new OfficeSystemFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.officeSystemFaceMdt.uiData);
	}

	public void CloseOfficeSystemFace()
	{
		if (this.officeSystemFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.officeSystemFaceMdt.uiData);
		}
	}

	public void OpenOfficeHeroSelectFace()
	{
		if (this.officeHeroSelectFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.officeHeroSelectFaceMdt = new OfficeHeroSelectFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.officeHeroSelectFaceMdt.uiData);
	}

	public void CloseOfficeHeroSelectFace()
	{
		if (this.officeHeroSelectFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.officeHeroSelectFaceMdt.uiData);
		}
	}

	public void OpenCheckInGiftDialogFace()
	{
		if (this.checkInGiftDialogFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.checkInGiftDialogFaceMdt = new CheckInGiftDialogFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.checkInGiftDialogFaceMdt.uiData);
	}

	/// <summary>
	/// This close has no null check, so it may only run after OpenCheckInGiftDialogFace has created
	/// the panel. Before that, checkInGiftDialogFaceMdt is null and reading its uiData throws a
	/// NullReferenceException.
	/// </summary>
	public void CloseCheckInGiftDialogFace()
	{
		ALDAREX.UIMgr.Close(this.checkInGiftDialogFaceMdt.uiData);
	}

	/// <summary>
	/// The drum system, drum buy and active drum success panels each follow the cache-then-open
	/// steps independently.
	/// </summary>
	public void OpenDrumSystemFace()
	{
		if (this.drumSystemFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.drumSystemFaceMdt = new DrumSystemFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.drumSystemFaceMdt.uiData);
	}

	public void CloseDrumSystemFace()
	{
		if (this.drumSystemFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.drumSystemFaceMdt.uiData);
		}
	}

	public void OpenDrumBuyFace()
	{
		if (this.drumBuyFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.drumBuyFaceMdt = new DrumBuyFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.drumBuyFaceMdt.uiData);
	}

	public void CloseDrumBuyFace()
	{
		if (this.drumBuyFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.drumBuyFaceMdt.uiData);
		}
	}

	public void OpenActiveDrumSuccessFace()
	{
		if (this.activeDrumSuccessFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.activeDrumSuccessFaceMdt = new ActiveDrumSuccessFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.activeDrumSuccessFaceMdt.uiData);
	}

	public void CloseActiveDrumSuccessFace()
	{
		if (this.activeDrumSuccessFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.activeDrumSuccessFaceMdt.uiData);
		}
	}

	public void OpenOfficeUnLockSuccessFace()
	{
		if (this.officeUnLockSuccessFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.officeUnLockSuccessFaceMdt = new OfficeUnLockSuccessFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.officeUnLockSuccessFaceMdt.uiData);
	}

	public void CloseOfficeUnLockSuccessFace()
	{
		if (this.officeUnLockSuccessFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.officeUnLockSuccessFaceMdt.uiData);
		}
	}

	/// <summary>
	/// Opens the small chat panel only when IsOpeningOfFuntion(6) returns true; otherwise it
	/// returns before touching any state, leaving the chat settings from the last successful call
	/// in place. The three arguments are not handed to the panel object: they are written to
	/// ALDAREX.GameDataMgr.liaoTianData, shared game data that outlives the panel.
	/// </summary>
	public void OpenChatSmallFace(ChatSmallPanelType chatSmallPanelType, bool IsFightingScene = false, int deepth = -1)
	{
		if (!ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(6))
		{
			return;
		}
		// These writes come before Register and Open, so the settings are already in liaoTianData
		// when the panel is created or opened, and they stay after it closes. For example,
		// OpenChatSmallFace(t) stores t, false and -1, replacing a true fighting-scene flag and
		// any depth left by an earlier call.
		ALDAREX.GameDataMgr.liaoTianData.chatSmallPanelType = chatSmallPanelType;
		ALDAREX.GameDataMgr.liaoTianData.IsFightingScene = IsFightingScene;
		ALDAREX.GameDataMgr.liaoTianData.chatSmallPanelDepth = deepth;
		if (this.chatSmallFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.chatSmallFaceMdt = new ChatSmallFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.chatSmallFaceMdt.uiData);
	}

	public void CloseChatSmallFace()
	{
		if (this.chatSmallFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.chatSmallFaceMdt.uiData);
		}
	}

	/// <summary>
	/// Unlike OpenChatSmallFace, there is no function check and no liaoTianData write here, so this
	/// panel opens whenever the method is called.
	/// </summary>
	public void OpenChatSetFace()
	{
		if (this.chatSetFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.chatSetFaceMdt = new ChatSetFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.chatSetFaceMdt.uiData);
	}

	public void CloseChatSetFace()
	{
		if (this.chatSetFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.chatSetFaceMdt.uiData);
		}
	}

	/// <summary>
	/// The world shout panel likewise opens with no gate and no data of its own.
	/// </summary>
	public void OpenWorldShoutFace()
	{
		if (this.worldShoutFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.worldShoutFaceMdt = new WorldShoutFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.worldShoutFaceMdt.uiData);
	}

	public void CloseWorldShoutFace()
	{
		if (this.worldShoutFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.worldShoutFaceMdt.uiData);
		}
	}

	/// <summary>
	/// The loyalty soul backpack, info, select and reward select panels each have their own field.
	/// Opening the info panel does not require the backpack panel to exist.
	/// </summary>
	public void OpenLoyaltySoulBackPackFace()
	{
		if (this.loyaltySoulBackPackFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.loyaltySoulBackPackFaceMdt = new LoyaltySoulBackPackFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.loyaltySoulBackPackFaceMdt.uiData);
	}

	public void CloseLoyaltySoulBackPackFace()
	{
		if (this.loyaltySoulBackPackFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.loyaltySoulBackPackFaceMdt.uiData);
		}
	}

	public void OpenLoyaltySoulInfoFace()
	{
		if (this.loyaltySoulInfoFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.loyaltySoulInfoFaceMdt = new LoyaltySoulInfoFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.loyaltySoulInfoFaceMdt.uiData);
	}

	public void CloseLoyaltySoulInfoFace()
	{
		if (this.loyaltySoulInfoFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.loyaltySoulInfoFaceMdt.uiData);
		}
	}

	public void OpenLoyaltySoulSelectFace()
	{
		if (this.loyaltySoulSelectFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.loyaltySoulSelectFaceMdt = new LoyaltySoulSelectFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.loyaltySoulSelectFaceMdt.uiData);
	}

	public void CloseLoyaltySoulSelectFace()
	{
		if (this.loyaltySoulSelectFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.loyaltySoulSelectFaceMdt.uiData);
		}
	}

	public void OpenLoyaltySoulRewardSelectFace()
	{
		if (this.loyaltySoulRewardSelectFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.loyaltySoulRewardSelectFaceMdt = new LoyaltySoulRewardSelectFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.loyaltySoulRewardSelectFaceMdt.uiData);
	}

	public void CloseLoyaltySoulRewardSelectFace()
	{
		if (this.loyaltySoulRewardSelectFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.loyaltySoulRewardSelectFaceMdt.uiData);
		}
	}

	public void OpenGodEquipAdvancedFace()
	{
		if (this.godEquipAdvancedMdt == null)
		{
			ALDAREX.UIMgr.Register(this.godEquipAdvancedMdt = new GodEquipAdvancedMdt());
		}
		ALDAREX.UIMgr.Open(this.godEquipAdvancedMdt.uiData);
	}

	public void CloseGodEquipAdvancedFace()
	{
		// Like the check-in dialog close, this has no null guard. OpenGodEquipAdvancedFace must
		// have run first, or reading uiData from the null field throws.
		ALDAREX.UIMgr.Close(this.godEquipAdvancedMdt.uiData);
	}

	public void OpenGodGemsSynthesisFace()
	{
		if (this.godGemsSynthesisFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.godGemsSynthesisFaceMdt = new GodGemsSynthesisFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.godGemsSynthesisFaceMdt.uiData);
	}

	public void CloseGodGemsSynthesisFace()
	{
		// OpenGodGemsSynthesisFace must have created godGemsSynthesisFaceMdt before this runs,
		// since the field is read without a null check.
		ALDAREX.UIMgr.Close(this.godGemsSynthesisFaceMdt.uiData);
	}

	public void OpenGodGemsInfoFace()
	{
		if (this.godGemsInfoMdt == null)
		{
			ALDAREX.UIMgr.Register(this.godGemsInfoMdt = new GodGemsInfoMdt());
		}
		ALDAREX.UIMgr.Open(this.godGemsInfoMdt.uiData);
	}

	public void CloseGodGemsInfoFace()
	{
		// The same precondition applies here: godGemsInfoMdt is read without a check, so
		// OpenGodGemsInfoFace must come first.
		ALDAREX.UIMgr.Close(this.godGemsInfoMdt.uiData);
	}

	public void OpenGodGemMasterFace()
	{
		if (this.godGemsMasterMdt == null)
		{
			ALDAREX.UIMgr.Register(this.godGemsMasterMdt = new GodGemsMasterMdt());
		}
		ALDAREX.UIMgr.Open(this.godGemsMasterMdt.uiData);
	}

	/// <summary>
	/// Unlike the three god equipment and gem closes just above, this one is guarded, so calling it
	/// before OpenGodGemMasterFace does nothing.
	/// </summary>
	public void CloseGodGemMasterFace()
	{
		if (this.godGemsMasterMdt != null)
		{
			ALDAREX.UIMgr.Close(this.godGemsMasterMdt.uiData);
		}
	}

	public void OpenCardAdsUIFace()
	{
		if (this.cardAdsUIFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.cardAdsUIFaceMdt = new CardAdsUIFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.cardAdsUIFaceMdt.uiData);
	}

	public void CloseCardAdsUIFace()
	{
		if (this.cardAdsUIFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.cardAdsUIFaceMdt.uiData);
		}
	}

	/// <summary>
	/// Uses godEquipAdvancedWindow, which is separate from godEquipAdvancedMdt behind
	/// OpenGodEquipAdvancedFace. Opening or closing one leaves the other's field and registration
	/// alone.
	/// </summary>
	public void OpenGodAdvanceWindowFace()
	{
		if (this.godEquipAdvancedWindow == null)
		{
			ALDAREX.UIMgr.Register(this.godEquipAdvancedWindow = new GodEquipAdvancedWindow());
		}
		ALDAREX.UIMgr.Open(this.godEquipAdvancedWindow.uiData);
	}

	public void CloseGodAdvanceWindowFace()
	{
		if (this.godEquipAdvancedWindow != null)
		{
			ALDAREX.UIMgr.Close(this.godEquipAdvancedWindow.uiData);
		}
	}

	/// <summary>
	/// The up-star window is likewise its own godEquipUpStarWindow object, cached and closed
	/// independently of the advance window.
	/// </summary>
	public void OpenGodUpStarWindowFace()
	{
		if (this.godEquipUpStarWindow == null)
		{
			ALDAREX.UIMgr.Register(this.godEquipUpStarWindow = new GodEquipUpStarWindow());
		}
		ALDAREX.UIMgr.Open(this.godEquipUpStarWindow.uiData);
	}

	public void CloseGodUpStarWindowFace()
	{
		if (this.godEquipUpStarWindow != null)
		{
			ALDAREX.UIMgr.Close(this.godEquipUpStarWindow.uiData);
		}
	}

	/// <summary>
	/// datas is forwarded to SetData as one array. Because of params, a call with no arguments
	/// passes an empty array, and OpenGodGemTotalFace(a, b) passes { a, b }.
	/// </summary>
	public void OpenGodGemTotalFace(params object[] datas)
	{
		if (this.godGemTotalMdt == null)
		{
			ALDAREX.UIMgr.Register(this.godGemTotalMdt = new GodGemTotalMdt());
		}
		this.godGemTotalMdt.SetData(datas);
		ALDAREX.UIMgr.Open(this.godGemTotalMdt.uiData);
	}

	public void CloseGodGemTotalFace()
	{
		if (this.godGemTotalMdt != null)
		{
			ALDAREX.UIMgr.Close(this.godGemTotalMdt.uiData);
		}
	}

	/// <summary>
	/// Opens with no data, so the panel shows whatever its own state holds.
	/// </summary>
	public void OpenGiveAwaySSSFace()
	{
		if (this.giveAwaySSSFaceMdt == null)
		{
			ALDAREX.UIMgr.Register(this.giveAwaySSSFaceMdt = new GiveAwaySSSFaceMdt());
		}
		ALDAREX.UIMgr.Open(this.giveAwaySSSFaceMdt.uiData);
	}

	public void CloseGiveAwaySSSFace()
	{
		if (this.giveAwaySSSFaceMdt != null)
		{
			ALDAREX.UIMgr.Close(this.giveAwaySSSFaceMdt.uiData);
		}
	}

	/// <summary>
	/// Chooses between two reward panels by the number of entries GetRewardsList returns. More than
	/// five goes to the draw panel; five or fewer goes to the normal rewards panel. For example, 6
	/// rewards open the draw panel, while 5 or 0 open OpenRewardsFace.
	/// </summary>
	public void AutoOpenRewardsFace()
	{
		// The list is only counted here and never passed on, so either panel must read the rewards
		// itself.
		if (ALDAREX.GameDataMgr.propData.GetRewardsList().Count > 5)
		{
			// This goes through ALDAREX.FaceCenter rather than this. If that is a different
			// FaceCenter instance, it keeps its own cached panels.
			ALDAREX.FaceCenter.OpenRewardsDrawFace();
			return;
		}
		// An empty array is passed, so the rewards panel gets no extra arguments from this path.
		ALDAREX.FaceCenter.OpenRewardsFace(new object[0]);
	}

	/// <summary>
	/// Opens the harem main panel with the same cache-then-open steps and sets no data beforehand.
	/// </summary>
	public void OpenHaremMainFace()
	{
		if (this.haremMainMdt == null)
		{
			ALDAREX.UIMgr.Register(this.haremMainMdt = new HaremMainMdt());
		}
		ALDAREX.UIMgr.Open(this.haremMainMdt.uiData);
	}
}
