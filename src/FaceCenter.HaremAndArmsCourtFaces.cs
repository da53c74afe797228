/*
 * Lazily creates, registers, opens and closes the mediators behind a set of UI screens, as part of
 * FaceCenter. Each Open method builds its mediator only on the first call, stores it in a
 * FaceCenter field and registers it with ALDAREX.UIMgr, then passes the mediator's uiData to
 * UIMgr.Open; later calls reuse the stored instance. Each Close method passes that same uiData to
 * UIMgr.Close and does nothing while the field is still null. Two screens take input, which is
 * handed to the mediator after registration and before Open.
 */
using UnityEngine;

/// <summary>
/// 界面管理
/// </summary>
public partial class FaceCenter
{
    #region 后宫总览
    /// <summary>
    /// 关闭后宫总览
    /// </summary>
    public void CloseHaremMainFace()
    {
        // haremMainMdt is only read in this method; while it is null, the close request is dropped
        // instead of throwing a NullReferenceException.
        if (haremMainMdt != null)
        {
            ALDAREX.UIMgr.Close(haremMainMdt.uiData);
        }
    }
    #endregion

    #region 后宫主界面
    /// <summary>
    /// 打开后宫主界面
    /// </summary>
    public void OpenHaremBeautyMainFace()
    {
        // 第一次开启该界面
        if (haremBeautyMainMdt == null)
        {
            // The assignment inside the argument stores the new mediator in the field and
            // registers that same instance, so the next call skips this branch and registration
            // happens once per mediator.
            ALDAREX.UIMgr.Register(haremBeautyMainMdt = new HaremBeautyMainMdt() );
        }
        // Runs on every call, including a repeat open of a screen that is already showing; what a
        // second Open does is decided by UIMgr.
        ALDAREX.UIMgr.Open(haremBeautyMainMdt.uiData);
    }
    /// <summary>
    /// 关闭后宫主界面
    /// </summary>
    public void CloseHaremBeautyMainFace()
    {
        // Closing is keyed by the mediator's uiData, the same object given to Open, so it only
        // reaches the instance created in the Open method.
        if (haremBeautyMainMdt != null)
        {
            ALDAREX.UIMgr.Close(haremBeautyMainMdt.uiData);
        }
    }
    #endregion

    #region 个人信息面板
    /// <summary>
    /// 打开个人信息面板
    /// </summary>
    public void OpenHaremBeautyInfoFace()
    {
        // 第一次开启该界面
        if (haremBeautyInfoMdt == null)
        {
            // Registered on the first open only; the stored mediator is reused for every later
            // open of the info panel.
            ALDAREX.UIMgr.Register(haremBeautyInfoMdt = new HaremBeautyInfoMdt());
        }
        ALDAREX.UIMgr.Open(haremBeautyInfoMdt.uiData);
    }
    /// <summary>
    /// 关闭个人信息面板
    /// </summary>
    public void CloseHaremBeautyInfoFace()
    {
        if (haremBeautyInfoMdt != null)
        {
            ALDAREX.UIMgr.Close(haremBeautyInfoMdt.uiData);
        }
    }
    #endregion

    #region 称号面板
    /// <summary>
    /// 打开称号面板
    /// </summary>
    public void OpenHaremTitleFace()
    {
        // 第一次开启该界面
        if (haremBeautyTitleMdt == null)
        {
            ALDAREX.UIMgr.Register(haremBeautyTitleMdt = new HaremBeautyTitleMdt());
        }
        ALDAREX.UIMgr.Open(haremBeautyTitleMdt.uiData);
    }
    /// <summary>
    /// 关闭称号面板
    /// </summary>
    public void CloseHaremTitleFace()
    {
        if (haremBeautyTitleMdt != null)
        {
            ALDAREX.UIMgr.Close(haremBeautyTitleMdt.uiData);
        }
    }
    #endregion

    #region 升星界面
    /// <summary>
    /// 打开升星界面
    /// </summary>
    public void OpenHaremUpStarWindowFace()
    {
        // 第一次开启该界面
        if (haremUpStarMdt == null)
        {
            // Same one-time creation as the other screens, so state kept inside HaremUpStarMdt
            // survives between opens.
            ALDAREX.UIMgr.Register(haremUpStarMdt = new HaremUpStarMdt());
        }
        ALDAREX.UIMgr.Open(haremUpStarMdt.uiData);
    }
    /// <summary>
    /// 关闭升星界面
    /// </summary>
    public void CloseHaremUpStarWindowFace()
    {
        if (haremUpStarMdt != null)
        {
            ALDAREX.UIMgr.Close(haremUpStarMdt.uiData);
        }
    }
    #endregion

