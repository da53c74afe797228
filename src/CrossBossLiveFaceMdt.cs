/*
 * Shows the cross-boss death panel with the killer, the points lost and a revive countdown,
 * refreshed every frame through ZUpdate. The panel is registered with AllUpdate in OnOpen and
 * removed in OnClose. The player can pay liveMoney gold for revive request 2. When the countdown
 * runs out, ZUpdate sends request 1 and closes the panel.
 */
using UnityEngine;
using UI;

public class CrossBossLiveFaceMdt : MediatorBase<CrossBossLiveFaceView>,IZUpdate
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.CrossBossLiveFace);
        }
    }

    private CrossBossData data;

    public override void OnInit()
    { 
        UIEventListener.Get(view.liveBtn_go).onClick = ToLife;
    }

    public override void OnOpen()
    {
        data = ALDAREX.GameDataMgr.crossBossData;
        view.goldAllNum_txt.text = data.liveMoney.ToString();
        // From here until OnClose, ZUpdate is called each frame through AllUpdate.
        AllUpdate.AddUpdate (this);
    }

    public override void OnClose()
    { 
        AllUpdate.RemoveUpdate(this);
    }

    public override void OnDestroy()
    {      
    }

    public void ToLife(GameObject go)
    {
        if(!isMoneyEnougth(data.liveMoney))
        {
            return;
        }
        // The paid revive sends 2; the countdown path in ZUpdate sends 1.
        MsgCrossBoss.Instance.ReqFuHuo(2);
    }

    /// <summary>
    /// 钻石是否足够
    /// </summary>
    /// <param name="needGold">消耗</param>
    /// <returns></returns>
    public bool isMoneyEnougth(int needGold)
    {
        // On a shortage, offers a dialog whose action opens the VIP face, and returns false so no
        // paid revive is sent.
        if (ALDAREX.GameDataMgr.playerData.Gold < needGold)
        {
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(20008), DialogType.None, new System.Action[] { delegate 
                {
                    ALDAREX.FaceCenter.OpenVipFace(1);
                } }, new string[] { JSUtil.FormatUIString(1007), JSUtil.FormatUIString(1006) });
            return false;
        }
        return true;
    }
        
    public void ZUpdate()
    {
        // The text is rebuilt every frame while time remains; a value of 0 or below triggers the
        // free revive request and closes the panel.
        if(data.LeftToLiveTime > 0)
        {
            view.connetDes_txt.text = JSUtil.FormatUIString(200151, data.killerName, data.dieIntegral, data.LeftToLiveTime);
        }else
        {
            MsgCrossBoss.Instance.ReqFuHuo(1);
            ALDAREX.FaceCenter.CloseCrossLiveFace();
        }
    }
}
