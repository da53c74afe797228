/*
 * Confirmation dialog for gold-based cultivation of the hero set in heroData. On open it shows
 * goldtimes and goldtimes × 50, with the checkbox unchecked. The checkbox writes the inverse of
 * its state to heroData.isgoldpeiyang. Confirm sends goldheroID and goldtimes from heroData, and
 * both the confirm and the close paths close the face.
 */
using UI;
using UnityEngine;
using Ixlarel.Asset;
using ZMG;

public class HeroGoldPeiyangFaceMdt : MediatorBase<HeroGoldPeiyangUIPanel>
{
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.HeroGoldPeiyangFace); } }
    public override int needPanelNum { get { return 2; } }
    bool isgouinit = false;

    public override void OnDestroy()
    {

    }

    public override void OnInit()
    {
        RegisteredClickEvent();
    }

    public override void OnClose()
    {
  
    }

    public override void OnOpen()
    {
        // Only the checkbox sprite resets on open; heroData.isgoldpeiyang keeps whatever value it
        // last had.
        isgouinit = false;
        view.Sprite_check_sp.gameObject.SetActive(isgouinit);
        view.Label_py_yuanbao_surplus_txt.text = ALDAREX.GameDataMgr.heroData.goldtimes.ToString();
        // Multiplied as uint, so 3 times shows 150.
        view.Label_py_ewai_surplus_txt.text = (ALDAREX.GameDataMgr.heroData.goldtimes * 50u).ToString();
    }

    void RegisteredClickEvent()
    {
        UIEventListener.Get(view.Button_close_go).onClick = OnCloseFace;
        UIEventListener.Get(view.Button_strengthen_sp.gameObject).onClick = OnCloseFace;
        UIEventListener.Get(view.Button_teamSelect_sp.gameObject).onClick = OnBeginPeiYang;
        UIEventListener.Get(view.Sprite_gouxuan_go).onClick = OnGouXuan;
    }


    private void OnCloseFace(GameObject go)
    {
        // Closing without confirming sets the flag to true whatever the checkbox shows.
        ALDAREX.GameDataMgr.heroData.isgoldpeiyang = true;
        ALDAREX.FaceCenter.CloseHeroGoldPeiyangFace();
    }

    private void OnBeginPeiYang(GameObject go) {
        uint tempid=ALDAREX.GameDataMgr.heroData.goldheroID;
        uint tempnum=ALDAREX.GameDataMgr.heroData.goldtimes;
        // Both values are read from heroData at click time, not from the labels.
        MsgHero.Instance.ReqHeroPeiyangYuanbao(tempid, tempnum);
        ALDAREX.FaceCenter.CloseHeroGoldPeiyangFace();
    }

    private void OnGouXuan(GameObject go) {
        // Checked writes false and unchecked writes true; the log prints the value being written.
        isgouinit = !isgouinit;
        view.Sprite_check_sp.gameObject.SetActive(isgouinit);
        EDebug.Log("打印当前的bool值" + (!isgouinit).ToString());
        ALDAREX.GameDataMgr.heroData.isgoldpeiyang = !isgouinit;
    }
    
}
