/*
 * Displays one mineral unit slot on an area map. SetFaceData places and shows the slot and stores
 * its config and unit data. SetView then picks which child nodes are visible from the unit's
 * status and fills the owner names, head icons, hp bar and ore output. PlayEffect replays the icon
 * tweens and raises a light event plus one hp-loss event per fight record. While the slot is in
 * use, Update mirrors the fight time into a number sprite and loops the ore label's rise-and-fade.
 * SetHide returns the slot to a free state that Update skips.
 */
using UnityEngine;
using ZMG;

public class GISAUnit : UI.ItemBase
{
    /// <summary>
    /// Prefab path. The child paths searched in OnAwake must exist under this prefab, because Find
    /// returns null and the following GetComponent call then throws.
    /// </summary>
    public const string NAME = "UI/GrabInterServiceUI/GISAItem.prefab";
    private UISprite bg_sp;
    private UILabel state_txt;
    private GameObject nb_go;

    private UILabel unionName_txt;
    private UILabel roleName_txt;
    private UILabel OreNum_txt;

    private GameObject none_go;
    private GameObject hpbg_go;
    private UISprite hp_sp;
    private GameObject effect_go;

    private UISprite time_sp;

    private GameObject iconbgEffect_go;
    public GameObject iconbg_go;

    private InstanceIconItem nameIcon;
    private InstanceIconItem nameeffectIcon;

    private JSCCrossdigMineralCfg mineralCfg;
    private GrabInterServiceData.AreaInfo.Unit areaUnit;
    private GrabInterServiceData.Area area;
    private JSCCrossdigMineraldesCfg mineralDesCfg;
    /// <summary>
    /// Last fight time copied from areaUnit.fightTime in Update. It starts at 0, so a first
    /// fightTime of 0 never sets the time sprite. OnClickItem reads it to block status 4 clicks.
    /// </summary>
    private int mTime = 0;

    /// <summary>
    /// Seconds into the one-second ore label loop; Update wraps it back to 0 once it passes 1.
    /// </summary>
    private float aniTime = 0f;

    /// <summary>
    /// True while the slot holds no unit. SetFaceData clears it, SetHide sets it, and Update
    /// returns at once while it is set.
    /// </summary>
    private bool isFree = true;

    /// <summary>
    /// All tweeners found on iconbg_go; PlayEffect restarts them together, and does the same with
    /// the effect node's tweeners below.
    /// </summary>
    private UITweener[] iconbgTweenArr;

    private UITweener[] iconbgEffectTweenArr;

    private HeroUnit hero;

    private float lastAmount = 1.0f;

    private uint delayID;

    /// <summary>
    /// Resolves every child by path once and caches it. It also wires bg_sp's click to OnClickItem
    /// and caches all tweeners on the two icon nodes for PlayEffect.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        bg_sp = mTransform.Find("bg_sp").GetComponent<UISprite>();
        state_txt = mTransform.Find("state_txt").GetComponent<UILabel>();
        nb_go = mTransform.Find("nb_go").gameObject;
        iconbg_go = mTransform.Find("nb_go/iconbg_go").gameObject;
        unionName_txt = mTransform.Find("nb_go/unionName_txt").GetComponent<UILabel>();
        roleName_txt = mTransform.Find("nb_go/roleName_txt").GetComponent<UILabel>();
        OreNum_txt = mTransform.Find("nb_go/OreNum_txt").GetComponent<UILabel>();
        iconbgEffect_go = mTransform.Find("nb_go/iconbgEffect_go").gameObject;

        none_go = mTransform.Find("none_go").gameObject;
        time_sp = mTransform.Find("time_sp").GetComponent<UISprite>();
        hpbg_go = mTransform.Find("hpbg_go").gameObject;
        hp_sp = mTransform.Find("hpbg_go/hp_sp").GetComponent<UISprite>();
        effect_go = mTransform.Find("effect_go").gameObject;

        nameeffectIcon = new InstanceIconItem(mTransform.Find("nb_go/iconbgEffect_go/nameeffect_go").gameObject, IconType.Icon_player);
        nameIcon = new InstanceIconItem(mTransform.Find("nb_go/iconbg_go/name_go").gameObject, IconType.Icon_player);

        UIEventListener.Get(bg_sp.gameObject).onClick = OnClickItem;
        iconbgTweenArr = iconbg_go.GetComponents<UITweener>();
        iconbgEffectTweenArr = iconbgEffect_go.GetComponents<UITweener>();

    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        bg_sp = null;
        state_txt = null;
        nb_go = null;
        iconbg_go = null;
        // The two icon items get Clear called before their references are dropped; the other
        // fields are only nulled.
        nameIcon.Clear(); nameIcon = null;
        unionName_txt = null;
        roleName_txt = null;
        OreNum_txt = null;
        iconbgEffect_go = null;
        nameeffectIcon.Clear(); nameeffectIcon = null;
        none_go = null;
        time_sp = null;
        hpbg_go = null;
        hp_sp = null;
        effect_go = null;
        iconbgTweenArr = null;
        iconbgEffectTweenArr = null;

