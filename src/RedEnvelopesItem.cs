/*
 * Drives one red-envelope tile that shows either a sendable envelope (UpdateOutItem with an
 * OutRedEnvelopesPersonalUnit) or a grabbable one (UpdateGrabItem with a
 * GrabRedEnvelopesPersonalUnit). OnAwake looks up the child widgets by path, makes the whole tile
 * call GrabRedEnvelopesClick, and registers with AllUpdate so ZUpdate ticks the send countdown.
 * OnDestroy removes that registration. The click handler picks the stored unit to act on from the
 * shared redEnvelopesData.state: 0 uses the grab unit and 1 the out unit, so the matching Update
 * method must have been called first. Clicks send MsgRedEnvelopes requests and also change the
 * shared data and the sprite locally, without waiting for a reply.
 */
using UI;
using UnityEngine;
using ZMG;

public class RedEnvelopesItem : ItemBase, IZUpdate
{
    public const string NAME = "UI/RedEnvelopesUI/RedEnvelopesItem.prefab";

    public UILabel VIPRed_txt;

    public UILabel LookHand_txt;

    public GameObject OutRedEnvelop_go;

    public UISprite YuanbaoOnly_sp;

    public UILabel YuanBaoNumOnly_txt;

    public UILabel TimeNumOnly_txt;

    public UILabel Grab_txt;

    public GameObject GradRedEnvelop_go;

    public UILabel AlreadyReceived_txt;

    public UILabel Name_txt;

    public GameObject Icon_go;

    public GameObject UI_jiemianhongbao_go;

    /// <summary>
    /// Local position computed for the grab effect in GrabRedEnvelopesClick.
    /// </summary>
    public float positionX;

    public float positionY;

    /// <summary>
    /// Head icon built on Icon_go in OnAwake, filled in UpdateGrabItem and cleared in OnDestroy.
    /// </summary>
    private InstanceIconItem Inicon_head_inicon = null;

    /// <summary>
    /// Unit shown by UpdateOutItem and read by ZUpdate and by the state-1 click branch. ZUpdate
    /// does nothing while it is null.
    /// </summary>
    private OutRedEnvelopesPersonalUnit redEnvelopesPersonalUnit;

