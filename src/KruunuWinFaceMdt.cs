/*
 * Drives the victory panel for Kruunu and chapter fights: two reward slots, a crit badge and up to
 * three star effects. SetData(params) supplies the check-finish flag, the hero list for the damage
 * record and isKruunu, which picks between the large-sprite and small-icon version of each slot.
 * OnOpen sends the request once and loads the captain's model, whose id OnInit stores. The
 * "FightWinData" handler unsubscribes itself and fills the slots from either KruunuWinData
 * (copper, honor, crit) or ResChapterFinishData (first two items), then schedules the star
 * reveals.
 */
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using UI;
using ZMG;

public class KruunuWinFaceMdt : MediatorBase<KruunuWinFaceView>
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.KruunuWinFace); }
    }

    float startime;
    bool isStart;

    private KruunuWinData kruunuWinData;
    private ResChapterFinishData chapterFinishData;
    /// <summary>
    /// OnInit replaces this with the captain's id; OnOpen loads the model under this id and OnClose
    /// hides it.
    /// </summary>
    private int _heroId = 1003;
    float mtime = 2.0F;
    private float copperSpeed;
    private float honorSpeed;

    private float m_copper;
    private float m_honor;
    /// <summary>
    /// Passed unchanged to the damage record face.
    /// </summary>
    List<HeroUnit> heroUnitList = new List<HeroUnit>();
    /// <summary>
    /// Stays true unless SetData supplies a third argument; true shows Exploit_sp and Gold_sp, and
    /// false shows their icon versions.
    /// </summary>
    bool isKruunu = true;
    /// <summary>
    /// 返回回调
    /// </summary>
    private System.Action openBack;

    private bool IsReqCheckFinish;

    public override void OnDestroy()
    {
        ZEventCenter.RemoveEventListener("FightWinData", SetData);
    }

    public override void OnClose()
    {
        view.Texture_hero_fbx.UnBind();
        // Hides the captain model by id after the texture is unbound.
        UIModelDisplayMgr.Instance.SetActive(UIModelDisplayType.UI, _heroId, false);
    }

    public override void OnOpen()
    {
        if (IsReqCheckFinish)
        {
            GameMgr.instance.ReqCheckFinish();
            IsReqCheckFinish = false;
        }
        view.Texture_hero_fbx.Bind(UIModelDisplayType.UI);

        // The callback sets the shader and the offset position and rotation; it starts no
        // animation.
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.UI, _heroId, ()=>
            {
                HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)_heroId);
                UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.UI, (int)heroUnit.id, true);
                UIModelDisplayMgr.Instance.SetTransform(heroUnit.OffsetPos, heroUnit.OffsetRot, UIModelDisplayType.UI, _heroId);
            },true);

        isStart = false;
        // Tapping the background calls OnClick_Stop.
        UIEventListener.Get(view.Textureditu_go).onClick = OnClick_Stop;
    }

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.Textureditu_go.GetComponent<UITexture>(), 440, -540, -2, 2, go);
        JSUtil.SetAnchor(view.mTransform.Find("background").GetComponent<UITexture>(), 540, -540, -2, 2, go);
        UIEventListener.Get(view.Button_hurt_go).onClick = OnHurtRecordClick;
        UIEventListener.Get(view.BackBtn_sp.gameObject).onClick = OnBackButtonClick;
        ZEventCenter.AddEventListener("FightWinData", SetData);

        _heroId = HeroMgr.instance.captain.id;
        // The crit badge and the star effects start hidden, and the win data reveals them.
        view.BaoJi_sp.gameObject.SetActive(false);
        view.pingfenuieff1_go.SetActive(false);
        view.pingfenuieff2_go.SetActive(false);
        view.pingfenuieff3_go.SetActive(false);
    }

    public void SetData(CEvent.ZEvent ze)
    {
        ZEventCenter.RemoveEventListener("FightWinData", SetData);
        // A null payload only removes the listener; a payload of any type other than the two below
        // only toggles the slot sprites.
        if (ze.arg != null)
        {
            view.Exploit_icon_sp.gameObject.SetActive(!isKruunu);
            view.Exploit_sp.gameObject.SetActive(isKruunu);
            view.Gold_icon_sp.gameObject.SetActive(!isKruunu);
            view.Gold_sp.gameObject.SetActive(isKruunu);
            if (ze.arg is KruunuWinData)
            {
                kruunuWinData = (KruunuWinData)ze.arg;
                view.gold_txt.text = kruunuWinData.addCopper.ToString();
                view.gold_icon_txt.text = kruunuWinData.addCopper.ToString();
                view.Gold_sp.spriteName = "icon_qianbi";
                view.Exploit_sp.spriteName = "icon_gongxun";
                view.Gold_icon_sp.spriteName = "icon_qianbi";
                view.Exploit_icon_sp.spriteName = "icon_gongxun";
                view.exploit_txt.text = kruunuWinData.addHonor.ToString() ;
                view.exploit_icon_txt.text = kruunuWinData.addHonor.ToString();
                // Crit values 1, 2 and 3 each pick their own badge sprite, and any other value
                // gets a fallback; the badge is shown for every Kruunu payload, while chapter data
                // leaves it as it was.
                if (kruunuWinData.crit == 1)
                {
                    view.BaoJi_sp.spriteName = "baoji";
                }
                else if (kruunuWinData.crit == 2)
                {
                    view.BaoJi_sp.spriteName = "dabaoji";
                }
                else if (kruunuWinData.crit == 3)
                {
                    view.BaoJi_sp.spriteName = "chaobaoji";
                }
                else
                {
                    view.BaoJi_sp.spriteName = "isnullbaoji";
                }
                view.BaoJi_sp.gameObject.SetActive(true);
                UpdateView(kruunuWinData.addStar);

            }
            else if(ze.arg is ResChapterFinishData)
            {
                chapterFinishData = (ResChapterFinishData)ze.arg;
                // Item 0 fills the exploit slot and item 1 the gold slot; with one item the gold
                // slot keeps its earlier sprites and texts, and with none only the stars update.
                if (chapterFinishData.itemList != null && chapterFinishData.itemList.Count > 0)
                {
                    JSCItemCfg jc = CfgMgr.Instance.GetItemCfg((int)chapterFinishData.itemList[0].id);
                    view.Exploit_sp.spriteName = jc.largeIcon;
                    view.Exploit_icon_sp.spriteName = jc.icon ;
                    // The quality frame comes from the item config level cast to PROP_QUATILY.
                    view.exploit_quatily_sp.spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily((PROP_QUATILY)jc.level);
                    view.exploit_txt.text = chapterFinishData.itemList[0].num.ToString();
                    view.exploit_icon_txt.text = chapterFinishData.itemList[0].num.ToString();
                    if (chapterFinishData.itemList.Count>1)
                    {
                        jc = CfgMgr.Instance.GetItemCfg((int)chapterFinishData.itemList[1].id);
                        view.Gold_sp.spriteName = jc.largeIcon;
                        view.Gold_icon_sp.spriteName = jc.icon;
                        view.gold_quatily_sp.spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily((PROP_QUATILY)jc.level);
                        view.gold_txt.text = chapterFinishData.itemList[1].num.ToString();
                        view.gold_icon_txt.text = chapterFinishData.itemList[1].num.ToString();
                    }
                }
                UpdateView(chapterFinishData.addStar);
            }
        }
    }

    void OnClick_Stop(GameObject obj)
    {
        // Only Kruunu payloads have totals to settle, so a tap after a chapter result does
        // nothing.
        if (kruunuWinData == null)
        {
            return;
        }
        isStart = false;

        // Writes the final copper and honor into the large labels and turns the background
        // collider off, so the tap takes effect once.
        view.gold_txt.text = kruunuWinData.addCopper.ToString();  
        view.exploit_txt.text = kruunuWinData.addHonor.ToString() ;
        view.Textureditu_go.GetComponent<BoxCollider>().enabled = false; 
    }

    void UpdateView(uint addStar)
    {        
        // Star n is revealed with a sound at 0.2*n seconds: addStar 2 gives reveals at 0.2s and
        // 0.4s, 0 gives none, and any value above 3 still shows three.
        float delaytime = 0.2f ;
        if (addStar > 0)
        {
            BehaviourUtil.DelayCall(delaytime, () => 
            {
                SoundMgr.PlaySound(245);

                view.pingfenuieff1_go.SetActive(true);
                view.NoStar1_sp.gameObject.SetActive(false); 
            }); 
            if (addStar > 1)
            {
                BehaviourUtil.DelayCall(delaytime + 0.2f, () =>
                {
                    SoundMgr.PlaySound(245);

                    view.pingfenuieff2_go.SetActive(true);
                    view.NoStar2_sp.gameObject.SetActive(false); 
                }); 
                if (addStar > 2)
                {
                    BehaviourUtil.DelayCall(delaytime + 0.4f, () =>
                    {
                        SoundMgr.PlaySound(245);

                        view.pingfenuieff3_go.SetActive(true);
                        view.NoStar3_sp.gameObject.SetActive(false); 
                    }); 
                }
            }
        }
    }

    public override void SetData(params object[] datas)
    {
        if (datas != null && datas.Length > 0)
        {
            IsReqCheckFinish = (bool)datas[0];
            // Expects at least three arguments in the order bool, List<HeroUnit>, bool.
            heroUnitList = (List<HeroUnit>)datas[1];
            isKruunu = (bool)datas[2];
        }
    }

    /// <summary>
    /// 退到检查点
    /// </summary>
    /// <param name="go"></param>
    private void OnBackButtonClick(GameObject go)
    {
        ALDAREX.GameDataMgr.levelData.ExitCheckPoint();
    }

    /// <summary>
    /// 伤害统计
    /// </summary>
    /// <param name="go"></param>
    void OnHurtRecordClick(GameObject go)
    {
        // Hands the hero list from SetData to the damage record.
        ALDAREX.FaceCenter.OpenHurtRecordFace(heroUnitList);
    }
}
