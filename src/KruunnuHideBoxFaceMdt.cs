/*
 * Runs the box-opening panel. OnOpen resets the opening counter to 1, binds the leave and open
 * buttons, and calls UpdateView, which reads the cost row for that counter and shows or hides the
 * open button to match. A paid opening plays a box animation by toggling three objects. After 1.8
 * s it caches the hero list and sends request 12011, and after 2.8 s it restores the closed box.
 * isLock blocks leaving while the animation runs, and every close sends request 12001.
 */
using UnityEngine;
using UI;
using ZMG;

/// <summary>
/// 破损的王冠 开箱界面   KruunnuHideBoxFaceMdt.cs
/// </summary>
public class KruunnuHideBoxFaceMdt : MediatorBase<KruunuHideBoxFaceView>
{

    /// <summary>
    /// Cost row for the current count, refreshed by UpdateView; OnBtn_Open compares the player's
    /// gold against its tower_box.
    /// </summary>
    private JSCTowerCostCfg costCfg;

    /// <summary>
    /// Number of the next opening, used as the key into the cost config; reset to 1 on each OnOpen.
    /// </summary>
    private int count = 1;

    /// <summary>
    /// True from the start of the animation until the 2.8 s callback; OnBtn_Close ignores clicks
    /// while it is set.
    /// </summary>
    bool isLock = false;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.KruunnuHideBox); }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void OnClose()
    {
        MsgKruunu.Instance.Req12001();
    }

    public override void OnInit()
    {
        view.Box_go.SetActive(false);
        view.openbox_go.SetActive(false);
        view.closebox_go.SetActive(true);
    }

    public override void OnOpen()
    {
        count = 1;
        UIEventListener.Get(view.LeaveBtn_go.gameObject).onClick = OnBtn_Close;
        UIEventListener.Get(view.OpenBtn_go.gameObject).onClick = OnBtn_Open;
        UpdateView();
    }


    private void UpdateView()
    {
        // Example: on the first open count is 1, so row 1 is read; when a row's tower_box is 0,
        // the open button and cost label are hidden and the leave button moves to centre.
        costCfg = CfgMgr.Instance.GetTowerCostCfg(count);
        view.cost_txt.text = costCfg.tower_box.ToString();
        if (costCfg.tower_box > 0)
        {
            view.LeaveBtn_go.transform.localPosition = new Vector3(-204,-667,0);
            view.OpenBtn_go.gameObject.SetActive(true);
            view.CostLable_go.gameObject.SetActive(true);
        }
        else
        {
            view.OpenBtn_go.gameObject.SetActive(false);
            view.CostLable_go.gameObject.SetActive(false);
            view.LeaveBtn_go.transform.localPosition = new Vector3(0, -667, 0);
        }
    }

    public void OnBtn_Open(GameObject obj)
    {
        if (CfgMgr.Instance.GetTowerCostCfg(count).tower_box > 0)
        {
            // costCfg was loaded for the same count by UpdateView, so this compares gold with the
            // cost just checked above.
            if (costCfg.tower_box <= ALDAREX.GameDataMgr.playerData.Gold)
            {
                view.Box_go.SetActive(true);
                view.openbox_go.SetActive(false);
                view.closebox_go.SetActive(false);
                isLock = true;

                // The hero list is cached before request 12011 goes out, so the state from before
                // the opening is kept.
                BehaviourUtil.DelayCall(1.8f, () =>
                {
                    ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
                    MsgKruunu.Instance.Req12011();
                });

                // The 2.8 s reset runs after the 1.8 s request; only then is leaving allowed
                // again.
                BehaviourUtil.DelayCall(2.8f, () =>
                {
                    view.Box_go.SetActive(false);
                    view.openbox_go.SetActive(false);
                    view.closebox_go.SetActive(true);
                    isLock = false;
                });
                // The counter advances at once, without waiting for the server, so the label
                // already shows the next opening's cost.
                count++;
                UpdateView();
            }
            else
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.CUSTOM_TEXT, 0, JSUtil.FormatUIString(50037));
            }
        }
        else
        {
            //最大次数了
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.CUSTOM_TEXT, 0, JSUtil.FormatUIString(50036));
        }
    }

    public void OnBtn_Close(GameObject obj)
    {
        if (isLock)
        {
            return;
        }
        ALDAREX.FaceCenter.CloseKruunnuHideBoxFaceMdt();
    }

    public override int needPanelNum
    {
        get
        {
            return 10;
        }
    }
}
