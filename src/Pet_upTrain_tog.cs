/*
 * Drives a pet's training tab. It shows the pet's four training stats against the configured
 * totals for its train level, chooses which of the train, hundred-train and breach buttons to
 * show, and sends the matching requests through MsgPet. OpenItem stores the PetUnit and subscribes
 * to prop-use and pet-info events, which both refresh the view. Listeners for training and breach
 * responses are added only when a button is clicked, and each removes itself on its first call.
 * The isHundred flag, set at click time, tells ResTrain which response type to cast. CloseItem
 * removes every listener, stops pending float-text calls and resets each attribute row's effects.
 */
using CEvent;
using System;
using System.Collections.Generic;
using System.Linq;
using UI;
using UnityEngine;
using ZMG;

public class Pet_upTrain_tog : TogContentItemUI.TogContentMediatorBase<Pet_upTrain_togPanel>
{
    /// <summary>
    /// Resource path of the tab's prefab, returned as a constant.
    /// </summary>
    public override string Path
    {
        get
        {
            return "UI/PetsUI/PetsGrowup/Pet_upTrain_tog.prefab";
        }
    }

    /// <summary>
    /// Pet being shown. It is set in OpenItem and read by every handler, so none of them should run
    /// before OpenItem.
    /// </summary>
    private PetUnit data;
    /// <summary>
    /// One row per attribute object, built in OnInit in list order; indices 0 to 3 are attack, hp,
    /// physical defence and magical defence.
    /// </summary>
    private List<UIAttItem> attItemList = new List<UIAttItem>();
    /// <summary>
    /// Ids of the delayed float-text calls queued by ResBreach, kept so CloseItem can stop any that
    /// have not fired.
    /// </summary>
    private List<uint> _floatAttDelayIds = new List<uint>(); 

    /// <summary>
    /// Set by the click handlers just before a train request, so ResTrain knows whether its
    /// argument is a Response15631 (hundred) or a Response15619 (single).
    /// </summary>
    private bool isHundred;
    /// <summary>
    /// Breach texts waiting to float; PlayFloatAttribute takes them from the front one at a time.
    /// </summary>
    private List<string> _floatFileList = new List<string>();
    public override void OnInit()
    {
        base.OnInit();
        // Button handlers are bound once here; OpenItem and CloseItem only manage event listeners.
        UIEventListener.Get(view.Button_train_go).onClick = OnClickTrainBtn;
        UIEventListener.Get(view.Button_onceTrain_go).onClick = OnClickOnceTrainBtn;
        UIEventListener.Get(view.Button_breach_go).onClick = OnClickBreachBtn;

        // UpdatePanel addresses rows 0 to 3 directly, so the prefab must supply at least four
        // attribute objects.
        for (int i = 0; i < view.Obj_attribute_list.Count; i++)
        {
            var go = view.Obj_attribute_list[i];
            var attItem = new UIAttItem();
            attItem.OnAwake(go);
            attItemList.Add(attItem);
        }
    }

    public override void OpenItem(PetUnit petUt, int depth)
    {
        base.OpenItem(petUt, depth);

        // Only these two listeners last for the whole time the tab is open; the train and breach
        // response listeners are added per click.
        ZEventCenter.AddEventListener("USING_PROP", ResPropCost);
        ZEventCenter.AddEventListener("EV_PET_INFO", UpdatePanel);
        data = petUt;
        // Fills the view at once instead of waiting for the first pet-info event.
        UpdatePanel(null);
    }