    #region 夺取美女界面
    /// <summary>
    /// 打开夺取美女界面
    /// </summary>
    public void OpenHaremSnatchBeautyFace()
    {
        // 第一次开启该界面
        if (haremSnatchBeautyFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(haremSnatchBeautyFaceMdt = new HaremSnatchBeautyFaceMdt());
        }
        ALDAREX.UIMgr.Open(haremSnatchBeautyFaceMdt.uiData);
    }
    /// <summary>
    /// 关闭夺取美女界面
    /// </summary>
    public void CloseHaremSnatchBeautyFace()
    {
        if (haremSnatchBeautyFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(haremSnatchBeautyFaceMdt.uiData);
        }
    }
    #endregion

    #region 新充值 （首冲改版
    /// <summary> 打开新充值界面 </summary>
    public void OpenNewRechargeFace()
    {
        // 第一次开启该界面
        if (newFirstRechargeMdt == null)
        {
            // The field and type say FirstRecharge while the methods say NewRecharge; both refer
            // to this one mediator instance.
            ALDAREX.UIMgr.Register(newFirstRechargeMdt = new NewFirstRechargeMdt());
        }
        ALDAREX.UIMgr.Open(newFirstRechargeMdt.uiData);
    }
    /// <summary> 关闭新充值界面 </summary>
    public void CloseNewRechargeFace()
    {
        if (newFirstRechargeMdt != null)
        {
            ALDAREX.UIMgr.Close(newFirstRechargeMdt.uiData);
        }
    }
    #endregion

    #region 编制界面

    /// <summary>
    /// Same create, register and open sequence as the harem screens, with no data passed to the
    /// mediator.
    /// </summary>
    public void OpenArmsCourtFace()
    {
        if (armsCourtFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(armsCourtFaceMdt = new ArmsCourtFaceMdt());
        }
        ALDAREX.UIMgr.Open(armsCourtFaceMdt.uiData);
    }

    public void CloseArmsCourtFace()
    {
        if (armsCourtFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(armsCourtFaceMdt.uiData);
        }
    }

    #endregion


    #region 练兵界面

    public void OpenArmsCourtTrainFace()
    {
        if (armsCourtTrainMdt == null)
        {
            ALDAREX.UIMgr.Register(armsCourtTrainMdt = new ArmsCourtTrainMdt());
        }
        ALDAREX.UIMgr.Open(armsCourtTrainMdt.uiData);
    }

    public void CloseArmsCourtTrainFace()
    {
        if (armsCourtTrainMdt != null)
        {
            ALDAREX.UIMgr.Close(armsCourtTrainMdt.uiData);
        }
    }

    #endregion

    #region 后宫剿匪

    /// <summary>
    /// datas is forwarded unchanged on every call, even when the mediator already exists, so each
    /// open replaces what the previous one set; a call with no arguments passes an empty array.
    /// </summary>
    public void OpenHaremBossWinFace(params object[] datas)
    {
        if (haremBossWinFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(haremBossWinFaceMdt = new HaremBossWinFaceMdt());
        }
        // SetData comes after registration, so the instance exists even on the first call, and
        // before Open, so the data is in place before UIMgr shows the screen.
        haremBossWinFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(haremBossWinFaceMdt.uiData);
    }

    public void CloseHaremBossWinFace()
    {
        if (haremBossWinFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(haremBossWinFaceMdt.uiData);
        }
    }

    #endregion

    #region 星级任务

    public void OpenStarQuestFace()
    {
        if (starQuestMdt == null)
        {
            ALDAREX.UIMgr.Register(starQuestMdt = new StarQuestMdt());
        }

        // Opens with whatever state StarQuestMdt holds, since nothing is passed in here.
        ALDAREX.UIMgr.Open(starQuestMdt.uiData);
    }

    public void CloseStarQuestFace()
    {
        if (starQuestMdt != null)
        {
            ALDAREX.UIMgr.Close(starQuestMdt.uiData);
        }
    }

    #endregion

    #region 镖车胜利奖励界面

    public void OpenBiaocheArmsBookFace()
    {
        if (biaocheArmsBookFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(biaocheArmsBookFaceMdt = new BiaocheArmsBookFaceMdt());
        }

        // Like the other screens, this one is opened without any input from the caller.
        ALDAREX.UIMgr.Open(biaocheArmsBookFaceMdt.uiData);
    }

    public void CloseBiaocheArmsBookFace()
    {
        if (biaocheArmsBookFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(biaocheArmsBookFaceMdt.uiData);
        }
    }

    #endregion

    #region 实名认证界面

    /// <summary>
    /// 打开实名认证界面
    /// </summary>
    public void OpenCertificationFace(string userId)
    {
        if (certificationMdt == null)
        {
            ALDAREX.UIMgr.Register(certificationMdt = new CertificationMdt());
        }
        // userId is written on every open, before Open, so reopening for a different user
        // overwrites the earlier value; a null argument is stored as given.
        certificationMdt.userId = userId;
        ALDAREX.UIMgr.Open(certificationMdt.uiData);
    }

    /// <summary>
    /// 关闭实名认证界面
    /// </summary>
    public void CloseCertificationFace()
    {
        if (certificationMdt != null)
        {
            ALDAREX.UIMgr.Close(certificationMdt.uiData);
        }
    }

    #endregion
}
