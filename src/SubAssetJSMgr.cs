/*
 * Coordinates the optional sub-asset download with gameplay progress and network state through
 * global events. The download is offered only when the END_GUIDE_ID guide group is active, chapter
 * 1 is passed and SubAssetMgr reports pending content. GetLoadType combines that state with the
 * start and wifi flags into one of five states. Network changes start, stop or prompt the
 * download, and opening the main panel locks it and shows the prompt. The first completion event
 * unlocks it and reloads the scene for forced downloads.
 */
using UnityEngine;
using CEvent;
using ZMG;

public class SubAssetJSMgr {
	public const int END_GUIDE_ID = 10022003;


	public enum SubLoadType
	{
		needLoad_4g,
		loading_4g,
		needLoad_wifi,
		loading_wifi,
		noLoad
	}

	public bool isMainFaceLock
	{
		get;
		private set;
	}

	public SubAssetJSMgr()
	{
		isMainFaceLock = false;
		ZEventCenter.AddEventListener("SHOW_DOWNASSET_DIALOG", OnShowDownassetDialog);
		ZEventCenter.AddEventListener("Sub_DOWN_COMPLETE", OnDownComplete);
		ZEventCenter.AddEventListener("UIMgr_ON_OPENED_NEW", OnOpenMainPanel);
		ZEventCenter.AddEventListener("NETWORK_CHANGE", OnNctworkChange);
	}

	private void OnNctworkChange(ZEvent ev)
	{
		if(ZMG.SubAssetMgr.isNeedDown)
		{
			// On wifi, a pending download starts automatically if it is not already running.
			if(AssetUtil.IsWifiNetwork)
			{
				if(!ZMG.SubAssetMgr.isStart)
				{
					ZMG.SubAssetMgr.StartDown();
				}
			}else
			{
				// A forced download that leaves wifi stops and asks whether to continue or quit
				// the application.
				if(ZMG.SubAssetMgr.isForce)
				{
					ZMG.SubAssetMgr.Stop();
					ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(30006, ZMG.SubAssetMgr.TotalSize), DialogType.Yes_No,new System.Action[]{ZMG.SubAssetMgr.StartDown, OnQuit});
				}else
				{
					if(ZMG.SubAssetMgr.isStart)
					{
						// For optional downloads already running off wifi: loading_4g stops and
						// offers a restart, noLoad leaves the download alone, and any other state
						// just stops it.
						switch(GetLoadType())
						{
						case SubLoadType.loading_4g:
							ZMG.SubAssetMgr.Stop();
							ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(30006, ZMG.SubAssetMgr.TotalSize), DialogType.Yes_No,new System.Action[]{ZMG.SubAssetMgr.StartDown});
							break;
						case SubLoadType.noLoad:
							break;
						default:
							
							ZMG.SubAssetMgr.Stop();
							break;
						}
					}
				}                
			}
		}
	}

	private void OnOpenMainPanel(ZEvent ev)
	{
		PanelVO vo=(PanelVO)ev.arg;
		if(vo.id==PanelID.MainFace)
		{
			SubLoadType loadType=GetLoadType();
			if(loadType!=SubLoadType.noLoad)
			{
				// isMainFaceLock stays true until the download completes.
				isMainFaceLock=true;
				ALDAREX.FaceCenter.OpenSubAsset();
				ShowDialog(loadType);
			}
		}
	}


	public void ShowDialog(SubLoadType loadType)
	{
		switch(loadType)
		{
		case SubLoadType.needLoad_4g:
		case SubLoadType.needLoad_wifi:
			ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(30002, ZMG.SubAssetMgr.TotalSize), DialogType.Yes_No,new System.Action[]{OnDownasset});
			break;
		case SubLoadType.loading_4g:
		case SubLoadType.loading_wifi:
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFINE, 0, JSUtil.FormatUIString(30003));
			break;
		default:

			break;
		}
	}

	public SubLoadType GetLoadType()
	{
		bool isComplete= ALDAREX.GameDataMgr.guideData.IsActivedGuidePointByGroup(END_GUIDE_ID);
		bool isPass=ALDAREX.GameDataMgr.levelData.IsPassChapter(1);
		if(isComplete&&isPass&&ZMG.SubAssetMgr.isNeedDown)
		{
			if(ZMG.SubAssetMgr.isStart)
			{
				if(AssetUtil.IsWifiNetwork)
				{
					return SubLoadType.loading_wifi;
				}else
				{
					return SubLoadType.loading_4g;
				}
			}else
			{
				if(AssetUtil.IsWifiNetwork)
				{
					return SubLoadType.needLoad_wifi;
				}else
				{
					return SubLoadType.needLoad_4g;
				}
			}
		}
		return SubLoadType.noLoad;
	}

	private void OnShowDownassetDialog(ZEvent ev)
	{
		// Arg codes: 0 and 2 offer the download, and 1 shows the in-progress float text. 3 asks
		// again only while the SubAssetLoad panel is open and otherwise starts the download
		// directly. Other values do nothing. The arg must be a boxed int, or the cast throws.
		switch((int)ev.arg)
		{
		case 0:
			ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(30004, ZMG.SubAssetMgr.TotalSize), DialogType.Yes_No,new System.Action[]{OnDownasset});
			break;
		case 1:
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFINE, 0, JSUtil.FormatUIString(30003));
			break;
		case 2:
			ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(30002, ZMG.SubAssetMgr.TotalSize), DialogType.Yes_No,new System.Action[]{OnDownasset});
			break;
		case 3:
			if(ALDAREX.UIMgr.isOpenFace(PanelID.SubAssetLoad))
			{
				ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(30005), DialogType.Yes_No,new System.Action[]{OnDownasset});
			}else
			{
				OnDownasset();
			}
				break;
		default:
			break;
		}
	}

	private void OnDownasset()
	{
		ZMG.SubAssetMgr.StartDown();
	}
	
	private void OnForceDown()
	{
        LoadingBoardMgr.Instance.SetDepth(3000);
        ZMG.SubAssetMgr.SetForceDown(true);
	}
	
	private void OnQuit()
	{
		UnityEngine.Application.Quit();
	}
	
	public void CheckDown()
	{
		if(ZMG.SubAssetMgr.isNeedDown)
		{
			var heroList = ALDAREX.GameDataMgr.heroData.GetHeroList(HERO_COUNTRY.DEFINE, false, false);
			// More than four heroes forces the download, with a prompt when isShowDialog is set;
			// otherwise the scene reloads without the download.
			if(heroList.Count > 4)
			{
				if(ZMG.SubAssetMgr.isShowDialog)
				{
					ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(30004, ZMG.SubAssetMgr.TotalSize), DialogType.Yes_No,new System.Action[]{OnForceDown, OnQuit});
				}else
				{
                    LoadingBoardMgr.Instance.SetDepth(3000);
					ZMG.SubAssetMgr.SetForceDown(true);
				}
			}else
			{
				LoadingBoardMgr.Instance.Clear();
				MsgLogin.Instance.ResloadScene();
			}
		}else
		{
			ZMG.SubAssetMgr.SetForceDown(false);
			MsgLogin.Instance.ResloadScene();
		}
	}
	
	private void OnDownComplete(ZEvent ev)
	{
		// Removed on the first completion, so this instance ignores later completion events.
		ZEventCenter.RemoveEventListener("Sub_DOWN_COMPLETE", OnDownComplete);
		isMainFaceLock=false;
		ALDAREX.FaceCenter.CloseSubAsset();
		if(ZMG.SubAssetMgr.isForce)
		{
			MsgLogin.Instance.ResloadScene();
		}
	}
}