    public override void CloseItem()
    {
        base.CloseItem();
        // Train and breach listeners are removed too, in case a request was still pending when the
        // tab closed.
        ZEventCenter.RemoveEventListener("EV_PET_UP_TRAIN", ResTrain);
        ZEventCenter.RemoveEventListener("USING_PROP", ResPropCost);
        ZEventCenter.RemoveEventListener("EV_PET_BREACH", ResBreach);
        ZEventCenter.RemoveEventListener("EV_PET_INFO", UpdatePanel);
        foreach (var id in _floatAttDelayIds)
        {
            BehaviourUtil.StopCoroutine(id);
        }
        _floatAttDelayIds.Clear();
        // Stops each row's delayed breach effects and puts its tween back at the start.
        for (int i = 0; i < attItemList.Count; i++)
        {
            attItemList[i].Clear();
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Lets every row release its component references.
        UIAttItem.ClearItemBase(attItemList);
    }

    /// <summary>
    /// Handler for EV_PET_INFO, and also called directly by OpenItem; the ev argument is not read.
    /// </summary>
    public void UpdatePanel(ZEvent ev)
    {
        view.Label_trainLv_txt.text = JSUtil.FormatUIString(5485, data.TrainLv);
        view.Label_power_txt.text = data.TrainPower.ToString();
        view.Label_attL_key_txt.text = EString.EFormat("{0}:\n{1}:",
                                        JSUtil.FormatUIString(5410),
                                        JSUtil.FormatUIString(5411));
        view.Label_attL_value_txt.text = EString.EFormat("{0}\n{1}",
                                        data.TrainAttack,
                                        data.TrainHp);
        view.Label_attR_key_txt.text = EString.EFormat("{0}:\n{1}:",
                                        JSUtil.FormatUIString(5412),
                                        JSUtil.FormatUIString(5413));
        view.Label_attR_value_txt.text = EString.EFormat("{0}\n{1}",
                                        data.TrainDef_phy,
                                        data.TrainDef_mag);
        // Config for the current train level; its *_all fields are the cumulative totals that the
        // four stats must reach.
        var curTrainTermCfg = CfgMgr.Instance.GetPetTrainCtrCfg(data.GetTrainCtrCfgId(data.TrainLv));
        // At level 0 the bars compare raw stats with the current totals. Above that, the previous
        // level's totals are subtracted from both sides, so each bar shows progress within the
        // current level only. Example: previous attack_all 100, current 300 and TrainAttack 200
        // give 100 of 200, a half-filled bar.
        if (data.TrainLv<=0)
        {
            attItemList[0].UpdateItem(0, data.TrainAttack, curTrainTermCfg.attack_all);
            attItemList[1].UpdateItem(1, data.TrainHp, curTrainTermCfg.hp_all);
            attItemList[2].UpdateItem(2, data.TrainDef_phy, curTrainTermCfg.def_phy_all);
            attItemList[3].UpdateItem(3, data.TrainDef_mag, curTrainTermCfg.def_mag_all);
        }
        else
        {
            var preTrainTermCfg = CfgMgr.Instance.GetPetTrainCtrCfg(data.GetTrainCtrCfgId(data.TrainLv - 1));
            attItemList[0].UpdateItem(0, data.TrainAttack - preTrainTermCfg.attack_all, curTrainTermCfg.attack_all - preTrainTermCfg.attack_all);
            attItemList[1].UpdateItem(1, data.TrainHp - preTrainTermCfg.hp_all, curTrainTermCfg.hp_all - preTrainTermCfg.hp_all);
            attItemList[2].UpdateItem(2, data.TrainDef_phy - preTrainTermCfg.def_phy_all, curTrainTermCfg.def_phy_all - preTrainTermCfg.def_phy_all);
            attItemList[3].UpdateItem(3, data.TrainDef_mag - preTrainTermCfg.def_mag_all, curTrainTermCfg.def_mag_all - preTrainTermCfg.def_mag_all);
        }

        // Each row contributes up to 25, so the four together reach 100 when every stat is full,
        // and dividing by 100 turns that into a fraction for GetPercent. Example: bars at 0.5, 1,
        // 0 and 0.5 give 12.5+25+0+12.5 = 50, i.e. 0.5.
        var numerator = 0f;

        for (int i = 0; i < attItemList.Count; i++)
        {
            numerator += attItemList[i].ProgressValue;
        }
        view.Label_progress_txt.text = EString.EFormat("{0}", JSUtil.GetPercent(numerator/100));

        // Cleared first so the lock text shows only in the level-too-low branch.
        view.Label_lockTerm_txt.text = "";
        // Past the max train level every button hides and nothing more can be requested.
        if (data.TrainLv >= PetsData.PET_MAX_TRAIN_LV + 1)
        {
            view.Button_breach_go.SetActive(false);
            view.Button_onceTrain_go.SetActive(false);
            view.Button_train_go.SetActive(false);
        }
        else if (data.Level >= curTrainTermCfg.level_limit)//进阶达到等级
        {
            if (CanBreach)//突破条件满足
            {
                view.Button_breach_go.SetActive(true);
                view.Button_onceTrain_go.SetActive(false);
                view.Button_train_go.SetActive(false);
                // At exactly PET_MAX_TRAIN_LV the breach button is shown but put into its disabled
                // state.
                JSUtil.SetButtonState(view.Button_breach_go, data.TrainLv != PetsData.PET_MAX_TRAIN_LV);
            }
            else//环练
            {
                // Stats still fall short of the totals, so single and hundred training are offered
                // instead.
                view.Button_breach_go.SetActive(false);
                view.Button_onceTrain_go.SetActive(true);
                view.Button_train_go.SetActive(true);
            }
        }
        else
        {
            // Pet level is below the config's level_limit, so every action hides and the required
            // level is shown.
            view.Button_breach_go.SetActive(false);
            view.Button_onceTrain_go.SetActive(false);
            view.Button_train_go.SetActive(false);
            view.Label_lockTerm_txt.text = JSUtil.FormatUIString(5489, curTrainTermCfg.level_limit);
        }

        // The cost display depends on CanBreach and TrainLv, which this refresh may have just
        // changed.
        ResPropCost(null);
    }

    private void ResTrain(ZEvent ev)
    {
        // Unsubscribes at once so that one click handles one response.
        ZEventCenter.RemoveEventListener("EV_PET_UP_TRAIN", ResTrain);
        string atAttr, atHp, phyAttr, magAttr;
        if (isHundred)
        {
            var res = (Response15631)ev.arg;
            // Non-negative gains get a plus sign in green; negative ones are red and already carry
            // their minus sign, so 5 shows as +5 and -3 as -3.
            atAttr = res.addValueAttack >= 0 ? JSUtil.GetGreenTxt(EString.EFormat("+{0}", res.addValueAttack))
                                            : JSUtil.GetRedTxt(EString.EFormat("{0}", res.addValueAttack));
            atHp = res.addValueHp >= 0 ? JSUtil.GetGreenTxt(EString.EFormat("+{0}", res.addValueHp))
                                             : JSUtil.GetRedTxt(EString.EFormat("{0}", res.addValueHp));
            phyAttr = res.addValueDefPhy >= 0 ? JSUtil.GetGreenTxt(EString.EFormat("+{0}", res.addValueDefPhy))
                                             : JSUtil.GetRedTxt(EString.EFormat("{0}", res.addValueDefPhy));
            magAttr = res.addValueDefMag >= 0 ? JSUtil.GetGreenTxt(EString.EFormat("+{0}", res.addValueDefMag))
                                             : JSUtil.GetRedTxt(EString.EFormat("{0}", res.addValueDefMag));
        }
        else
        {
            var res = (Response15619)ev.arg;
            atAttr = res.addValueAttack >= 0 ? JSUtil.GetGreenTxt(EString.EFormat("+{0}", res.addValueAttack))
                                            : JSUtil.GetRedTxt(EString.EFormat("{0}", res.addValueAttack));
            atHp = res.addValueHp >= 0 ? JSUtil.GetGreenTxt(EString.EFormat("+{0}", res.addValueHp))
                                             : JSUtil.GetRedTxt(EString.EFormat("{0}", res.addValueHp));
            phyAttr = res.addValueDefPhy >= 0 ? JSUtil.GetGreenTxt(EString.EFormat("+{0}", res.addValueDefPhy))
                                             : JSUtil.GetRedTxt(EString.EFormat("{0}", res.addValueDefPhy));
            magAttr = res.addValueDefMag >= 0 ? JSUtil.GetGreenTxt(EString.EFormat("+{0}", res.addValueDefMag))
                                             : JSUtil.GetRedTxt(EString.EFormat("{0}", res.addValueDefMag));
        }
        // All four deltas float in one text, then each row plays its up particle.
        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.PetTrainUp, 0, atAttr, atHp, phyAttr, magAttr);
        for (int i = 0; i < attItemList.Count; i++)
        {
            attItemList[i].PlayUpEffect();
        }
    }

