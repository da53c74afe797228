/*
 * Shows the outcome of a cross boss plunder after the battle face closes. OnOpen stretches the
 * background to the screen width and fills names, damage, score and a boss-buff line from
 * crossBossData. It then restarts every entry tween. The back button closes the face. OnClose
 * re-enables the flags the battle face turned off and sends a request through MsgCrossBoss.
 */
using UnityEngine;

public class CrossBossBattleResultsFaceMdt : UI.MediatorBase<CrossBossBattleResultsFaceView>
{
    private CrossBossData data;
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.CrossBossBattleResultsFace); } }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_back_go).onClick = OnClickCloseBtn;
    }

    public override void OnOpen()
    {
        Vector3[] vs = NGUITools.GetSides(ZMG.GlobalGOMgr.uiCamera, 0, go.transform);
        // The background width is the full screen width taken from the camera's sides.
        view.mTransform.Find("TextureBG").GetComponent<UITexture>().width = (int)(Mathf.Abs(vs[0].x) + Mathf.Abs(vs[2].x));
        JSUtil.SetAnchor(view.mTransform.Find("Texture").GetComponent<UIWidget>(), 540, -540, -2, -2, go);
        data = ALDAREX.GameDataMgr.crossBossData;

        if (data != null && data.selfData != null)
        {
            view.selfName_txt.text = data.selfData.roleName;
            view.otherName_txt.text = data.plunderData.roleName;
            view.damage_txt.text = JSUtil.FormatUIString(200116,data.subOtehrHp);
        }
        if (data != null)
        {
            view.Win_go.SetActive(data.plunderResults);
            view.Fail_go.SetActive(!data.plunderResults) ;
            view.score_txt.gameObject.SetActive(data.plunderScore != 0);
            // The score is shown only when it is nonzero. A positive score uses format 200117 and
            // any other value uses 200148.
            view.score_txt.text = JSUtil.FormatUIString(data.plunderScore > 0 ? 200117 : 200148, data.plunderScore);
            view.haveBossDes_txt.gameObject.SetActive(data.isPunderBelongBuff);
            view.haveBossDes_txt.text = JSUtil.FormatUIString(200118, data.bossName);
        }

        view.selfName_TwPos.ResetToBeginning();
        view.otherName_TwPos.ResetToBeginning();
        view.damage_TwPos.ResetToBeginning();
        view.score_TwPos.ResetToBeginning();
        view.haveBossDes_TwPos.ResetToBeginning();
        view.selfName_TwPos.enabled = true;
        view.otherName_TwPos.enabled = true;
        view.damage_TwPos.enabled = true;
        view.score_TwPos.enabled = true;
        view.haveBossDes_TwPos.enabled = true;
    }

    public override void OnClose()
    {
        // These flags were cleared by the battle face when it opened.
        data.isCanOpenLiveFace = true;
        data.isCanPlayKillEff = true;
        MsgCrossBoss.Instance.ReqSelfIsDie();
    }

    public override void OnDestroy()
    {
    }

    public void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseCrossBattleResultsFace();
    }
}