    /// <summary>
    /// Unit shown by UpdateGrabItem and read by the state-0 click branch.
    /// </summary>
    private GrabRedEnvelopesPersonalUnit grabRedEnvelopesPersonalUnit;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        VIPRed_txt = mTransform.Find("VIPRed_txt").GetComponent<UILabel>();
        LookHand_txt = mTransform.Find("LookHand_txt").GetComponent<UILabel>();
        OutRedEnvelop_go = mTransform.Find("OutRedEnvelop_go").gameObject;
        YuanbaoOnly_sp = mTransform.Find("OutRedEnvelop_go/YuanbaoOnly_sp").GetComponent<UISprite>();
        YuanBaoNumOnly_txt = mTransform.Find("OutRedEnvelop_go/YuanBaoNumOnly_txt").GetComponent<UILabel>();
        TimeNumOnly_txt = mTransform.Find("OutRedEnvelop_go/TimeNumOnly_txt").GetComponent<UILabel>();
        Grab_txt = mTransform.Find("OutRedEnvelop_go/Grab_txt").GetComponent<UILabel>();
        GradRedEnvelop_go = mTransform.Find("GradRedEnvelop_go").gameObject;
        AlreadyReceived_txt = mTransform.Find("GradRedEnvelop_go/AlreadyReceived_txt").GetComponent<UILabel>();
        Name_txt = mTransform.Find("GradRedEnvelop_go/Name_txt").GetComponent<UILabel>();
        Icon_go = mTransform.Find("GradRedEnvelop_go/Icon_go").gameObject;
        UI_jiemianhongbao_go = mTransform.Find("UI_jiemianhongbao_go").gameObject;
        Inicon_head_inicon = new InstanceIconItem(Icon_go.transform, IconType.Icon_player);
        UIEventListener.Get(mTransform.gameObject).onClick = GrabRedEnvelopesClick;
        // With this registration ZUpdate runs on every update tick until OnDestroy removes it.
        AllUpdate.AddUpdate(this);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        VIPRed_txt = null;
        LookHand_txt = null;
        OutRedEnvelop_go = null;
        YuanbaoOnly_sp = null;
        YuanBaoNumOnly_txt = null;
        TimeNumOnly_txt = null;
        Grab_txt = null;
        GradRedEnvelop_go = null;
        AlreadyReceived_txt = null;
        Name_txt = null;
        Icon_go = null;
        UI_jiemianhongbao_go = null;
        Inicon_head_inicon.Clear();
        Inicon_head_inicon = null;
        redEnvelopesPersonalUnit = null;
        AllUpdate.RemoveUpdate(this);
    }

    public void UpdateOutItem(OutRedEnvelopesPersonalUnit _redEnvelopesPersonalUnit)
    {
        redEnvelopesPersonalUnit = _redEnvelopesPersonalUnit;
        // The same tile can show either layout, so each Update method switches both halves and
        // resets VIPRed_txt's position, which the other layout also moves.
        OutRedEnvelop_go.SetActive(true);
        GradRedEnvelop_go.SetActive(false);
        UI_jiemianhongbao_go.SetActive(false);
        VIPRed_txt.transform.localPosition = new Vector3(-3f, -67f, 0f);
        // sentState 0 shows the countdown on sprite hongbao03. A value of 1 shows LookHand_txt on
        // hongbao01. Any other value hides the whole tile, though the amount and name below are
        // still written.
        switch (_redEnvelopesPersonalUnit.sentState)
        {
            case 0u:
                Grab_txt.text = JSUtil.FormatUIString(500026);
                mTransform.GetComponent<UISprite>().spriteName = "hongbao03";
                LookHand_txt.gameObject.SetActive(false);
                TimeNumOnly_txt.gameObject.SetActive(true);
                break;
            case 1u:
                Grab_txt.text = JSUtil.FormatUIString(500025);
                mTransform.GetComponent<UISprite>().spriteName = "hongbao01";
                LookHand_txt.gameObject.SetActive(true);
                TimeNumOnly_txt.gameObject.SetActive(false);
                break;
            default:
                mTransform.gameObject.SetActive(false);
                break;
        }
        // The amount and display name come from the unit's config through GetCfg.
        YuanBaoNumOnly_txt.text = _redEnvelopesPersonalUnit.GetCfg().itemNum.ToString();
        VIPRed_txt.text = _redEnvelopesPersonalUnit.GetCfg().show_name;
    }

    public void UpdateGrabItem(GrabRedEnvelopesPersonalUnit luckyMoneyList)
    {
        grabRedEnvelopesPersonalUnit = luckyMoneyList;
        GradRedEnvelop_go.SetActive(true);
        OutRedEnvelop_go.SetActive(false);
        VIPRed_txt.text = luckyMoneyList.GetCfg().show_name;
        UI_jiemianhongbao_go.SetActive(false);
        Name_txt.text = luckyMoneyList.roleName;
        // An unrobbed envelope shows the sender's head icon with the name and VIP text moved down.
        // A robbed one hides the icon and shows AlreadyReceived_txt.
        if (luckyMoneyList.isRobbed == 0u)
        {
            Name_txt.transform.localPosition = new Vector3(-1f, -136f, 0f);
            mTransform.GetComponent<UISprite>().spriteName = "hongbao03";
            VIPRed_txt.transform.localPosition = new Vector3(-2f, -178f, 0f);
            LookHand_txt.gameObject.SetActive(false);
            Icon_go.SetActive(true);
            // The head and frame are applied in the callback given to SetIconType, not directly
            // here.
            Inicon_head_inicon.SetIconType(() =>
            {
                Inicon_head_inicon.PlayerIcon.InitHeadOrFrame(luckyMoneyList.head, luckyMoneyList.headFrame);
            });
            AlreadyReceived_txt.gameObject.SetActive(false);
        }
        else if (luckyMoneyList.isRobbed == 1u)
        {
            Icon_go.SetActive(false);
            mTransform.GetComponent<UISprite>().spriteName = "hongbao01";
            VIPRed_txt.transform.localPosition = new Vector3(-3f, -136f, 0f);
            AlreadyReceived_txt.gameObject.SetActive(true);
            LookHand_txt.gameObject.SetActive(true);
            Name_txt.transform.localPosition = new Vector3(-1f, -78f, 0f);
        }
    }

    public void ZUpdate()
    {
        // The countdown only updates while the data is in state 1 and this envelope is unsent.
        // Otherwise the label keeps its last text.
        if (redEnvelopesPersonalUnit != null && ALDAREX.GameDataMgr.redEnvelopesData.state == 1u && redEnvelopesPersonalUnit.sentState == 0u)
        {
            // When Time() returns 1, UI string 500029 is shown instead of a formatted time.
            if (redEnvelopesPersonalUnit.Time() != 1)
            {
                TimeNumOnly_txt.text = JSUtil.FormatStrTime(redEnvelopesPersonalUnit.Time());
            }
            else
            {
                TimeNumOnly_txt.text = JSUtil.FormatUIString(500029);
            }
        }
    }

    public void GrabRedEnvelopesClick(GameObject go)
    {
        // In state 0 the tile belongs to the grab list. An unrobbed envelope plays the effect and
        // then grabs. A robbed one asks for its record.
        if (ALDAREX.GameDataMgr.redEnvelopesData.state == 0u)
        {
            if (grabRedEnvelopesPersonalUnit.isRobbed == 0u)
            {
                ALDAREX.GameDataMgr.redEnvelopesData.isEffectOpen = 2;
                
                UI_jiemianhongbao_go.SetActive(true);
                // The effect is placed at fixed offsets minus its parent's position, and
                // vertically also minus the great-grandparent's y, plus 106. Example: a parent at
                // (100, -50) and a great-grandparent y of 20 give X = 347 - 100 = 247 and Y = -153
                // + 50 - 20 + 106 = -17.
                positionX = 347f - UI_jiemianhongbao_go.transform.parent.localPosition.x;
                positionY = -153f - UI_jiemianhongbao_go.transform.parent.localPosition.y - UI_jiemianhongbao_go.transform.parent.parent.parent.localPosition.y + 106f;
                UI_jiemianhongbao_go.transform.localPosition = new Vector3(positionX, positionY, 0f);
                // After 0.8 s the effect hides, the grab request is sent, and the envelope is
                // marked robbed locally: it is removed from canGrabList and isRobbed is set on the
                // dictionary entry for its lmUID. That dictionary must hold an entry for this
                // lmUID.
                BehaviourUtil.DelayCall(0.8f, delegate
                {
                    UI_jiemianhongbao_go.SetActive(false);
                    MsgRedEnvelopes.Instance.ReqGrabRedEnvelopes(grabRedEnvelopesPersonalUnit.lmUID);
                    ALDAREX.GameDataMgr.redEnvelopesData.canGrabList.Remove(grabRedEnvelopesPersonalUnit);
                    ALDAREX.GameDataMgr.redEnvelopesData._grabRedEnvelopesPersonalDic[grabRedEnvelopesPersonalUnit.lmUID].isRobbed = 1u;
                    mTransform.GetComponent<UISprite>().spriteName = "hongbao01";
                });
            }
            else
            {
                if (grabRedEnvelopesPersonalUnit.isRobbed == 1u)
                {
                    MsgRedEnvelopes.Instance.ReqHongBaoJiLuQingQiu(grabRedEnvelopesPersonalUnit.lmUID);
                }
            }
        }
        else
        {
            // In state 1 the tile belongs to the send list. An unsent envelope is sent, and a sent
            // one asks for its record.
            if (ALDAREX.GameDataMgr.redEnvelopesData.state == 1u)
            {
                if (redEnvelopesPersonalUnit.sentState == 0u)
                {
                    // CanRefresh is a single flag on the shared data, so across all tiles at most
                    // one send request goes out per second. A click inside that window shows
                    // string 50124 and sends nothing.
                    if (!ALDAREX.GameDataMgr.redEnvelopesData.CanRefresh)
                    {
                        FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROE_RIGHT, 0, JSUtil.FormatUIString(50124));
                        return;
                    }
                    ALDAREX.GameDataMgr.redEnvelopesData.CanRefresh = false;
                    BehaviourUtil.DelayCall(1f, delegate
                    {
                        ALDAREX.GameDataMgr.redEnvelopesData.CanRefresh = true;
                    });
                    MsgRedEnvelopes.Instance.ReqOutRedEnvelopes(redEnvelopesPersonalUnit.lmUID);
                    // The unit the data holds for this lmUID is marked sent at once, before any
                    // reply arrives.
                    ALDAREX.GameDataMgr.redEnvelopesData.OutRedEnvelopesPersonalUnit(redEnvelopesPersonalUnit.lmUID).sentState = 1u;
                    mTransform.GetComponent<UISprite>().spriteName = "hongbao01";
                }
                else
                {
                    if (redEnvelopesPersonalUnit.sentState == 1u)
                    {
                        MsgRedEnvelopes.Instance.ReqHongBaoJiLuQingQiu(redEnvelopesPersonalUnit.lmUID);
                    }
                }
            }
        }
    }
}