        mineralCfg = null;
        areaUnit = null;
        area = null;
        hero = null;
        mineralDesCfg = null;

    }

    /// <summary>
    /// Binds a free slot to a unit. It marks the slot in use, moves it to pos, shows it and hides
    /// the kill effect node left from an earlier use. It then stores the data, uses colour as the
    /// background sprite name and builds the view. It must run before Update or a click reads
    /// areaUnit.
    /// </summary>
    public void SetFaceData(JSCCrossdigMineralCfg _mineralCfg, GrabInterServiceData.AreaInfo.Unit _areaUnit, GrabInterServiceData.Area _area, Vector3 pos, string colour)
    {
        isFree = false;
        mTransform.localPosition = pos;
        mTransform.gameObject.SetActive(true);

        iconbgEffect_go.SetActive(false);

        mineralCfg = _mineralCfg;
        areaUnit = _areaUnit;
        area = _area;

        bg_sp.spriteName = colour;

        SetView();
    }

    private void SetView()
    {
        // hero is reset on each call and is looked up only when the leader's hero id is above 0;
        // otherwise it stays null.
        hero = null;
        if (areaUnit.leader.heroID > 0)
        {
            hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(areaUnit.leader.heroID);
        }

        mineralDesCfg = CfgMgr.Instance.GetCrossdigMineraldesCfg((int)areaUnit.unitID);
        // Output grows by 10% per buff point and is truncated to int. For example, output_se 105
        // with buff 3 gives 105 * 1.3 = 136.5, shown as 136.
        OreNum_txt.text = JSUtil.FormatUIString(50632, (int)(mineralDesCfg.output_se * (1f + areaUnit.buff * 0.1f)));

        // The hp bar is shown first. Status 1 and 3 hide it again, while 2 and 4 keep it. Any
        // other status leaves every other node as the previous call set it.
        hpbg_go.gameObject.SetActive(true);
        // hp is read as a percentage. For example, hp 40 gives a fill of 0.4, which is below 0.5
        // and so picks the second sprite name.
        float amount = areaUnit.hp / 100f;
        switch (areaUnit.status)
        {
            // Only none_go stays visible, and the fill is zeroed.
            case 1:
                bg_sp.gameObject.SetActive(false);
                state_txt.gameObject.SetActive(false);
                nb_go.SetActive(false);
                time_sp.gameObject.SetActive(false);
                hpbg_go.SetActive(false);
                lastAmount = hp_sp.fillAmount = 0f;
                none_go.SetActive(true);
                break;
            // Shows the owner block with both head icons, the union and role names and the hp bar,
            // replays the effects, then stores the fill.
            case 2:
                bg_sp.gameObject.SetActive(true);
                state_txt.gameObject.SetActive(false);
                nb_go.SetActive(true);
                time_sp.gameObject.SetActive(false);
                none_go.SetActive(false);
                nameIcon.SetIconType(() => {
                    nameIcon.PlayerIcon.InitHeadOrFrame(areaUnit.head, areaUnit.headFrame);
                });
                nameeffectIcon.SetIconType(() => {
                    nameeffectIcon.PlayerIcon.InitHeadOrFrame(areaUnit.head, areaUnit.headFrame);
                });
                unionName_txt.text = areaUnit.unionName;
                roleName_txt.text = JSUtil.FormatUIString("{0}", areaUnit.roleName);

                hp_sp.spriteName = amount >= 0.5f ? "lvxt" : "hongxt";
                PlayEffect(amount);
                lastAmount = hp_sp.fillAmount = amount;
                break;
            // Shows only the background and the state label; the owner block and hp bar are hidden
            // and the fill is zeroed.
            case 3:
                bg_sp.gameObject.SetActive(true);
                state_txt.gameObject.SetActive(true);
                nb_go.SetActive(false);
                time_sp.gameObject.SetActive(false);
                none_go.SetActive(false);
                hpbg_go.SetActive(false);
                lastAmount =hp_sp.fillAmount = 0f;
                break;
            // Like status 2, but also shows the fight time sprite. The effect head icon is
            // refreshed only when the unit is not killed.
            case 4:
                bg_sp.gameObject.SetActive(true);
                state_txt.gameObject.SetActive(false);
                nb_go.SetActive(true);
                time_sp.gameObject.SetActive(true);
                none_go.SetActive(false);
                nameIcon.SetIconType(() => {
                    nameIcon.PlayerIcon.InitHeadOrFrame(areaUnit.head, areaUnit.headFrame);
                });
                unionName_txt.text = areaUnit.unionName;
                roleName_txt.text =JSUtil.FormatUIString("{0}", areaUnit.roleName);

                hp_sp.spriteName = amount >= 0.5f ? "lvxt" : "hongxt";
                PlayEffect(amount);
                if (!areaUnit.isKilled)
                {
                    nameeffectIcon.SetIconType(() => {
                        nameeffectIcon.PlayerIcon.InitHeadOrFrame(areaUnit.head, areaUnit.headFrame);
                    });
                }
                lastAmount = hp_sp.fillAmount = amount;
                break;
            default: break;
        }
    }



    /// <summary>
    /// Frees the slot. Update stops touching it, the label loop restarts from 0 on the next use,
    /// and both the slot and its kill effect node are hidden.
    /// </summary>
    public void SetHide()
    {
        isFree = true;
        BehaviourUtil.StopCoroutine(delayID);
        aniTime = 0f;
        mTransform.gameObject.SetActive(false);
        iconbgEffect_go.SetActive(false);
    }



    /// <summary>
    /// Returns at once when the unit has no fight records, so no event or tween fires. Otherwise it
    /// raises a light event at the slot's local position and restarts every icon tween. It then
    /// raises one hp event per fight record, with text built from that record's name and lost hp.
    /// When the unit is killed, it also shows the effect node and restarts its tweens.
    /// </summary>
    public void PlayEffect(float amount )
    {

        if (areaUnit.fight == null)
        {
            return;

        }

        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("GISA_PALY_LIGHT", mTransform.localPosition));

         for (int i = 0; i < iconbgTweenArr.Length; i++)
          { 
              // Resetting before PlayForward makes each tween replay from its start, even if it
              // already ran.
              iconbgTweenArr[i].ResetToBeginning();
              iconbgTweenArr[i].PlayForward();
          }

        if (areaUnit.fight != null)
        {
             for (int i = 0; i < areaUnit.fight.Length; i++)
             {
                 string txt = JSUtil.FormatUIString(50633, areaUnit.fight[i].name, areaUnit.fight[i].lossHp);
                 CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("GISA_PALY_HP", mTransform.localPosition, txt));
             }
        }

        if (areaUnit.isKilled)
        {
            iconbgEffect_go.SetActive(true);
            for (int i = 0; i <iconbgEffectTweenArr.Length; i++)
            {
                iconbgEffectTweenArr[i].ResetToBeginning();
                iconbgEffectTweenArr[i].PlayForward();
            }
        }

    }


    /// <summary>
    /// Checks run in order, and the first match shows a message and stops. The order is: a face
    /// timer above 0, the unit being the player's own, then the unit being in the player's union.
    /// Status 2 or 3 then sends Req15111 with the area and unit locations. Status 4 sends it only
    /// when mTime is below 0, so a fight time of 3 shows a message instead. Other statuses do
    /// nothing.
    /// </summary>
    private void OnClickItem(GameObject go)
    {
        if (ALDAREX.FaceCenter.grabInterServiceAreaFaceMdt.time > 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_COMMON_SETTING, 0, JSUtil.FormatUIString(50627));
            return;
        }
        if (ALDAREX.GameDataMgr.playerData.ID == areaUnit.roleID)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_COMMON_SETTING, 0, JSUtil.FormatUIString(50631));
            return;
        }
        if (ALDAREX.GameDataMgr.playerData.UnionID == areaUnit.unionId)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_COMMON_SETTING, 0, JSUtil.FormatUIString(50639));
            return;
        }
        if (areaUnit != null)
        {
            if (areaUnit.status == 2u || areaUnit.status == 3u)
            {
                MsgGrabInterService.Instance.Req15111(area.location, areaUnit.location);
            }
            else if (areaUnit.status == 4u)
            {
                if (mTime >= 0)
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_COMMON_SETTING, 0, JSUtil.FormatUIString(50630));
                    return;
                }
                MsgGrabInterService.Instance.Req15111(area.location, areaUnit.location);

            }
        }
    }

    public void Update()
    {
        if (isFree)
        {
            return;
        }

        if (areaUnit.leader.heroID > 0)
        {
            
             if (Input.GetKeyDown(KeyCode.I))
             {
                 PlayEffect(95f);
             }

              if (Input.GetKeyDown(KeyCode.U))
             {
                 PlayEffect(-1f);
             }
              if (Input.GetKeyDown(KeyCode.Y))
              {
                  CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("GISA_PALY_HP", mTransform.localPosition, "-100"));
              }
        }

        // Rebuilds the time sprite only when the fight time changes. The number itself is the
        // sprite name, so 5 becomes "5", and MakePixelPerfect resizes the sprite to fit that
        // image.
        if (mTime != areaUnit.fightTime)
        {
            mTime = areaUnit.fightTime;
            time_sp.spriteName = mTime.ToString();
            time_sp.MakePixelPerfect();
        }

        // Loops about once per second. At 0.5 s the label sits 35 units up with alpha 0.75, and it
        // nears 70 units up and alpha 0.5 before aniTime wraps to 0.
        aniTime += Time.deltaTime;
        if (aniTime > 1)
        {
            aniTime = 0f;
        }
        OreNum_txt.transform.localPosition = new Vector3(-7f, aniTime * 70f, 0f);
        OreNum_txt.alpha = 1f - 0.5f * aniTime;
    }
}