    private void ResPropCost(ZEvent ev)
    {
        uint propId = 0;
        uint propNum = 0;
        // The item and the amount per training come from the current train level's config.
        var curTrainTermCfg = CfgMgr.Instance.GetPetTrainCtrCfg(data.GetTrainCtrCfgId(data.TrainLv));
        // While a breach is available the cost counter hides; the owned count below is still
        // refreshed.
        if (CanBreach)
            view.Obj_cost_num_go.SetActive(false);
        else
            view.Obj_cost_num_go.SetActive(true);
        propId = (uint)curTrainTermCfg.item;
        propNum = (uint)curTrainTermCfg.itemnum;
        //道具种类
        PropUnit cPropUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(propId);
        view.Sprite_have_icon_sp.spriteName = cPropUnit.config.largeIcon;
        view.Sprite_cost_icon_sp.spriteName = cPropUnit.config.largeIcon;
        //我拥有的
        var haveNum = cPropUnit.num;
        view.Label_have_num_txt.text = haveNum.ToString();
        //消耗道具数量
        if (data.TrainLv > PetsData.PET_MAX_TRAIN_LV)
        {
            // Beyond the max train level no cost applies, so the amount is blanked and the colour
            // check skipped.
            view.Label_cost_num_txt.text = "";
            return;
        }
        // Green when the owned count covers one training, red otherwise; owning 3 against a cost
        // of 5 shows a red 5.
        view.Label_cost_num_txt.text = cPropUnit.num >= propNum ? JSUtil.GetGreenTxt(propNum.ToString()) : JSUtil.GetRedTxt(propNum.ToString());
    }

