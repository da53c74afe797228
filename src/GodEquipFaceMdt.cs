/*
 * Drives the god-equipment panel, whose tabs are info, strengthening, awakening, refining, star-up
 * and gem inlay, for the unit picked by godEquipData.curGodEquipID. OnInit runs once: it wires
 * every click handler, builds the tab buttons and item wrappers, and starts two async prefab loads
 * for the gem cells. OnOpen caches the unit, works out the three gates (isHaveHero, isAwaken,
 * isStarUp), draws the info tab and subscribes to server events. Clicks send MsgGodEquip requests,
 * and the replies arrive as ZEvents that call UpdatePanel, which redraws whichever tab
 * godEquipFaceToggle names and then the red hints. The _isLockScreen, isUpStarEnd and isButtonCD
 * flags block input during animations and after gem actions; ZUpdate clears the gem cooldown once
 * its time has run.
 */
using System;
using System.Collections.Generic;
using CEvent;
using Ixlarel.Asset;
using UI;
using UnityEngine;
using ZMG;

/// <summary>
/// Implements IZUpdate so that ZUpdate runs each frame between the AllUpdate.AddUpdate call in
/// OnOpen and the RemoveUpdate call in OnClose; only the gem-button cooldown uses it.
/// </summary>
public class GodEquipFaceMdt : MediatorBase<GodEquipFaceView>, IZUpdate
{
    /// <summary>
    /// Starts true. OnClickUpStarBtn sets it false, and it stays false until the delayed callback
    /// in LoadShengxingWindow or OnClose sets it back. While false, further star-up clicks are
    /// ignored.
    /// </summary>
    private bool isUpStarEnd = true;
    /// <summary>
    /// Seconds ZUpdate lets pass after SetButtonDisabled before SetButtonCanAbled re-enables the
    /// gem controls.
    /// </summary>
    private float buttonCD = 1.2f;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.GodEquipFace); }
    }

    public override int needPanelNum
    {
        get { return 5; }
    }

    /// <summary>
    /// Four wrappers built in InitObject and indexed in step with godEquipData.strengthNeedProp, so
    /// that array must not have more than four entries. isCanStreng reads each wrapper's propUnit
    /// to add up the exp the player owns.
    /// </summary>
    private List<GodEquipStrengItem> strengPropList = new List<GodEquipStrengItem>();
    /// <summary>
    /// Two wrappers; isCanAwakenClick reads index 0 and index 1 directly, so the awaken cost always
    /// has two props.
    /// </summary>
    private List<GodEquipStrengItem> awakenPropList = new List<GodEquipStrengItem>();
    /// <summary>
    /// Twelve rows, one per child of RefineAtt_pn. They are addressed by refineAttList[i].index,
    /// not by sorted position, so a row keeps its attribute when the list is re-sorted.
    /// </summary>
    private List<GodEquipRefineItem> refineItemList = new List<GodEquipRefineItem>();
    /// <summary>
    /// Three slots that show the star-up materials, matched to upStarProp[0..2].
    /// </summary>
    private List<InstanceIconItem> upStarPropList = new List<InstanceIconItem>();
    /// <summary>
    /// Filled asynchronously by InitGodGemsItem, one entry per gem tab, so it may still be empty
    /// the first time the info tab draws.
    /// </summary>
    private List<GodGemInfoItem> godGemInfoItemList = new List<GodGemInfoItem>();
    /// <summary>
    /// Maps each tab button's GameObject to its wrapper, so the shared click handler can find which
    /// tab was pressed.
    /// </summary>
    private Dictionary<GameObject, MToggleItem> togItemDic = new Dictionary<GameObject, MToggleItem>();
    /// <summary>
    /// Red-point child of each tab button, keyed by tab, set in UpdateRedHint.
    /// </summary>
    private Dictionary<GodEquipFaceToggle, GameObject> redPointDic = new Dictionary<GodEquipFaceToggle, GameObject>();
    /// <summary>
    /// Tab button GameObject keyed by tab; used to hide the buttons and tint them black.
    /// </summary>
    private Dictionary<GodEquipFaceToggle, GameObject> itemTogDic = new Dictionary<GodEquipFaceToggle, GameObject>();
    /// <summary>
    /// Maps each pooled gem cell to its wrapper, so RefreshGemstone can re-init whichever cell the
    /// wrap content recycles.
    /// </summary>
    private Dictionary<GameObject, GodGemsItem> godGemsItemDic = new Dictionary<GameObject, GodGemsItem>();

    /// <summary>
    /// True only when the bound hero's state is neither DEAD nor REVIVE; the strengthen and awaken
    /// tabs and their red hints need it.
    /// </summary>
    public bool isHaveHero;
    /// <summary>
    /// True once awakenLv is above zero; the refine tab and its red point need it.
    /// </summary>
    public bool isAwaken;
    /// <summary>
    /// True once starLv reaches the opening star level of gem tab 1; the gem tab needs it.
    /// </summary>
    public bool isStarUp;
    /// <summary>
    /// Holds the handle of the most recent DelayCall that stored one; OnClose stops the call with
    /// this handle.
    /// </summary>
    private uint delayID;
    /// <summary>
    /// Selected refine grade, 0 to 2. It indexes curRefineProp and refineNeedPropNum and is sent to
    /// the server as refineType + 1.
    /// </summary>
    private int refineType;
    /// <summary>
    /// Seconds counted in ZUpdate since the gem cooldown began; SetButtonCanAbled sets it back to
    /// zero.
    /// </summary>
    private float CDtime;
    /// <summary>
    /// Set by SetButtonDisabled; both one-click gem handlers do nothing while it is true.
    /// </summary>
    private bool isButtonCD;
    /// <summary>
    /// Shared input lock. Tab clicks, awaken and star-up all check it, and awaken, the star-up
    /// animation and the gem cooldown all set it.
    /// </summary>
    private bool _isLockScreen;
    /// <summary>
    /// Instance of the awakening model effect. While it is non-null OnOpen skips loading, so
    /// OnClose and OnDestroy destroy it and set it to null to allow a fresh load.
    /// </summary>
    private GameObject GodEffect;
    /// <summary>
    /// Prop units in step with godEquipData.refineNeedProp: one per refine grade, with the owned
    /// count in num.
    /// </summary>
    private PropUnit[] curRefineProp;
    private GodEquipUnit godEquipUnit;
    private GodEquipData godEquipData;
    /// <summary>
    /// Tab currently shown. SetToggleActive writes it; UpdatePanel and UpdateTogSeleteState read
    /// it.
    /// </summary>
    private GodEquipFaceToggle godEquipFaceToggle;

    public override void OnInit()
    {
        // Cached once here; every later method reads this same data object until OnDestroy sets
        // the field to null.
        godEquipData = ALDAREX.GameDataMgr.godEquipData;

        UIEventListener.Get(view.Close_btn.gameObject).onClick = CloseClick;
        UIEventListener.Get(view.StrengthOne_btn.gameObject).onClick = StrengOneClick;
        UIEventListener.Get(view.Strengthfive_btn.gameObject).onClick = StrengfiveClick;
        UIEventListener.Get(view.Awaken_btn.gameObject).onClick = AwakenClick;
        UIEventListener.Get(view.RefineOne_btn.gameObject).onClick = RefineOneClick;
        UIEventListener.Get(view.RefineTen_btn.gameObject).onClick = RefineTenClick;
        UIEventListener.Get(view.RefineHundred_btn.gameObject).onClick = RefineHundredClick;
        UIEventListener.Get(view.RefineNormal_btn.gameObject).onClick = RefineNormalClick;
        UIEventListener.Get(view.RefineHigh_btn.gameObject).onClick = RefineHighClick;
        UIEventListener.Get(view.RefineSuper_btn.gameObject).onClick = RefineSuperClick;
        UIEventListener.Get(view.Button_Advanced_go.gameObject).onClick = OpenGodEquipAdvancedFace;
        UIEventListener.Get(view.ComposeGems_btn.gameObject).onClick = OpenGodGemsSynthesisFace;
        UIEventListener.Get(view.Gemstone_go).onClick = OnPreviewClick;
        UIEventListener.Get(view.MasterBG_sp.gameObject).onClick = OnClickGemMasterInfo;
        UIEventListener.Get(view.AttributeAdd_go.gameObject).onClick = OnClickGemstoneInfoFaceCompose;
        UIEventListener.Get(view.Button_UpStar_go.gameObject).onClick = OnClickUpStarBtn;
        UIEventListener.Get(view.OnekeyGems_btn.gameObject).onClick = OnClickOneTeyEquip;
        UIEventListener.Get(view.OneClickUninstall_btn.gameObject).onClick = OnClickOneTeyUninstall;
        UIEventListener.Get(view.Sprite_Introduction_go.gameObject).onClick = OnClickStarIntroduction;

        // Every gem tab button shares one handler, which finds the tab number by comparing the
        // clicked object against this array.
        for (var index = 0; index < view.gemTabButton.Length; index++)
        {
            UIEventListener.Get(view.gemTabButton[index].gameObject).onClick = OnClickTabSwitch;
        }

        // The star-up material cells share one handler, which matches the clicked object against
        // this array to pick the prop.
        for (var i = 0; i < view.GridStarPropArray.Length; i++)
        {
            UIEventListener.Get(view.GridStarPropArray[i].gameObject).onClick = OnClickGoToProp;
        }
        // Sized from the config array so each refine grade has one slot. ToggleRefine fetches the
        // units again later to pick up current counts.
        curRefineProp = new PropUnit[godEquipData.refineNeedProp.Length];
        for (var i = 0; i < curRefineProp.Length; i++)
        {
            curRefineProp[i] = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)godEquipData.refineNeedProp[i]);
        }

        // Prepares gem type data in godEquipData before any gem tab or gem item uses it.
        godEquipData.InitGemType();

        // These must run before OnOpen: it indexes itemTogDic, redPointDic, strengPropList and
        // awakenPropList, which these calls fill. Running them a second time would throw, because
        // Dictionary.Add rejects duplicate keys.
        InitToggle();
        InitObject();
        InitGodGemsItem();
    }

    public override void OnOpen()
    {
        // All later reads go through this cached unit, so switching equipment needs curGodEquipID
        // set before the panel opens.
        godEquipUnit = godEquipData.GetGodEquipUnit(godEquipData.curGodEquipID);

        isAwaken = godEquipUnit.awakenLv > 0;
        // Gem tab 1 opens at a configured star level. For example, if that level is 3, isStarUp is
        // false at two stars and true at three.
        isStarUp = godEquipUnit.starLv >= godEquipData.GetTabOpenStarLevel(1);

        // Nested panels are drawn one step above this panel, and the model effect panel two steps
        // above, so the effect renders over them.
        view.Panel_Info_pn.depth = view.depth + 1;
        view.RefineAtt_pn.depth = view.depth + 1;
        view.AwakenAttInfo_pn.depth = view.depth + 1;
        view.GodEquipEffect_pn.depth = view.depth + 2;
        view.GemsBack_pn.depth = view.depth + 1;
        view.Panel_UpStarProp_pn.depth = view.depth + 1;

        // Each opening starts on gem tab 1, to match the ResetTabToPos(1) call further down.
        godEquipData.nowGemsTab = 1;

        AllUpdate.AddUpdate(this);

        // One-shot flag: it is cleared here and the exchange effect turns on 0.3 seconds later.
        // The delay handle is stored so OnClose can stop it.
        if (godEquipData.isExchane)
        {
            godEquipData.isExchane = false;
            delayID = BehaviourUtil.DelayCall(0.3f, () =>
            {
                view.effectExchange_go.SetActive(true);
            });
        }
        //加载法宝模型
        if (!string.IsNullOrEmpty(godEquipUnit.awakenCurCfg.mode_effect))
        {
            // The effect is loaded only when the awakening config names a model effect and none is
            // loaded yet; the static icon is hidden meanwhile. The callback returns early if the
            // panel closed before the asset arrived.
            if (GodEffect == null)
            {
                view.GodEquipIcon_sp.gameObject.SetActive(false);
                AssetMgr.LoadAssetAsync(EString.EFormat("Effect/Others/{0}.prefab", godEquipUnit.awakenCurCfg.mode_effect), ao =>
                {
                    if (isOpen == false)
                        return;
                    GameObject prefab = (GameObject) ao.GetAsset();
                    // The prefab is parented under the effect anchor, and the anchor's UIEffect is
                    // re-initialised so it picks up the new child.
                    GodEffect = NGUITools.AddChild(view.GodEquipEffect_go, prefab);
                    view.GodEquipEffect_go.GetComponent<UIEffect>().Init();
                });
            }
        }
        else
        {
            view.GodEquipIcon_sp.gameObject.SetActive(true);
        }

        isHaveHero = godEquipUnit.heroUnit.state != HERO_STATE.DEAD &&
                     godEquipUnit.heroUnit.state != HERO_STATE.REVIVE;
        if (isHaveHero)
        {
            // The reply fires EV_GODEQUIP_REFINEINFO, which redraws the current tab through
            // UpdatePanel.
            MsgGodEquip.Instance.ReqRefineInfo(godEquipUnit.heroID);
            for (var i = 0; i < godEquipData.strengthNeedProp.Length; i++)
            {
                // A count of -1 is passed for the strengthen props, while the awaken props get
                // their required counts from awakenPropnum.
                strengPropList[i].Init(godEquipData.strengthNeedProp[i], -1);
            }

            for (var i = 0; i < godEquipUnit.awakenProp.Length; i++)
            {
                awakenPropList[i].Init(godEquipUnit.awakenProp[i], (int)godEquipUnit.awakenPropnum[i]);
            }
        }

        for (var i = 0; i < view.gemTabButton.Length; i++)
        {
            // Only the first maxTabNum gem tab buttons are shown; the rest are hidden.
            view.gemTabButton[i].gameObject.SetActive(i < godEquipData.maxTabNum);
        }

        godEquipData.ResetTabToPos(1);
        // SetToggleActive runs before the Update calls below, because UpdateTogSeleteState
        // highlights the tab stored in godEquipFaceToggle.
        SetToggleActive(GodEquipFaceToggle.Info);
        ToggleInfo();
        UpdateRedHint();
        UpdateTogOpen();
        UpdateTogColor();
        UpdateTogSeleteState();


        // Each listener added here is removed in OnClose. Most of them route to UpdatePanel, so
        // any change to props, refining or gems redraws only the visible tab.
        ZEventCenter.AddEventListener("USING_PROP", UpdatePanel);
        ZEventCenter.AddEventListener("EV_GODEQUIP_STRENG", StrengthBack);
        ZEventCenter.AddEventListener("EV_GODEQUIP_AWAKEN", AwakenBack);
        ZEventCenter.AddEventListener("EV_GODEQUIP_REFINEINFO", UpdatePanel);
        ZEventCenter.AddEventListener("EV_GODEQUIP_REFINE", UpdatePanel);
        ZEventCenter.AddEventListener("EV_GODEQUIP_REFINESURE", RefineSureBack);
        ZEventCenter.AddEventListener("GOD_GEM_EQUIP", UpdatePanel);
        ZEventCenter.AddEventListener("GOD_GEM_UNINSTALL", UpdatePanel);
        ZEventCenter.AddEventListener("GOD_ADVANCE_UPDATEREDPOINT", UpdatePanel);
        ZEventCenter.AddEventListener("LOGIN_SERVER", OnLoginServer);
        ZEventCenter.AddEventListener("GOD_GEM_BUTTONUPDATE", SetButtonDisabledInZevent);
        ZEventCenter.AddEventListener("GOD_CLOSEUPSTAR", CloseMainGod);
    }


    private void InitObject()
    {
        // Each wrapper binds to a fixed view object, and list order is the order of the config
        // arrays: four strengthen props, then two awaken props.
        GodEquipStrengItem strengItem1 = new GodEquipStrengItem();
        strengItem1.OnAwake(view.StrengthProp01_go.gameObject);
        strengPropList.Add(strengItem1);
        GodEquipStrengItem strengItem2 = new GodEquipStrengItem();
        strengItem2.OnAwake(view.StrengthProp02_go.gameObject);
        strengPropList.Add(strengItem2);
        GodEquipStrengItem strengItem3 = new GodEquipStrengItem();
        strengItem3.OnAwake(view.StrengthProp03_go.gameObject);
        strengPropList.Add(strengItem3);
        GodEquipStrengItem strengItem4 = new GodEquipStrengItem();
        strengItem4.OnAwake(view.StrengthProp04_go.gameObject);
        strengPropList.Add(strengItem4);

        GodEquipStrengItem awakenItem1 = new GodEquipStrengItem();
        awakenItem1.OnAwake(view.AwakenProp01_go.gameObject);
        awakenPropList.Add(awakenItem1);
        GodEquipStrengItem awakenItem2 = new GodEquipStrengItem();
        awakenItem2.OnAwake(view.AwakenProp02_go.gameObject);
        awakenPropList.Add(awakenItem2);

        // Assumes RefineAtt_pn has at least twelve children. Child i becomes row i, which is the
        // value refineAttList entries carry in index.
        for (int i = 0; i < 12; i++)
        {
            GodEquipRefineItem refineItem = new GodEquipRefineItem();
            refineItem.OnAwake(view.RefineAtt_pn.transform.GetChild(i).gameObject);
            refineItemList.Add(refineItem);
        }

        
        // Three material slots using the goods icon type, in the same order as upStarProp.
        InstanceIconItem upStarPropItem = new InstanceIconItem(view.UpStarProp01_go, IconType.Icon_goods);
        upStarPropList.Add(upStarPropItem);
        InstanceIconItem upStarPropItem1 = new InstanceIconItem(view.UpStarProp02_go, IconType.Icon_goods);
        upStarPropList.Add(upStarPropItem1);
        InstanceIconItem upStarPropItem2 = new InstanceIconItem(view.UpStarProp03_go, IconType.Icon_goods);
        upStarPropList.Add(upStarPropItem2);
    }

    private void UpdatePublicPanel()
    {
        // Shared header: the name colored by quality and the equipment icon, resized to its
        // sprite's native size.
        JSUtil.SetNameStr(view.publicName_txt, godEquipUnit.fullName, godEquipUnit.quatily);
        view.GodEquipIcon_sp.spriteName = godEquipUnit.GetIconName();
        view.GodEquipIcon_sp.MakePixelPerfect();
    }

    //属性进阶界面
    private void UpdateInfoPanel()
    {
        // Fills the read-only summary: the strengthen and awaken stats, the refine attributes in
        // two columns, and, at quality 7 or above, the star-up, advance and gem sections.
        UpdatePublicPanel();
        view.Info_Introduction_txt.text = godEquipUnit.infoDes;
        view.InfoStrengthen_Level_txt.text = JSUtil.FormatUIString(417, godEquipUnit.strengthLv);
        view.InfoStrengthen_Atk_txt.text = EString.EFormat("{0}", godEquipUnit.strengthCurAtt[0]);
        view.InfoStrengthen_Hp_txt.text = EString.EFormat("{0}", godEquipUnit.strengthCurAtt[1]);
        view.InfoStrengthen_Phy_txt.text = EString.EFormat("{0}", godEquipUnit.strengthCurAtt[2]);
        view.InfoStrengthen_Mag_txt.text = EString.EFormat("{0}", godEquipUnit.strengthCurAtt[3]);


        view.Info_Awaken_txt.text = godEquipUnit.GetAwakenDesInColor();
        view.InfoAwaken_Atk_txt.text = EString.EFormat("{0}", godEquipUnit.awakenCurAtt[0]);
        view.InfoAwaken_Hp_txt.text = EString.EFormat("{0}", godEquipUnit.awakenCurAtt[1]);
        view.InfoAwaken_Phy_txt.text = EString.EFormat("{0}", godEquipUnit.awakenCurAtt[2]);
        view.InfoAwaken_Mag_txt.text = EString.EFormat("{0}", godEquipUnit.awakenCurAtt[3]);
        view.InfoAwaken_Level_txt.text = JSUtil.FormatUIString(40720, godEquipUnit.awakenLv);

        // Both columns are cleared first because the loop below appends with +=. Otherwise each
        // redraw would add onto the previous text.
        view.InfoRefineAttLeft_txt.text = "";
        view.InfoRefineAttRight_txt.text = "";
        string[] attStr = godEquipData.GetRefineAttStr();
        // Entries 0 to Length-3 are laid out alternately, even indices in the left column and odd
        // in the right. With 12 strings, the left gets 0,2,4,6,8 and the right 1,3,5,7,9. The
        // lines below read indices 10 and 11 directly, so 12 strings and 12 refine entries are
        // expected.
        for (int i = 0; i < attStr.Length - 2; i++)
        {
            if (i % 2 == 0)
            {
                view.InfoRefineAttLeft_txt.text += EString.EFormat("[BAA278FF]{0}[-]  [00ff00]{1}[-]\n", attStr[i],
                    godEquipUnit.refineAttList[i].refineAttValue);
            }
            else
            {
                view.InfoRefineAttRight_txt.text += EString.EFormat("[BAA278FF]{0}[-]  [00ff00]{1}[-]\n", attStr[i],
                    godEquipUnit.refineAttList[i].refineAttValue);
            }
        }

        // The last two attributes are shown as percentages, their stored value times 0.01; a value
        // of 250 shows as 2.5%.
        view.InfoRefineAttLeft_txt.text += EString.EFormat("[BAA278FF]{0}[-]  [00ff00]{1}[-]%", attStr[10],
            godEquipUnit.refineAttList[10].refineAttValue * 0.01f);
        view.InfoRefineAttRight_txt.text += EString.EFormat("[BAA278FF]{0}[-]  [00ff00]{1}[-]%", attStr[11],
            godEquipUnit.refineAttList[11].refineAttValue * 0.01f);

        // Sums every refine attribute to fill the overall progress bar. For example, a sum of 300
        // against refineAttAllMax 1200 gives a fill of 0.25.
        int nowRefineAttValue = 0;
        for (int i = 0; i < godEquipUnit.refineAttList.Count; i++)
        {
            nowRefineAttValue += godEquipUnit.refineAttList[i].refineAttValue;
        }

        view.InfoRefineBG_sp.fillAmount = nowRefineAttValue / (float)godEquipUnit.refineAttAllMax;

        // Same quality threshold that UpdateTogOpen uses to show the star-up and gem tab buttons.
        if (godEquipUnit.quatily >= 7)
        {
            view.InfoUpStar_go.SetActive(true);
            view.InfoGem_go.SetActive(true);

            view.UpStarAttLook_txt.text = EString.EFormat("{0}%\n", godEquipUnit.upStarCurAtt[0]) +
                                          EString.EFormat("{0}%", godEquipUnit.upStarCurAtt[1]);
            view.UpStarHPLook_txt.text = EString.EFormat("{0}%\n", godEquipUnit.upStarCurAtt[2]) +
                                         EString.EFormat("{0}%", godEquipUnit.upStarCurAtt[3]);

            view.AdvanceAttLook_txt.text = EString.EFormat("{0}\n", godEquipUnit.advancedAtt[0]) +
                                           EString.EFormat("{0}", godEquipUnit.advancedAtt[1]);
            view.AdvanceHPLook_txt.text = EString.EFormat("{0}\n", godEquipUnit.advancedAtt[2]) +
                                          EString.EFormat("{0}", godEquipUnit.advancedAtt[3]);

            for (int i = 0; i < view.GridStarArrayInfo.Length; i++)
            {
                // Lights the first starLv stars; starLv 3 lights indices 0, 1 and 2.
                view.GridStarArrayInfo[i].SetActive(i < godEquipUnit.starLv);
            }

            view.Info_UpStar_txt.text = godEquipUnit.GetUpStarDes();

            // The gem block is placed under the star-up description, whose height depends on its
            // text. The y offset adds the positions of three nested objects, subtracts the label
            // height, then subtracts a fixed 185; x stays at 175.
            float y = view.InfoUpStar_go.transform.localPosition.y + view.AdvanceHPLook_txt.transform.localPosition.y +
                      view.Info_UpStar_txt.transform.localPosition.y - view.Info_UpStar_txt.height - 185f;
            view.InfoGem_go.transform.localPosition = new Vector3(175f, y);
            // InitGodGemsItem fills this list from an async load, so it can be empty here; tab
            // numbers passed to UpdateInfo are 1-based.
            if (godGemInfoItemList.Count > 0)
            {
                for (int i = 0; i < godGemInfoItemList.Count; i++)
                {
                    godGemInfoItemList[i].UpdateInfo(i + 1);
                }
            }

            view.Grid_GemsTabAtt_grd.repositionNow = true;
        }
        else
        {
            view.InfoUpStar_go.SetActive(false);
            view.InfoGem_go.SetActive(false);
        }
    }

    private void UpdateStrengthPanel()
    {
        UpdatePublicPanel();
        JSUtil.SetNameStr(view.StrengthName_txt, godEquipUnit.fullName, godEquipUnit.quatily);
        // Re-inits the prop wrappers so the owned counts read by isCanStreng and shown on screen
        // are current.
        for (int i = 0; i < godEquipData.strengthNeedProp.Length; i++)
        {
            strengPropList[i].Init(godEquipData.strengthNeedProp[i], -1);
        }

        view.StrengthAttCur_txt.text = "";
        view.StrengthAttNext_txt.text = "";
        for (int i = 0; i < godEquipUnit.strengthCurAtt.Length; i++)
        {
            view.StrengthAttCur_txt.text += EString.EFormat("{0}\n", godEquipUnit.strengthCurAtt[i]);
            // A next value of -1 marks a stat already at its cap, shown as MAX.
            if (godEquipUnit.strengthNextAtt[i] == -1)
                view.StrengthAttNext_txt.text += "MAX\n";
            else
                view.StrengthAttNext_txt.text += EString.EFormat("{0}\n", godEquipUnit.strengthNextAtt[i]);
        }


        view.StrengthLv_txt.text = JSUtil.FormatUIString(8, godEquipUnit.strengthLv);
        // The cast to float avoids integer division: 30 exp of 120 gives 0.25, where integer
        // division would give 0.
        view.StrengthBar_sp.fillAmount = (float)godEquipUnit.curStrengExp / godEquipUnit.strengthCurCfg.need_exp;
        view.StrengthBar_txt.text = EString.EFormat("{0}/{1}", godEquipUnit.curStrengExp,
            godEquipUnit.strengthCurCfg.need_exp);
    }

    private void UpdateAwakenPanel()
    {
        // Tints the tab buttons using isAwaken as it stands before the recompute on the next
        // lines.
        UpdateTogColor();
        UpdatePublicPanel();
        // Recomputed here, so the refine tab opens as soon as the first awakening result redraws
        // this tab.
        isAwaken = godEquipUnit.awakenLv > 0;
        for (int i = 0; i < godEquipUnit.awakenProp.Length; i++)
        {
            awakenPropList[i].Init(godEquipUnit.awakenProp[i], (int)godEquipUnit.awakenPropnum[i]);
        }

        view.AwakenCurAtt_txt.text = "";
        view.AwakenNextAtt_txt.text = "";

        for (int i = 0; i < godEquipUnit.awakenCurAtt.Length; i++)
        {
            view.AwakenCurAtt_txt.text += EString.EFormat("{0}\n", godEquipUnit.awakenCurAtt[i]);
            // -1 in awakenNextAtt means the stat is maxed, shown as MAX.
            if (godEquipUnit.awakenNextAtt[i] == -1)
                view.AwakenNextAtt_txt.text += "MAX\n";
            else
                view.AwakenNextAtt_txt.text += EString.EFormat("{0}\n", godEquipUnit.awakenNextAtt[i]);
        }

        view.AwakenCurName_txt.text = godEquipUnit.awakenCurCfg.heaven_weapon_name;
        // At the last level there is no next config, so the next name is left blank.
        if (godEquipUnit.awakenNextCfg != null)
        {
            view.AwakenNextName_txt.text = godEquipUnit.awakenNextCfg.heaven_weapon_name;
        }
        else
        {
            view.AwakenNextName_txt.text = "";
        }

        view.AwakenAttInfo_txt.text = godEquipUnit.GetAwakenDesInColor();
        // Scrolls the description so the current level's line is in view. Levels 0 to 2 use offset
        // 0; level 5 uses 3 lines, so y = 192. At or above cfg.awaken_lv the offset is awakenLv -
        // 3.
        int lineNum = 0;
        if (godEquipUnit.awakenLv > 2)
            lineNum = godEquipUnit.awakenLv - 2;
        if (godEquipUnit.awakenLv >= godEquipUnit.cfg.awaken_lv)
            lineNum = godEquipUnit.awakenLv - 3;
        // The scroll view, panel position and clip offset are reset before the text is placed, so
        // scrolling left over from an earlier view does not shift the result.
        view.AwakenAttInfo_pn.GetComponent<UIScrollView>().ResetPosition();
        view.AwakenAttInfo_pn.transform.localPosition = new Vector3(0, -40f);
        view.AwakenAttInfo_pn.clipOffset = Vector2.zero;
        view.AwakenAttInfo_txt.transform.localPosition = new Vector3(60, 64 * lineNum);
    }

    private void UpdateRefinePanel()
    {
        // Sorts refineAttList; the loop below then moves each attribute's fixed row to its sorted
        // slot.
        godEquipUnit.SetRefineAttListSort();
        UpdatePublicPanel();
        UpdateRefineBtn();
        JSUtil.SetNameStr(view.RefineName_txt, godEquipUnit.fullName, godEquipUnit.quatily);

        view.RefineSureEffet_go.SetActive(false);

        // Slot i is at y = -60 * i, so the third sorted entry's row moves to y = -120 whatever its
        // index.
        for (int i = 0; i < refineItemList.Count; i++)
        {
            refineItemList[godEquipUnit.refineAttList[i].index].Init(godEquipUnit, i);
            refineItemList[godEquipUnit.refineAttList[i].index].mTransform.localPosition =
                new Vector3(0, -60 * i);
        }

        // While a refine result waits for confirmation, the Ten button is hidden, and
        // RefineOneClick discards the result locally while RefineHundredClick confirms it. The
        // discard button is enabled only if at least one attribute would go down.
        if (godEquipUnit.isRefine)
        {
            view.RefineTen_btn.gameObject.SetActive(false);
            view.RefineOne_txt.text = JSUtil.FormatUIString(1006);
            view.RefineHundred_txt.text = JSUtil.FormatUIString(40726);
            bool isCanRefineSure = false;
            for (int i = 0; i < godEquipUnit.refineAttList.Count; i++)
            {
                if (godEquipUnit.refineAttList[i].refineAddValue < 0)
                {
                    isCanRefineSure = true;
                    break;
                }
            }

            view.RefineSureEffet_go.SetActive(true);
            SetButtonNormal(view.RefineOne_btn, isCanRefineSure);
        }
        else
        {
            // With nothing pending, all three buttons perform refines and the discard state is
            // dropped.
            view.RefineTen_btn.gameObject.SetActive(true);
            view.RefineOne_txt.text = JSUtil.FormatUIString(40716);
            view.RefineHundred_txt.text = JSUtil.FormatUIString(40989);
            SetButtonNormal(view.RefineOne_btn, true);
        }

        // The bar shows refineAttCurMax as a fraction of refineAttAllMax.
        view.Refine_sp.fillAmount = godEquipUnit.refineAttCurMax / (float)godEquipUnit.refineAttAllMax;
    }

    private void UpdateUpStarPanel()
    {
        // Recomputed because a star-up can reach the star level that opens gem tab 1.
        isStarUp = godEquipUnit.starLv >= godEquipData.GetTabOpenStarLevel(1);
        UpdateTogColor();
        UpdatePublicPanel();

        // A material slot with prop id 0 is hidden; ids above 0 are filled in below.
        upStarPropList[0].mTransform.gameObject.SetActive(godEquipUnit.upStarProp[0] != 0);
        upStarPropList[1].mTransform.gameObject.SetActive(godEquipUnit.upStarProp[1] != 0);
        upStarPropList[2].mTransform.gameObject.SetActive(godEquipUnit.upStarProp[2] != 0);

        if (godEquipUnit.upStarProp[0] > 0)
        {
            var propUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)godEquipUnit.upStarProp[0]);
            // The icon is filled in the SetIconType callback. Slots 0 and 1 show "owned/needed"
            // from a prop unit read before the callback, while slot 2 reads its count through
            // GetPropUnitCount and formats both numbers with NumToString.
            upStarPropList[0].SetIconType(() =>
            {
                upStarPropList[0].GoodsIcon.Initialize((uint)godEquipUnit.upStarProp[0]);
                upStarPropList[0].GoodsIcon.SetColor(godEquipUnit.upStarPropnum[0] > 0);
                view.Label_mat01_txt.text = propUnit.num + "/" + godEquipUnit.upStarPropnum[0];
                // Turns the count label red when owned is below needed.
                IconColorUpdata(propUnit.num, godEquipUnit.upStarPropnum[0], view.Label_mat01_txt);
                upStarPropList[0].GoodsIcon.SetTipsFace(false);
            });
        }

        if (godEquipUnit.upStarProp[1] > 0)
        {
            var  propUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)godEquipUnit.upStarProp[1]);
            upStarPropList[1].SetIconType(() =>
            {
                upStarPropList[1].GoodsIcon.Initialize((uint) godEquipUnit.upStarProp[1]);
                upStarPropList[1].GoodsIcon.SetColor(godEquipUnit.upStarPropnum[1] > 0);
                view.Label_mat02_txt.text = propUnit.num + "/" + godEquipUnit.upStarPropnum[1];
                IconColorUpdata(propUnit.num, godEquipUnit.upStarPropnum[1], view.Label_mat02_txt);
                upStarPropList[1].GoodsIcon.SetTipsFace(false);
            });
          
        }

        if (godEquipUnit.upStarProp[2] > 0)
        {
            var propUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)godEquipUnit.upStarProp[2]);
            upStarPropList[2].SetIconType(() =>
            {
                upStarPropList[2].GoodsIcon.Initialize((uint) godEquipUnit.upStarProp[2]);
                upStarPropList[2].GoodsIcon.SetColor(godEquipUnit.upStarPropnum[2] > 0);
                view.Label_mat03_txt.text = JSUtil.NumToString(ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)godEquipUnit.upStarProp[2]), 2) + "/" +
                                            JSUtil.NumToString((uint) godEquipUnit.upStarPropnum[2], 2);
                IconColorUpdata(ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint) godEquipUnit.upStarProp[2]),
                    godEquipUnit.upStarPropnum[2], view.Label_mat03_txt);
                upStarPropList[2].GoodsIcon.SetTipsFace(false);
            });         
        }

        view.Grid_UpStarProp_grd.repositionNow = true;

        view.UpStarCurAtt_txt.text = "";
        view.UpStarNextAtt_txt.text = "";
        for (int i = 0; i < godEquipUnit.upStarCurAtt.Length; i++)
        {
            view.UpStarCurAtt_txt.text += EString.EFormat("+{0}%\n", godEquipUnit.upStarCurAtt[i]);
            // -1 in upStarNextAtt marks a maxed stat, shown as MAX.
            if (godEquipUnit.upStarNextAtt[i] == -1f)
                view.UpStarNextAtt_txt.text += "MAX\n";
            else
                view.UpStarNextAtt_txt.text += EString.EFormat("+{0}%\n", godEquipUnit.upStarNextAtt[i]);
        }

        // The awakening-level requirement label shows only while awakenLv is below the level the
        // current star config needs.
        view.AwakenLv_txt.text = JSUtil.FormatUIString(500118, godEquipUnit.nowStarCfg.awaken_level);
        view.NextTalentInfo_txt.text = godEquipUnit.upStarLvDes;
        // Below max star the next-level text shows; at max star the all-unlocked label shows
        // instead.
        view.NextTalentInfo_txt.gameObject.SetActive(godEquipUnit.starLv < godEquipData.maxStarLv);
        view.Label_AllUnlock_txt.gameObject.SetActive(godEquipUnit.starLv >= godEquipData.maxStarLv);
        view.AwakenLv_txt.gameObject.SetActive(godEquipUnit.awakenLv < godEquipUnit.nowStarCfg.awaken_level);
        for (int i = 0; i < view.GridStarArray.Length; i++)
        {
            view.GridStarArray[i].SetActive(i < godEquipUnit.starLv);
        }

        // The button's collider and tint follow the same check isCanUpStar makes for the red hint.
        SetButtonUpStar(view.Button_UpStar_go, isCanUpStar());
        // A slot's particle object shows only when that slot has a material, so ResShengxingBtn
        // plays effects only on used slots.
        view.ui_shengxing01_ps.gameObject.SetActive(godEquipUnit.upStarProp[0] > 0);
        view.ui_shengxing02_ps.gameObject.SetActive(godEquipUnit.upStarProp[1] > 0);
        view.ui_shengxing03_ps.gameObject.SetActive(godEquipUnit.upStarProp[2] > 0);

    }

    private void UpdateGemPanel()
    {
        godEquipData.ResetTabToPos(godEquipData.nowGemsTab);
        // The wrap content scrolls toward negative row indices with three gems per row. For 10
        // gems, ceil(3.3) = 4 rows, so minIndex is -3 and rows 0 to -3 exist.
        view.godGemsWarp.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetGodGemstList().Count*0.33f)-1);
        // Resetting the scroll position and then every item makes each cell call RefreshGemstone
        // again with current gem data.
        view.GemstoneBag_sv.ResetPosition();
        view.godGemsWarp.ResetAllItem();

        view.GodArms_icon.SetIconType(() =>
        {
            view.GodArms_icon.GoodsIcon.Initialize((uint) godEquipUnit.id);
        });
        
        JSUtil.SetNameStr(view.GodArms_name_txt, godEquipUnit);

        view.GemMasterLv_txt.text = JSUtil.FormatUIString(40876, godEquipUnit.allGemsLvMax);

        for (var index = 0; index < view.gemTabButton.Length; index++)
        {
            // The first sprite name marks the selected tab and the second marks the others; tabs
            // are 1-based here.
            view.gemTabButton[index].spriteName = godEquipData.nowGemsTab == index + 1 ? "yeqian1" : "yeqian2";
        }
        for (int i = 0; i < view.godGemsSlotItems.Length; i++)
        {
            // Six slots per tab with 1-based positions. Slot i of tab t is (t - 1) * 6 + i + 1, so
            // slot 0 of tab 2 is position 7.
            view.godGemsSlotItems[i].SetPos((godEquipData.nowGemsTab - 1) * 6 + i + 1, i);
            view.godGemsSlotItems[i].Init(godEquipUnit);
        }
        // The unlock text shows only while the sixth slot holds no item; its wording depends on
        // JudgeCanEquipGem.
        view.Label_UnlockInstructions_txt.gameObject.SetActive(view.godGemsSlotItems[5].itemID <= 0);
        view.Label_UnlockInstructions_txt.text = godEquipData.JudgeCanEquipGem(godEquipUnit)
            ? JSUtil.FormatUIString(500138)
            : JSUtil.FormatUIString(500135, godEquipData.specialGemOpenLv);
    }

    public void SetButtonNormal(UIButton button, bool isCanUse)
    {
        // Sets component, color, collider and state together. The disabled default color is (0, 1,
        // 1).
        button.enabled = isCanUse;
        button.defaultColor = new Color(isCanUse ? 1 : 0, 1f, 1f);
        button.GetComponent<BoxCollider>().enabled = isCanUse;
        button.state = isCanUse ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled;
    }

    private void SetButtonUpStar(GameObject go, bool isCanUse)
    {
        // Only the collider and tint are changed. A black button takes no clicks, while its
        // GameObject stays active.
        go.GetComponent<BoxCollider>().enabled = isCanUse;
        go.GetComponent<UISprite>().color = isCanUse ? Color.white : Color.black;
    }

    //初始化按钮组
    public void InitToggle()
    {
        // Buttons are made for enum values 0 to 5 in declaration order: Info, Strength, Awaken,
        // UpStar, Refine, Gem. Pass gets no button, and reordering the enum changes both the
        // labels and the order.
        for (int i = 0; i < 6; i++)
        {
            GameObject item = NGUITools.AddChild(view.Grid_tag_grd.gameObject, view.Button_togItem_go);
            item.SetActive(true);
            UIEventListener.Get(item).onClick = OnClickTogBtn;
            MToggleItem mTogItem = new MToggleItem(item, null, i);
            SetItemName((GodEquipFaceToggle)i, mTogItem);
            togItemDic.Add(item, mTogItem);
            itemTogDic.Add((GodEquipFaceToggle)i, item);
            // Each button template must have a child named Sprite_redPoint; UpdateRedHint toggles
            // that child.
            redPointDic.Add((GodEquipFaceToggle)i, GameObjectVisitor.FindChild(item, "Sprite_redPoint").gameObject);
        }

        view.Grid_tag_grd.repositionNow = true;
    }

    //设置按钮的名称
    public void SetItemName(GodEquipFaceToggle state, MToggleItem item)
    {
        // Both text positions are shifted to x = -7 before the label is set.
        item.SetFontPosition(new Vector3(-7, 0, 0), new Vector3(-7, 0, 0));
        switch (state)
        {
            case GodEquipFaceToggle.Info:
                item.SetToggleName(JSUtil.FormatUIString(40701));
                break;
            case GodEquipFaceToggle.Strength:
                item.SetToggleName(JSUtil.FormatUIString(40702));
                break;
            case GodEquipFaceToggle.Awaken:
                item.SetToggleName(JSUtil.FormatUIString(40703));
                break;
            case GodEquipFaceToggle.Refine:
                item.SetToggleName(JSUtil.FormatUIString(40704));
                break;
            case GodEquipFaceToggle.UpStar:
                item.SetToggleName(JSUtil.FormatUIString(912));
                break;
            case GodEquipFaceToggle.Gem:
                item.SetToggleName(JSUtil.FormatUIString(500116));
                break;
        }
    }

    //点击按钮
    public void OnClickTogBtn(GameObject go)
    {
        // Tab clicks are ignored while an awaken, star-up or gem cooldown holds the lock.
        if (IsLockScreen())
        {
            return;
        }

        // A Toggle method can refuse because of its gate and return without changing
        // godEquipFaceToggle. The highlight update below then stays on the tab that was already
        // open.
        switch ((GodEquipFaceToggle)togItemDic[go].ToggleValue)
        {
            case GodEquipFaceToggle.Info:
                ToggleInfo();
                break;
            case GodEquipFaceToggle.Strength:
                ToggleStrength();
                break;
            case GodEquipFaceToggle.Awaken:
                ToggleAwaken();
                break;
            case GodEquipFaceToggle.Refine:
                ToggleRefine();
                break;
            case GodEquipFaceToggle.UpStar:
                ToggleUpStar();
                break;
            case GodEquipFaceToggle.Gem:
                ToggleGem();
                break;
        }

        UpdateTogSeleteState();
    }

    //更新按钮组当前选择状态
    private void UpdateTogSeleteState()
    {
        // Highlights the one wrapper whose ToggleValue equals the current tab, clearing all the
        // others.
        var t = togItemDic.GetEnumerator();
        while (t.MoveNext())
        {
            t.Current.Value.UpdateView(t.Current.Value.ToggleValue == (int) godEquipFaceToggle);
        }
    }

    //更新按钮组是否开放
    private void UpdateTogOpen()
    {
        // Below quality 7 the star-up and gem buttons are hidden; the grid is then repositioned to
        // close the gap.
        itemTogDic[GodEquipFaceToggle.UpStar].SetActive(godEquipUnit.quatily >= 7);
        itemTogDic[GodEquipFaceToggle.Gem].SetActive(godEquipUnit.quatily >= 7);
        view.Grid_tag_grd.repositionNow = true;
    }

    //更新按钮组的颜色
    private void UpdateTogColor()
    {
        // A black tint marks a tab that is still locked. The button stays clickable, and ToggleGem
        // or ToggleRefine explains why it cannot open.
        itemTogDic[GodEquipFaceToggle.Gem].GetComponent<UISprite>().color = isStarUp ? Color.white : Color.black;
        itemTogDic[GodEquipFaceToggle.Refine].GetComponent<UISprite>().color = isAwaken ? Color.white : Color.black;
    }

    //切换按钮到指定参数
    private void ToggleInfo()
    {
        // Scrolls the info panel back to its top before redrawing.
        view.Panel_Info_pn.GetComponent<UIScrollView>().ResetPosition();
        SetToggleActive(GodEquipFaceToggle.Info);
        UpdateInfoPanel();
    }

    private void ToggleStrength()
    {
        // Without a living hero the tab does not switch; a float text naming the hero is shown
        // instead.
        if (isHaveHero == false)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.INFO, 0,
                JSUtil.FormatUIString(40733, godEquipUnit.heroUnit.name));
            return;
        }

        // Hides the last strengthen effect so it does not show when the tab is reopened.
        view.StrengthEffect_go.SetActive(false);
        SetToggleActive(GodEquipFaceToggle.Strength);
        UpdateStrengthPanel();
    }

    private void ToggleAwaken()
    {
        // Same hero gate and refusal as the strengthen tab, with its own message.
        if (isHaveHero == false)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.INFO, 0,
                JSUtil.FormatUIString(40734, godEquipUnit.heroUnit.name));
            return;
        }

        view.AwakenEffect_go.SetActive(false);
        SetToggleActive(GodEquipFaceToggle.Awaken);
        UpdateAwakenPanel();
    }

    private void ToggleRefine()
    {
        // Refining opens only after the first awakening; otherwise a message is shown and the tab
        // stays unchanged.
        if (isAwaken == false)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.INFO, 0, JSUtil.FormatUIString(40729));
            return;
        }

        // The prop units are fetched again so owned counts match the prop data at the moment the
        // tab opens.
        for (int i = 0; i < curRefineProp.Length; i++)
        {
            curRefineProp[i] = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)godEquipData.refineNeedProp[i]);
        }

        // Hides each row's result effect. It loops over refineAttList.Count and indexes
        // refineItemList, which holds twelve rows.
        for (int i = 0; i < godEquipUnit.refineAttList.Count; i++)
        {
            refineItemList[i].hideEffect();
        }

        view.RefineEffect01_go.SetActive(false);
        view.RefineAtt_pn.GetComponent<UIScrollView>().ResetPosition();
        SetToggleActive(GodEquipFaceToggle.Refine);
        UpdateRefinePanel();
    }

    private void ToggleUpStar()
    {
        // Star-up has no gate here; the button and material colors in UpdateUpStarPanel show what
        // is missing.
        SetToggleActive(GodEquipFaceToggle.UpStar);
        UpdateUpStarPanel();
    }

    private void ToggleGem()
    {
        // The message passes the star level that opens gem tab 1, and the tab number 1.
        if (isStarUp == false)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.INFO, 0,
                JSUtil.FormatUIString(500140, godEquipData.GetTabOpenStarLevel(1), 1));
            return;
        }

        SetToggleActive(GodEquipFaceToggle.Gem);
        UpdateGemPanel();
    }

    private void SetToggleActive(GodEquipFaceToggle index)
    {
        // Records the tab first. UpdatePanel and the highlight rely on this value, even for tabs
        // whose content is not drawn yet.
        godEquipFaceToggle = index;

        view.Obj_Info_go.SetActive(index == GodEquipFaceToggle.Info);
        view.Obj_Strength_go.SetActive(index == GodEquipFaceToggle.Strength);
        view.Obj_Awaken_go.SetActive(index == GodEquipFaceToggle.Awaken);
        view.Obj_Refine_go.SetActive(index == GodEquipFaceToggle.Refine);
        view.Obj_UpStar_go.SetActive(index == GodEquipFaceToggle.UpStar);
        view.Obj_Mosaic_go.SetActive(index == GodEquipFaceToggle.Gem);
        // The gem tab has its own header, so the shared sprite, name, icon and effect are hidden
        // there. The icon shows on other tabs only when no model effect is configured, which
        // matches OnOpen.
        view.Sprite_Arms_go.SetActive(index != GodEquipFaceToggle.Gem);
        view.publicName_txt.gameObject.SetActive(index != GodEquipFaceToggle.Gem);
        view.GodEquipIcon_sp.gameObject.SetActive(index != GodEquipFaceToggle.Gem &&
                                                  string.IsNullOrEmpty(godEquipUnit.awakenCurCfg.mode_effect));
        view.GodEquipEffect_pn.gameObject.SetActive(index != GodEquipFaceToggle.Gem);
        view.Sprite_01_sp.gameObject.SetActive(index != GodEquipFaceToggle.Gem);
        view.Sprite_02_sp.gameObject.SetActive(index != GodEquipFaceToggle.Gem);
    }

    private void CloseClick(GameObject go)
    {
        // Closing goes through the face center rather than hiding the view here; OnClose then does
        // the cleanup.
        ALDAREX.FaceCenter.CloseGodEquipFace();
    }

    private void OpenGodGemsSynthesisFace(GameObject go)
    {
        ALDAREX.FaceCenter.OpenGodGemsSynthesisFace();
    }

    private void OnLoginServer(ZEvent e)
    {
        // After a server login, any pending refine result is dropped locally. Every entry is set
        // to 10000, the value the code writes to mean no pending change, and the current tab is
        // redrawn.
        godEquipUnit.isRefine = false;
        for (int i = 0; i < godEquipUnit.refineAttList.Count; i++)
        {
            godEquipUnit.refineAttList[i].refineAddValue = 10000;
        }

        UpdatePanel(null);
    }

    private void RefineSureBack(ZEvent e)
    {
        // Switching the effect off and then on restarts it when it is already playing.
        view.RefineEffect01_go.SetActive(false);
        view.RefineEffect01_go.SetActive(true);

        for (int i = 0; i < godEquipUnit.refineAttList.Count; i++)
        {
            // Only entries with a pending change play a row effect, chosen by whether the change
            // was zero or more. Each marker is then reset to 10000 so the next confirm skips it.
            if (godEquipUnit.refineAttList[i].refineAddValue != 10000)
            {
                refineItemList[godEquipUnit.refineAttList[i].index].playEffect(godEquipUnit.refineAttList[i].refineAddValue >= 0);
                godEquipUnit.refineAttList[i].refineAddValue = 10000;
            }
        }


        // The redraw comes after the markers are reset, so the refine buttons come back in their
        // non-pending state.
        UpdatePanel(null);
    }

    private void StrengthBack(ZEvent e)
    {
        // Off then on restarts the strengthen effect before the redraw.
        view.StrengthEffect_go.SetActive(false);
        view.StrengthEffect_go.SetActive(true);
        UpdatePanel(null);
    }

    private void UpdatePanel(ZEvent e)
    {
        // The event argument is ignored, so internal callers pass null. Only the visible tab is
        // redrawn; the others refresh when a Toggle method opens them.
        switch (godEquipFaceToggle)
        {
            case GodEquipFaceToggle.Info:
                UpdateInfoPanel();
                break;
            case GodEquipFaceToggle.Strength:
                UpdateStrengthPanel();
                break;
            case GodEquipFaceToggle.Awaken:
                UpdateAwakenPanel();
                break;
            case GodEquipFaceToggle.Refine:
                UpdateRefinePanel();
                break;
            case GodEquipFaceToggle.UpStar:
                UpdateUpStarPanel();
                break;
            case GodEquipFaceToggle.Gem:
                UpdateGemPanel();
                break;
        }

        // Red hints are refreshed after every redraw, whichever tab is shown.
        UpdateRedHint();
    }

    private void UpdateRedHint()
    {
        // The checks run with isTips false, so computing a hint never shows float text or opens
        // the getway face.
        view.StrengthOne_redHint_go.SetActive(isHaveHero && isCanStreng(false));
        redPointDic[GodEquipFaceToggle.Strength].SetActive(isHaveHero && isCanStreng(false));

        redPointDic[GodEquipFaceToggle.Awaken].SetActive(isHaveHero && isCanAwakenClick(false));
        view.Awaken_redHint_go.SetActive(isHaveHero && isCanAwakenClick(false));

        // The refine red point needs isAwaken as well as isCanRefine, which only checks the cap
        // and whether any refine prop is owned.
        redPointDic[GodEquipFaceToggle.Refine].SetActive(isAwaken && isCanRefine());
        // The star-up tab's red point lights for either a possible star-up or a possible advance;
        // the two button hints below split these cases.
        redPointDic[GodEquipFaceToggle.UpStar].SetActive(isHaveHero && ((isCanUpStar()) || isAdvance()));
        view.UpStar_redHint_go.SetActive((isHaveHero && isCanUpStar()));
        view.Advanced_redHint_go.SetActive(isHaveHero && isAdvance());
        redPointDic[GodEquipFaceToggle.Gem].SetActive(isStarUp && godEquipData.isCanEquipGems(godEquipUnit));
        // The info tab never shows a red point.
        redPointDic[GodEquipFaceToggle.Info].SetActive(false);
    }

    private void LockScreen()
    {
        // Any of three flows can set this lock: awaken, the star-up animation and the gem
        // cooldown. UnLockScreen clears it.
        _isLockScreen = true;
    }

    private void UnLockScreen()
    {
        _isLockScreen = false;
    }

    private bool IsLockScreen()
    {
        return _isLockScreen;
    }

    private void ReqStreng(int lv)
    {
        // The check runs with tips on, so a failure shows a message or opens the getway face
        // instead of sending anything.
        if (isCanStreng(true))
        {
            // The level argument is 1 or 5, cast to uint for the request.
            MsgGodEquip.Instance.ReqStreng(godEquipUnit.heroID, (uint) lv);
        }
    }

    public bool isCanStreng(bool isTips)
    {
        // Two caps come first: the configured maximum level, then twice the player's level. A
        // level-30 player cannot strengthen past 60, and both caps show the same message.
        if (godEquipUnit.strengthLv >= godEquipData.maxStrengthLv)
        {
            if (isTips)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.INFO, 0, JSUtil.FormatUIString(40727));
            }

            return false;
        }

        if (godEquipUnit.strengthLv >= ALDAREX.GameDataMgr.playerData.Level * 2)
        {
            if (isTips)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.INFO, 0, JSUtil.FormatUIString(40727));
            }

            return false;
        }

        float needExp = 0;
        // Adds up Add_value times num over the owned props and returns true as soon as the total
        // covers the exp still needed. If 300 exp is missing, 4 props worth 50 give 200 (not
        // enough); 2 more worth 100 raise it to 400, so the result is true.
        for (int i = 0; i < strengPropList.Count; i++)
        {
            if (strengPropList[i].propUnit.num != 0)
            {
                needExp += 1f * strengPropList[i].propUnit.Add_value * strengPropList[i].propUnit.num;
                if (needExp >= godEquipUnit.needStrengExp - godEquipUnit.curStrengExp)
                {
                    return true;
                }
            }
        }

        // When tips are on and even all owned props cannot cover the gap, the getway face opens
        // for the first strengthen prop.
        if (isTips)
        {
            ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, strengPropList[0].ID);
            ALDAREX.FaceCenter.OpenPropGetwayFace();
        }

        return false;
    }

    private void StrengOneClick(GameObject go)
    {
        ReqStreng(1);
    }

    private void StrengfiveClick(GameObject go)
    {
        ReqStreng(5);
    }

    private bool isCanRefine()
    {
        // At the refine cap nothing can be refined, whatever props are owned.
        if (godEquipUnit.refineAttCurMax >= godEquipUnit.refineAttAllMax)
        {
            return false;
        }

        // True if any refine grade's prop is owned, even below that grade's required count or for
        // a grade other than refineType.
        for (int i = 0; i < curRefineProp.Length; i++)
        {
            if (curRefineProp[i].num > 0)
            {
                return true;
            }
        }

        return false;
    }

    private void AwakenClick(GameObject go)
    {
        // The conditions are checked before the lock, so a refused click still shows its tip. A
        // passing click locks input until the delayed unlock in AwakenBack.
        if (isCanAwakenClick(true))
        {
            if (IsLockScreen())
            {
                return;
            }

            LockScreen();
            MsgGodEquip.Instance.ReqAwaken(godEquipUnit.heroID);
        }
    }

    private void AwakenBack(ZEvent e)
    {
        // Off then on restarts the exchange effect for this awakening.
        view.effectExchange_go.SetActive(false);


        view.effectExchange_go.SetActive(true);

        // The delay handle is stored so OnClose can stop it. After 0.8 seconds the lock clears and
        // the awaken info face opens.
        delayID = BehaviourUtil.DelayCall(0.8f, () =>
        {
            UnLockScreen();
            ALDAREX.FaceCenter.OpenGodEquipAwakenInfoFace();
        });

        view.AwakenEffect_go.SetActive(false);
        view.AwakenEffect_go.SetActive(true);
        // The redraw runs at once, while the info face waits for the delay.
        UpdatePanel(null);
    }

    private bool isCanAwakenClick(bool isTips)
    {
        // At the configured maximum awaken level a message is shown when tips are on.
        if (godEquipUnit.awakenLv >= godEquipUnit.cfg.awaken_lv)
        {
            if (isTips)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.INFO, 0, JSUtil.FormatUIString(40731));
            }

            return false;
        }

        // Both awaken props must meet their required counts.
        if (awakenPropList[0].propUnit.num >= godEquipUnit.awakenPropnum[0] &&
            awakenPropList[1].propUnit.num >= godEquipUnit.awakenPropnum[1])
        {
            return true;
        }
        else
        {
            if (isTips)
            {
                // The getway face opens for the prop that is short. If the first prop is covered,
                // it opens for the second; otherwise for the first, even when both are short.
                if (awakenPropList[0].propUnit.num >= godEquipUnit.awakenPropnum[0])
                {
                    ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, awakenPropList[1].propUnit.id);
                }
                else
                {
                    ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, awakenPropList[0].propUnit.id);
                }

                ALDAREX.FaceCenter.OpenPropGetwayFace();
            }

            return false;
        }
    }

    private void RefineNormalClick(GameObject go)
    {
        // Selects grade 0; UpdateRefineBtn moves the check mark and shows that grade's prop.
        refineType = 0;
        UpdateRefineBtn();
    }

    private void RefineHighClick(GameObject go)
    {
        // Selects grade 1.
        refineType = 1;
        UpdateRefineBtn();
    }

    private void RefineSuperClick(GameObject go)
    {
        // Selects grade 2.
        refineType = 2;
        UpdateRefineBtn();
    }

    private void UpdateRefineBtn()
    {
        // Exactly one check mark is visible, matching refineType.
        view.RefineNormalCheck_sp.gameObject.SetActive(refineType == 0);
        view.RefineHighCheck_sp.gameObject.SetActive(refineType == 1);
        view.RefineSuperCheck_sp.gameObject.SetActive(refineType == 2);
        view.RefineProp_sp.spriteName = curRefineProp[refineType].config.largeIcon;
        // The count label reads "needed/owned" from refineNeedPropNum and curRefineProp, the
        // reverse order of the star-up labels.
        view.RefinePropNum_txt.text = EString.EFormat("{0}/{1}", godEquipData.refineNeedPropNum[refineType],
            curRefineProp[refineType].num);
    }

    private void RefineOneClick(GameObject go)
    {
        // The cap is checked before anything else, so at max the button only shows a message.
        if (godEquipUnit.refineAttCurMax >= godEquipUnit.refineAttAllMax)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.INFO, 0, JSUtil.FormatUIString(40732));
            return;
        }

        // With a result pending, this button discards it on the client only, with no server
        // request: the flag is cleared, the markers are reset to 10000, and the panel redraws.
        if (godEquipUnit.isRefine)
        {
            godEquipUnit.isRefine = false;
            for (int i = 0; i < godEquipUnit.refineAttList.Count; i++)
            {
                godEquipUnit.refineAttList[i].refineAddValue = 10000;
            }

            UpdateRefinePanel();
        }
        else
        {
            // One refine costs refineNeedPropNum of the selected grade. The grade goes to the
            // server as refineType + 1, so grade 0 is sent as 1.
            if (curRefineProp[refineType].num >= godEquipData.refineNeedPropNum[refineType])
            {
                MsgGodEquip.Instance.ReqRefine((uint) (refineType + 1), godEquipUnit.heroID, 1);
            }
            else
            {
                // When props are short, the getway face opens for the selected grade's prop.
                ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, curRefineProp[refineType].id);
                ALDAREX.FaceCenter.OpenPropGetwayFace();
            }
        }
    }

    private void RefineTenClick(GameObject go)
    {
        if (godEquipUnit.refineAttCurMax >= godEquipUnit.refineAttAllMax)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.INFO, 0, JSUtil.FormatUIString(40732));
            return;
        }

        // With a result pending, this button confirms it through ReqRefineSure; the reply reaches
        // RefineSureBack.
        if (godEquipUnit.isRefine)
        {
            MsgGodEquip.Instance.ReqRefineSure(godEquipUnit.heroID);
        }
        else
        {
            // Ten refines need ten times the single cost; with a cost of 3, that is 30 props.
            if (curRefineProp[refineType].num >= godEquipData.refineNeedPropNum[refineType] * 10)
            {
                MsgGodEquip.Instance.ReqRefine((uint) (refineType + 1), godEquipUnit.heroID, 10);
            }
            else
            {
                ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, curRefineProp[refineType].id);
                ALDAREX.FaceCenter.OpenPropGetwayFace();
            }
        }
    }

    private void RefineHundredClick(GameObject go)
    {
        if (godEquipUnit.refineAttCurMax >= godEquipUnit.refineAttAllMax)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.INFO, 0, JSUtil.FormatUIString(40732));
            return;
        }

        // With a result pending, this button also confirms it.
        if (godEquipUnit.isRefine)
        {
            MsgGodEquip.Instance.ReqRefineSure(godEquipUnit.heroID);
        }
        else
        {
            // A hundred refines need a hundred times the single cost; with a cost of 2, that is
            // 200 props.
            if (curRefineProp[refineType].num >= godEquipData.refineNeedPropNum[refineType] * 100)
            {
                MsgGodEquip.Instance.ReqRefine((uint) (refineType + 1), godEquipUnit.heroID, 100);
            }
            else
            {
                ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, curRefineProp[refineType].id);

                ALDAREX.FaceCenter.OpenPropGetwayFace();
            }
        }
    }

    private void InitGodGemsItem()
    {
        // Twelve pooled cells serve the scrolling gem bag; the wrap content recycles them through
        // RefreshGemstone. LieShu is set to 3, the same row width RefreshGemstone uses.
        AssetMgr.LoadAssetAsync("UI/GodEquipUI/GodGemsItem.prefab", ao =>
        {
            GameObject prefab = (GameObject) ao.GetAsset();
            for (var i = 0; i < 12; i++)
            {
                var city = NGUITools.AddChild(view.godGemsWarp.gameObject, prefab);
                var item = new GodGemsItem();
                item.OnAwake(city);
                item.SetGemstoneType(GOD_GEMSTONE_TYPE.BAG);
                godGemsItemDic.Add(city, item);
            }

            view.godGemsWarp.LieShu = 3;
            view.godGemsWarp.onInitializeItem = RefreshGemstone;
            // maxIndex is fixed at 0 here and minIndex is set in UpdateGemPanel, so the rows run
            // from 0 toward negative indices.
            view.godGemsWarp.maxIndex = 0;
            view.godGemsWarp.enabled = true;
            view.godGemsWarp.cullContent = false;
            view.godGemsWarp.OnStart();
        });

        // One info item per gem tab, numbered from 1 to maxTabNum, shown in the info tab's gem
        // section.
        AssetMgr.LoadAssetAsync("UI/GodEquipUI/GodGemInfoItem.prefab", ao =>
        {
            GameObject prefab = (GameObject)ao.GetAsset();
            for (int i = 1; i <= godEquipData.maxTabNum; i++)
            {
                var city = NGUITools.AddChild(view.Grid_GemsTabAtt_grd.gameObject, prefab);
                var item = new GodGemInfoItem();
                item.OnAwake(city);
                item.UpdateInfo(i);
                godGemInfoItemList.Add(item);
            }
            view.Grid_GemsTabAtt_grd.repositionNow = true;

        });
    }

    private void RefreshGemstone(GameObject go, int wrapIndex, int realIndex)
    {
        var gems = ALDAREX.GameDataMgr.propData.GetGodGemstList();
        var item = godGemsItemDic[go];

        // realIndex counts rows downward as negative numbers, and wrapIndex % 3 gives the column.
        // Row -2, column 1 becomes index 2 * 3 + 1 = 7.
        int index = Mathf.Abs(realIndex*3) + wrapIndex%3;
        // Rounds up to a full row plus one extra and shows at least nine cells. Ten gems give (3 +
        // 1) * 3 = 12 cells, and zero gems still show nine empty cells.
        int count = Mathf.Max((gems.Count/3 + 1)*3, 9);
        // Cells past the count are hidden, and a recycled cell is shown again when it falls back
        // in range.
        if (index >= count)
        {
            go.SetActive(false);

            return;
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
        }
        
        // Cells within range but past the gem list are cleared with id 0, so they show as empty
        // slots.
        if (index < gems.Count)
        {
            item.Init((int) gems[index].id);
        }
        else
        {
            item.Init(0);
        }
    }

    private void OnPreviewClick(GameObject go)
    {
        // The preview face reads its list and title from commonData, so both are set before it
        // opens.
        ALDAREX.GameDataMgr.commonData.previewUnitList = godEquipData.GetPreViewList();
        ALDAREX.GameDataMgr.commonData.previewStr = JSUtil.FormatUIString(60270);
        ALDAREX.FaceCenter.OpenCommonPreviewFace();
    }

    private void OnClickGemMasterInfo(GameObject go)
    {
        ALDAREX.FaceCenter.OpenGodGemMasterFace();
    }

    private void OnClickGemstoneInfoFaceCompose(GameObject go)
    {
        // Gathers the current gem tab's attributes and converts them to the shape the total face
        // takes. The int cast drops fractions, so 12.7 becomes 12.
        List<EquipAtt> listAtt = godEquipData.GetGemstoneAtt(godEquipUnit, godEquipData.nowGemsTab);
        List<RuneAddAttribute> listRune = new List<RuneAddAttribute>();
        for (int i = 0; i < listAtt.Count; i++)
        {
            RuneAddAttribute runeAddAttribute = new RuneAddAttribute();
            runeAddAttribute.key = listAtt[i].en_key;
            runeAddAttribute.value = (int) listAtt[i].fValue;
            runeAddAttribute.isPer = listAtt[i].isPer;
            listRune.Add(runeAddAttribute);
        }

        ALDAREX.FaceCenter.OpenGodGemTotalFace(listRune, godEquipData.GetSpecialPropId(godEquipUnit, godEquipData.nowGemsTab));
    }

    private void OnClickTabSwitch(GameObject go)
    {
        // Tab numbers are 1-based. If the clicked object matches no button, tabIndex stays 0.
        int tabIndex = 0;
        for (int i = 0; i < view.gemTabButton.Length; i++)
        {
            if (go == view.gemTabButton[i].gameObject)
            {
                tabIndex = i + 1;
                break;
            }
        }

        // Each tab opens at its own star level. A locked tab shows that level and the tab number,
        // and nowGemsTab is left unchanged.
        if (godEquipUnit.starLv >= godEquipData.GetTabOpenStarLevel(tabIndex))
        {
            godEquipData.nowGemsTab = tabIndex;

            godEquipData.ResetTabToPos(tabIndex);
            UpdateGemPanel();
        }
        else
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.INFO, 0,
                JSUtil.FormatUIString(500140, godEquipData.GetTabOpenStarLevel(tabIndex), tabIndex));
        }
    }

    /// <summary>
    /// 一键镶嵌
    /// </summary>
    private void OnClickOneTeyEquip(GameObject go)
    {
        // Ignored during the cooldown. With no gems in the bag a message is shown; otherwise the
        // request sends the position list prepared by ResetTabToPos, and the cooldown starts.
        if (!isButtonCD)
        {
            if (ALDAREX.GameDataMgr.propData.GetGodGemstList().Count <= 0)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.INFO,0,JSUtil.FormatUIString(40840));
                return;
            }
            MsgGodEquip.Instance.ReqGemEquip(godEquipUnit.heroID, godEquipData.tabToPosList);
            SetButtonDisabled();
        }
    }

    /// <summary>
    /// 一键卸下
    /// </summary>
    private void OnClickOneTeyUninstall(GameObject go)
    {
        // Ignored during the cooldown; also does nothing, silently, when the current tab holds no
        // gems.
        if (!isButtonCD)
        {
            if (godEquipData.GetNowTabGemList(godEquipUnit, godEquipData.nowGemsTab).Count <= 0)
            {
                return;
            }
            MsgGodEquip.Instance.ReqGemUninstall(godEquipUnit.heroID, godEquipData.tabToPosList);
            SetButtonDisabled();
        }
    }

    private void SetButtonDisabledInZevent(ZEvent ev)
    {
        // Lets an event start the same cooldown as the one-click buttons.
        SetButtonDisabled();
    }

    private void SetButtonDisabled()
    {
        // Starts the cooldown: the flag and the input lock are set and eight gem controls lose
        // their colliders. ZUpdate undoes this after buttonCD seconds. A second call during the
        // cooldown does not restart the timer, because CDtime is only reset in SetButtonCanAbled.
        isButtonCD = true;
        LockScreen();
        SetButtonDisabled(view.OnekeyGems_btn.gameObject, Color.black, false);
        SetButtonDisabled(view.OneClickUninstall_btn.gameObject, Color.black, false);
        SetButtonDisabled(view.ComposeGems_btn.gameObject, Color.black, false);
        SetButtonDisabled(view.Gemstone_go, Color.black, false);
        SetButtonDisabled(view.Button_One_go, Color.black, false);
        SetButtonDisabled(view.Button_Two_go, Color.black, false);
        SetButtonDisabled(view.Button_Three_go, Color.black, false);
        SetButtonDisabled(view.AttributeAdd_go, Color.black, false);
    }

    private void SetButtonCanAbled()
    {
        // Clears the cooldown, the timer and the input lock together, and restores the same eight
        // controls.
        isButtonCD = false;
        CDtime = 0;
        UnLockScreen();
        SetButtonDisabled(view.OnekeyGems_btn.gameObject, Color.white, true);
        SetButtonDisabled(view.OneClickUninstall_btn.gameObject, Color.white, true);
        SetButtonDisabled(view.ComposeGems_btn.gameObject, Color.white, true);
        SetButtonDisabled(view.Gemstone_go, Color.white, true);
        SetButtonDisabled(view.Button_One_go, Color.white, true);
        SetButtonDisabled(view.Button_Two_go, Color.white, true);
        SetButtonDisabled(view.Button_Three_go, Color.white, true);
        SetButtonDisabled(view.AttributeAdd_go, Color.white, true);
    }

    private void SetButtonDisabled(GameObject go, Color color, bool setAble)
    {
        // Only tint and collider change; the GameObject stays active so the control stays visible.
        go.GetComponent<UISprite>().color = color;
        go.GetComponent<BoxCollider>().enabled = setAble;
    }

    private void OpenGodEquipAdvancedFace(GameObject go)
    {
        ALDAREX.FaceCenter.OpenGodEquipAdvancedFace();
    }

    private void IconColorUpdata(uint haveNum, int needNum, UILabel txt)
    {
        // Comparing a uint with an int promotes both to long, so a negative need still compares
        // correctly.
        txt.color = haveNum >= needNum ? new Color(1, 1, 1) : Color.red;
    }

    /// <summary>
    /// 升星
    /// </summary>
    private void OnClickUpStarBtn(GameObject go)
    {
        // Needs both the star-up flag and the free input lock. The two one-shot listeners are
        // added before the request so its replies can reach them, and each removes itself when it
        // fires.
        if (!isUpStarEnd || IsLockScreen())
            return;

        isUpStarEnd = false;
        LockScreen();
        ZEventCenter.AddEventListener("GOD_UPSTAR_OPERATING", ResShengxingBtn);
        ZEventCenter.AddEventListener("GOD_UPSTAR_OPENWINDOW", LoadShengxingWindow);
        MsgGodEquip.Instance.ReqUpStar(godEquipUnit.heroID);
    }

    private void ResShengxingBtn(ZEvent ev)
    {
        // Runs once per star-up, then locks input for the whole animation.
        ZEventCenter.RemoveEventListener("GOD_UPSTAR_OPERATING", ResShengxingBtn);
        isUpStarEnd = false;
        LockScreen();
        SoundMgr.PlaySound(243);
        // Timeline from the reply: the main effect starts now; the three material effects start at
        // 0.5 seconds; the trail starts at 0.8 seconds and moves to the new star over 0.5 seconds.
        // The trail stops and the star burst plays at 1.4 seconds; the panel redraws at 2.5
        // seconds and the red hints at 2.6 seconds.
        view.ui_shengxing_tuowei01_ps.transform.position = view.Obj_shengxing1_inicon.transform.position;
        view.ui_shengxing_ps.Play();
        BehaviourUtil.DelayCall(0.5f, () => view.ui_shengxing01_ps.Play());
        BehaviourUtil.DelayCall(0.5f, () => view.ui_shengxing02_ps.Play());
        BehaviourUtil.DelayCall(0.5f, () => view.ui_shengxing03_ps.Play());
        BehaviourUtil.DelayCall(0.8f, () => view.ui_shengxing_tuowei01_ps.Play());
        // Reads starLv - 1 as the newly lit star, so starLv must already be at least 1 when this
        // reply arrives.
        Vector3 v = view.GridStarArray[godEquipUnit.starLv - 1].transform.position;
        iTween.MoveTo(view.ui_shengxing_tuowei01_ps.gameObject,
            iTween.Hash("position", v, "time", 0.5f, "delay", 0.8f));
        BehaviourUtil.DelayCall(1.4f, () => view.ui_shengxing_tuowei01_ps.Stop());
        view.ui_shengxing_xing_ps.transform.position = v;
        BehaviourUtil.DelayCall(1.4f, () => view.ui_shengxing_xing_ps.Play());
        BehaviourUtil.DelayCall(2.5f, () => UpdateUpStarPanel());
        BehaviourUtil.DelayCall(2.6f, () => UpdateRedHint());
    }

    private void LoadShengxingWindow(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener("GOD_UPSTAR_OPENWINDOW", LoadShengxingWindow);
        // The 2.7-second delay comes after the 2.5 and 2.6-second redraws, so the flags clear only
        // once the animation is done. The window opens only when both event arguments are true.
        delayID = BehaviourUtil.DelayCall(2.7f, () =>
        {
            isUpStarEnd = true;
            UnLockScreen();
            if ((bool)ev.arg && (bool)ev.arg1)
            {
                ALDAREX.FaceCenter.OpenGodUpStarWindowFace();
            }
        });
    }

    private bool isCanUpStar()
    {
        // When a third material is configured, the owned count must exceed the needed count rather
        // than equal it. With 5 needed, 5 owned gives false and 6 gives true.
        if (godEquipUnit.upStarProp[2] > 0)
        {
            if (godEquipUnit.starLv < godEquipData.maxStarLv &&
                godEquipUnit.awakenLv >= godEquipUnit.nowStarCfg.awaken_level &&
                ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)godEquipUnit.upStarProp[0], godEquipUnit.upStarPropnum[0]) &&
                ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)godEquipUnit.upStarProp[1], godEquipUnit.upStarPropnum[1]) && 
                ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)godEquipUnit.upStarProp[2]) > godEquipUnit.upStarPropnum[2])
            {
                return true;
            }

            return false;
        }

        // Without a third material, only the star cap, the awaken level and the first two
        // materials are checked.
        if (godEquipUnit.starLv < godEquipData.maxStarLv &&
            godEquipUnit.awakenLv >= godEquipUnit.nowStarCfg.awaken_level &&
            ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)godEquipUnit.upStarProp[0], godEquipUnit.upStarPropnum[0]) &&
            ALDAREX.GameDataMgr.propData.IshavePropByNum((uint) godEquipUnit.upStarProp[1], godEquipUnit.upStarPropnum[1]))
        {
            return true;
        }

        return false;
    }

    private bool isAdvance()
    {
        // Advancing is blocked at the maximum advance level, below the star level the current
        // train config needs, or when either advance material is short.
        if (godEquipUnit.advanceLv >= godEquipData.maxAdvacneLv ||
            godEquipUnit.starLv < godEquipUnit.nowTrainCfg.star_level ||
            ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)godEquipUnit.advancedProp[0]) <
            godEquipUnit.advancedPropnum[0] ||
            ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)godEquipUnit.advancedProp[1]) <
            godEquipUnit.advancedPropnum[1])
        {
            return false;
        }

        return true;
    }

    private void CloseMainGod(ZEvent ev)
    {
        // The event's first argument, cast to bool, shows or hides the model effect anchor.
        view.GodEquipEffect_go.SetActive((bool)ev.arg);
    }

    private void OnClickGoToProp(GameObject go)
    {
        for (int i = 0; i < view.GridStarPropArray.Length; i++)
        {
            // Opens the getway face for the clicked slot's prop, except for prop id 4000002.
            if (go == view.GridStarPropArray[i] && godEquipUnit.upStarProp[i] != 4000002)
            {
                ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, (uint)godEquipUnit.upStarProp[i]);
                ALDAREX.FaceCenter.OpenPropGetwayFace();
            }
        }
    }

    private void OnClickStarIntroduction(GameObject go)
    {
        // Opens the help face with two localized strings for the title and the body.
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(500156), JSUtil.FormatUIString(500157));
    }

    public override void OnClose()
    {
        // Stops ZUpdate and destroys the loaded model so the next OnOpen loads it again for
        // whichever unit is current then.
        AllUpdate.RemoveUpdate(this);
        if (GodEffect != null)
        {
            UnityEngine.Object.Destroy(GodEffect);
            GodEffect = null;
        }

        view.effectExchange_go.SetActive(false);

        // Resets the star-up flag and the lock, so a close during an animation does not leave the
        // panel locked on its next open.
        isUpStarEnd = true;
        UnLockScreen();
        // Stops only the delayed call whose handle was stored last.
        BehaviourUtil.StopCoroutine(delayID);
        ZEventCenter.RemoveEventListener("USING_PROP", UpdatePanel);
        ZEventCenter.RemoveEventListener("EV_GODEQUIP_STRENG", StrengthBack);
        ZEventCenter.RemoveEventListener("EV_GODEQUIP_AWAKEN", AwakenBack);
        ZEventCenter.RemoveEventListener("EV_GODEQUIP_REFINEINFO", UpdatePanel);
        ZEventCenter.RemoveEventListener("EV_GODEQUIP_REFINE", UpdatePanel);
        ZEventCenter.RemoveEventListener("EV_GODEQUIP_REFINESURE", RefineSureBack);
        ZEventCenter.RemoveEventListener("GOD_GEM_EQUIP", UpdatePanel);
        ZEventCenter.RemoveEventListener("GOD_GEM_UNINSTALL", UpdatePanel);
        ZEventCenter.RemoveEventListener("GOD_GEM_BUTTONUPDATE", SetButtonDisabledInZevent);
        ZEventCenter.RemoveEventListener("LOGIN_SERVER", OnLoginServer);
        // The star-up one-shot listeners are removed too, in case the panel closed before their
        // replies came.
        ZEventCenter.RemoveEventListener("GOD_UPSTAR_OPERATING", ResShengxingBtn);
        ZEventCenter.RemoveEventListener("GOD_UPSTAR_OPENWINDOW", LoadShengxingWindow);
        ZEventCenter.RemoveEventListener("GOD_ADVANCE_UPDATEREDPOINT", UpdatePanel);
        ZEventCenter.RemoveEventListener("GOD_CLOSEUPSTAR", CloseMainGod);
    }

    public override void OnDestroy()
    {
        // Drops the data references and releases every item wrapper. OnInit would have to run
        // again before this mediator could be reused.
        godEquipData = null;
        curRefineProp = null;
        godEquipUnit = null;
        redPointDic.Clear();
        itemTogDic.Clear();
        ItemBase.ClearItemBase(togItemDic);
        ItemBase.ClearItemBase(godGemsItemDic);
        ItemBase.ClearItemBase(strengPropList);
        ItemBase.ClearItemBase(awakenPropList);
        ItemBase.ClearItemBase(refineItemList);
        ItemBase.ClearItemBase(upStarPropList);
        ItemBase.ClearItemBase(godGemInfoItemList);
        if (GodEffect != null)
        {
            UnityEngine.Object.Destroy(GodEffect);
            GodEffect = null;
        }
    }


    public void ZUpdate()
    {
        // Counts real frame time only during the cooldown; at 60 frames per second, 1.2 seconds
        // takes about 72 frames.
        if (isButtonCD)
        {
            CDtime += Time.deltaTime;
            if (CDtime >= buttonCD)
            {
                SetButtonCanAbled();
            }
        }
    }

    private enum GodEquipRefineType
    {
        Normal,
        High,
        Super
    }

    /// <summary>
    /// Values 0 to 6 double as MToggleItem.ToggleValue and as loop indices in InitToggle, so moving
    /// a member changes which button opens which tab.
    /// </summary>
    public enum GodEquipFaceToggle
    {
        Info,
        Strength,
        Awaken,
        UpStar,
        Refine,
        Gem,
        Pass
    }
}
