/*
 * Mediator for a panel of three entry tiles, each with a rotation tween, plus left and right
 * buttons. OnInit wires the clicks. Each OnOpen replays every tile's tween from its start angle
 * and refreshes the two hint markers from game data. Two of the tiles open their panels only after
 * a function-open check passes.
 */
using UnityEngine;
using UI;

public class ShiLiHuoDongFaceMdt : MediatorBase<ShiLiHuoDongFaceView>
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ShiLiHuoDongFace);
        }
    }
    public override int needPanelNum
    {
        get
        {
            return 1;
        }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.woYaoGuanYu_go.gameObject).onClick = woYaoGuanYu;
        UIEventListener.Get(view.shiLiHongBao_go.gameObject).onClick = shiLiHongBao;
        UIEventListener.Get(view.qiTaNeiRong_go.gameObject).onClick = qiTaNeiRong;

        UIEventListener.Get(view.Btn_zuo_sp.gameObject).onClick = zuoClick;
        UIEventListener.Get(view.Btn_you_sp.gameObject).onClick = youClick;
    }

    public override void OnDestroy()
    {

    }

    public override void OnClose()
    {

    }

    public override void OnOpen()
    {
        UIDongHua();
    }
    void UIDongHua()
    {

        // Setting the rotation to the tween's from angle, then resetting and enabling it, makes
        // every open replay the swing from its start pose instead of resuming where it stopped.
        var rota = view.woYaoGuanYu_go.GetComponent<TweenRotation>();
        view.woYaoGuanYu_go.transform.localRotation = Quaternion.Euler(rota.from);
        rota.ResetToBeginning();
        rota.enabled = true;

        var rota1 = view.shiLiHongBao_go.GetComponent<TweenRotation>();
        view.shiLiHongBao_go.transform.localRotation = Quaternion.Euler(rota1.from);
        rota1.ResetToBeginning();
        rota1.enabled = true;

        var rota2 = view.qiTaNeiRong_go.GetComponent<TweenRotation>();
        view.qiTaNeiRong_go.transform.localRotation = Quaternion.Euler(rota2.from);
        rota2.ResetToBeginning();
        rota2.enabled = true;

        // The hint markers are shown or hidden from current data on each open, not only once at
        // init.
        view.shiLiHongBaoNp_go.SetActive(ALDAREX.GameDataMgr.shiLiHongBaoData.GetRedBagHint());
        view.woYaoGuanYuNp_go.SetActive(ALDAREX.GameDataMgr.shiLiData.GetRoleRollHint());

    }

    private void woYaoGuanYu(GameObject go)
    {
        // The target panel opens only when IsOpenWoYaoGuanYu(true) returns true; otherwise nothing
        // else happens here.
        if (ALDAREX.GameDataMgr.functionData.IsOpenWoYaoGuanYu(true))
        {
            ALDAREX.FaceCenter.OpenYaoshaiziFace();
        }
    }
    private void shiLiHongBao(GameObject go)
    {
        // Same gate as the tile above, using the red-bag function check.
        if (ALDAREX.GameDataMgr.functionData.IsOpenShiLiHongBao(true))
        {
            ALDAREX.FaceCenter.OpenShiLiHongBao();
        }
    }
    private void qiTaNeiRong(GameObject go)
    {

    }

    private void zuoClick(GameObject go)
    {

    }
    private void youClick(GameObject go)
    {

    }
}