    private void ResBreach(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener("EV_PET_BREACH", ResBreach);
        // One level below the current train level, floored at 0; that level's per-level attack, hp
        // and defence gains become the float texts.
        var preTrainlv = (uint)Mathf.Max(data.TrainLv - 1, 0);
        var preTrainTermCfg = CfgMgr.Instance.GetPetTrainCtrCfg(data.GetTrainCtrCfgId(preTrainlv));
        _floatFileList.Add(EString.EFormat("{0}+{1}",
            JSUtil.FormatUIString(5410),
            preTrainTermCfg.attack));
        _floatFileList.Add(EString.EFormat("{0}+{1}",
            JSUtil.FormatUIString(5411),
            preTrainTermCfg.hp));
        _floatFileList.Add(EString.EFormat("{0}+{1}",
            JSUtil.FormatUIString(5412),
            preTrainTermCfg.def_phy));
        _floatFileList.Add(EString.EFormat("{0}+{1}",
            JSUtil.FormatUIString(5413),
            preTrainTermCfg.def_mag));
        // Staggers the texts 0.15 s apart (0, 0.15, 0.30 and 0.45 s for four entries); each
        // delayed call pops the front entry, so they float in the order added.
        for (int i = 0; i < _floatFileList.Count; i++)
        {
            _floatAttDelayIds.Add(BehaviourUtil.JSDelayCall(0.15f * i, PlayFloatAttribute));
        }
        // Broadcasts PET_PLAY_EFFECT, then each row runs its own breach animation.
        ZEventCenter.DispatchEvent(new ZEvent("PET_PLAY_EFFECT"));
        for (int i = 0; i < attItemList.Count; i++)
        {
            attItemList[i].PlayBreachEffect();
        }
    }

    private void OnClickTrainBtn(GameObject go)
    {
        var curTrainTermCfg = CfgMgr.Instance.GetPetTrainCtrCfg(data.GetTrainCtrCfgId(data.TrainLv));

        var cPropUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)curTrainTermCfg.item);
        // Not enough items for one training, so the get-way screen for that item opens instead of
        // a request being sent.
        if (cPropUnit.num < curTrainTermCfg.itemnum)
        {
            ALDAREX.GameDataMgr.getwayData.AssinGotoData( EPropGetwayType.PGT_Prop, cPropUnit.id);
            ALDAREX.FaceCenter.OpenPropGetwayFace();
            return;
        }
        // Set before subscribing, so ResTrain reads the right response type.
        isHundred = false;
        ZEventCenter.AddEventListener("EV_PET_UP_TRAIN", ResTrain);
        MsgPet.Instance.ReqUpTrain(data.UiId);
    }



    private void OnClickOnceTrainBtn(GameObject go)
    {
        var curTrainTermCfg = CfgMgr.Instance.GetPetTrainCtrCfg(data.GetTrainCtrCfgId(data.TrainLv));

        var cPropUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)curTrainTermCfg.item);
        // Hundred training needs 100 times the single cost up front: itemnum 5 requires 500 owned,
        // otherwise only a dialog is shown.
        if (cPropUnit.num < curTrainTermCfg.itemnum * 100)
        {
            var msg = JSUtil.FormatUIString(500111);
            ALDAREX.FaceCenter.OpenDialogFace(msg, DialogType.Middle_Sure, null, null, false, true);
            return;
        }
        isHundred = true;

        ZEventCenter.AddEventListener("EV_PET_UP_TRAIN", ResTrain);
        MsgPet.Instance.ReqTrainHundrend(data.UiId);
    }

    private void OnClickBreachBtn(GameObject go)
    {
        // Subscribed before sending; ResBreach removes itself after one response.
        ZEventCenter.AddEventListener("EV_PET_BREACH", ResBreach);
        MsgPet.Instance.ReqTrainBreach(data.UiId);
    }

    private void PlayFloatAttribute()
    {
        // Returns quietly if a delayed call runs after the list has already been emptied.
        if (_floatFileList.Count <= 0)
            return;
        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.PetTrainAtr, -200, JSUtil.GetGreenTxt(_floatFileList[0]));
        _floatFileList.RemoveAt(0);
    }

    /// <summary>
    /// True only when all four train stats have reached the current level's cumulative totals; any
    /// one stat short makes it false.
    /// </summary>
    private bool CanBreach
    {
        get
        {
            var curTrainTermCfg = CfgMgr.Instance.GetPetTrainCtrCfg(data.GetTrainCtrCfgId(data.TrainLv));

            if (data.TrainAttack < curTrainTermCfg.attack_all ||
                data.TrainHp < curTrainTermCfg.hp_all ||
                data.TrainDef_phy < curTrainTermCfg.def_phy_all ||
                data.TrainDef_mag < curTrainTermCfg.def_mag_all)
                return false;
            return true;
        }
    }

    /// <summary>
    /// One attribute row: a title, a value label and a slider, plus the particle and tween effects
    /// played on training and breach.
    /// </summary>
    private class UIAttItem : UI.ItemBase
    {
        /// <summary>
        /// This row's share of overall progress, 0 to 25 while the stat is within its total; set by
        /// UpdateItem.
        /// </summary>
        public float ProgressValue;
        private UISlider slider;
        private UILabel labelKey;
        private UILabel labelValue;

        private TweenPosition effectBreach;
        private Spin effectSpin;
        private ParticleSystem effectUp;
        /// <summary>
        /// Ids of the pending delayed calls from PlayBreachEffect, kept so Clear can stop them.
        /// </summary>
        private uint spinDelayId;
        private uint tpDelayId;

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            slider = mTransform.Find("slider").GetComponent<UISlider>();
            labelKey = mTransform.Find("Label_tile").GetComponent<UILabel>();
            labelValue = mTransform.Find("Label_value").GetComponent<UILabel>();

            // The Effect_breach object carries both the tween and the Spin component.
            effectBreach = mTransform.Find("Effect_breach").GetComponent<TweenPosition>();
            effectSpin = mTransform.Find("Effect_breach").GetComponent<Spin>();

            effectUp = mTransform.Find("Effect_up").GetComponentInChildren<ParticleSystem>();
        }

        public void UpdateItem(int type, int att, int maxAtt)
        {
            var tile = "";
            // Types outside 0 to 3 leave the title empty.
            switch (type)
            {
                case 0: tile = JSUtil.FormatUIString(5410); break;
                case 1: tile = JSUtil.FormatUIString(5411); break;
                case 2: tile = JSUtil.FormatUIString(5412); break;
                case 3: tile = JSUtil.FormatUIString(5413); break;
            }
            labelKey.text = tile;
            labelValue.text = att.ToString();
            // Multiplying by 1f forces float division: 50 of 200 gives a slider value of 0.25 and
            // a ProgressValue of 6.25.
            slider.value =  att * 1f/maxAtt;
            ProgressValue = att * 1f / maxAtt * 25f;
        }

        public void PlayUpEffect()
        {
            // Clearing first restarts the particle from scratch if it is still playing.
            effectUp.Clear();
            effectUp.Play();
        }

        public void PlayBreachEffect()
        {
            effectBreach.gameObject.SetActive(true);
            effectSpin.enabled = true;
            effectBreach.PlayForward();
            // Spin stops when the tween's delay ends; the object hides and resets 0.4 s after the
            // tween finishes.
            spinDelayId = BehaviourUtil.DelayCall(effectBreach.delay, CloseSpinEnable);
            tpDelayId = BehaviourUtil.DelayCall(effectBreach.delay + effectBreach.duration + 0.4f, PlayBreachEnd);
        }
        private void PlayBreachEnd()
        {
            effectBreach.gameObject.SetActive(false);
            effectBreach.ResetToBeginning();
        }

        private void CloseSpinEnable()
        {
            effectSpin.enabled = false;
        }


        /// <summary>
        /// Cancels both pending delayed calls and resets the tween and the spin; the effect
        /// object's active state is left as it is.
        /// </summary>
        public void Clear()
        {
            BehaviourUtil.StopCoroutine(tpDelayId);
            BehaviourUtil.StopCoroutine(spinDelayId);
            effectBreach.ResetToBeginning();
            effectSpin.enabled = false;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            slider = null;
            labelKey = null;
            labelValue = null;
            effectBreach = null;
            effectUp = null;
            effectSpin = null;
        }
    }
}
