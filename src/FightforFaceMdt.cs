/*
 * Drives the main contest screen: a country tab row, seven office tiles and buttons leading to
 * other screens. OnInit builds the tiles once and wires the buttons. OnOpen replays the slide-in
 * tweens, picks the starting country, subscribes to two events and asks the server for country
 * info. Both the country-info reply and every tab click run ResGetCountryInfo, which repaints the
 * tabs and then pushes curCountry into the shared fightforData and into each tile. OnClose removes
 * the listeners, cancels the delayed chat call and closes the chat face, so OnOpen and OnClose
 * must stay paired.
 */
using UI;
using Ixlarel.Asset;
using DRARIRO;
using CEvent;
using System.Collections.Generic;
using UnityEngine;

    public class FightforFaceMdt : MediatorBase<FightForUIPanel>
    {
        /// <summary>
        /// Holds one tile per office, created in OnInit and reused across opens. OnDestroy releases
        /// them through ItemBase.ClearItemBase.
        /// </summary>
        private List<FightforOfficeItem> officeItemList = new List<FightforOfficeItem>();
        /// <summary>
        /// Currently selected country tab, written by OnOpen and the tab handlers. UpdatePanel
        /// copies it to fightforData.CurSeleteCountry so the choice survives closing the panel.
        /// </summary>
        private COUNTRY curCountry;
        /// <summary>
        /// Handle of the delayed chat-face call from OnOpen, kept so OnClose can cancel it if the
        /// panel closes within the delay.
        /// </summary>
        private uint delayID;
        

        public override PanelVO uiData
        {
            get { return PanelData.GetPanelVO(PanelID.PvpFightForFace); }
        }

        public override void OnInit()
        {
            //按边框打下边框
            JSUtil.SetAnchor(view.mTransform.Find("Texture_BG").GetComponent<UIWidget>(), 0, 0, -2, 2, go, 1);

            // Attaches a notification marker to the formation button that reacts to NT_heroSetTeam
            // notifications.
            RegisterNotifyEvent();
            UIEventListener.Get(view.Button_wei_go).onClick = OnWeiToggle;
            UIEventListener.Get(view.Button_shu_go).onClick = OnShuToggle;
            UIEventListener.Get(view.Button_wu_go).onClick = OnWuToggle;
            UIEventListener.Get(view.Button_qun_go).onClick = OnQunToggle;

            UIEventListener.Get(view.Button_myOffice_go).onClick = OnMyOfficeBtn;
            UIEventListener.Get(view.Button_shop_go).onClick = OnShopBtn;
            UIEventListener.Get(view.Button_record_go).onClick = OnRecordBtn;
            UIEventListener.Get(view.Button_help_go).onClick = OnRuleBtn;
            UIEventListener.Get(view.Button_buzhen_go).onClick = OnBuzhenBtn;
            UIEventListener.Get(view.Button_buyCount_go).onClick = OnRestEnterCountBtn;

            // The tile prefab must already be loaded, since GetLoadedAsset is used rather than an
            // async load.
            GameObject officeItemPrefab = AssetMgr.GetLoadedAsset<GameObject>(FightforOfficeItem.PATH);

            //创建7个官位组件
            for (int i = 1; i < 8; i++)
            {
                // i runs from 1 to 7 and is cast to OFFICE_NAME, so the tiles cover office values
                // 1 through 7. FightforOfficeItem relies on these seven values when it computes
                // its config id.
                GameObject go = GameObject_Instantiate.Instantiate(officeItemPrefab);
                go.ChangeParent(view.Obj_model_info_go, true);
                FightforOfficeItem f = new FightforOfficeItem();
                f.OnAwake(go);
                f.Init((OFFICE_NAME)i);
                officeItemList.Add(f);
            }
        }
        public override void OnOpen()
        {
            // Restarts the slide-in tweens so the animation plays on every open, not only the
            // first.
            UIDongHua();

            ZEventCenter.AddEventListener("EV_FIGHTFOR_COUNTRY_INFO", ResGetCountryInfo);
            ZEventCenter.AddEventListener("EV_PUSH_CHECKPOINT_COUNT", ResUpdateEnterCount);

            // A stored selection of 0 or ALL is not a single tab, so the screen falls back to the
            // WEI tab. Otherwise the last selected tab is restored.
            if (ALDAREX.GameDataMgr.fightforData.CurSeleteCountry == 0 || ALDAREX.GameDataMgr.fightforData.CurSeleteCountry == COUNTRY.ALL)
            {
                curCountry = COUNTRY.WEI;
            }
            else
            {
                curCountry = ALDAREX.GameDataMgr.fightforData.CurSeleteCountry;
            }

            // Tabs and tiles stay unpainted until the EV_FIGHTFOR_COUNTRY_INFO reply arrives and
            // triggers ResGetCountryInfo. The request itself passes NONE as the country.
            MsgFightfor.Instance.ReqGetCountInfo(COUNTRY.NONE);
            // The small chat face opens 0.1 seconds after the panel rather than immediately.
            delayID= BehaviourUtil.DelayCall(0.1f, () => { ALDAREX.FaceCenter.OpenChatSmallFace(ChatSmallPanelType.Fight); });

        }

        void UIDongHua()
        {
            // Each block snaps the object to its tween's from position and rewinds the tween
            // before enabling it, so a panel reopened mid-animation still starts from the
            // beginning.
            view.Obj_toggle_go.transform.localPosition = view.Obj_toggle_go.GetComponent<TweenPosition>().from;
            view.Obj_toggle_go.GetComponent<TweenPosition>().ResetToBeginning();
            view.Obj_toggle_go.GetComponent<TweenPosition>().enabled = true;

            view.Obj_fightInfo_go.transform.localPosition = view.Obj_fightInfo_go.GetComponent<TweenPosition>().from;
            view.Obj_fightInfo_go.GetComponent<TweenPosition>().ResetToBeginning();
            view.Obj_fightInfo_go.GetComponent<TweenPosition>().enabled = true;

            view.Obj_jump_enter_go.transform.localPosition = view.Obj_jump_enter_go.GetComponent<TweenPosition>().from;
            view.Obj_jump_enter_go.GetComponent<TweenPosition>().ResetToBeginning();
            view.Obj_jump_enter_go.GetComponent<TweenPosition>().enabled = true;
        }

        public override void OnClose()
        {
            ZEventCenter.RemoveEventListener("EV_FIGHTFOR_COUNTRY_INFO", ResGetCountryInfo);
            ZEventCenter.RemoveEventListener("EV_PUSH_CHECKPOINT_COUNT", ResUpdateEnterCount);

            BehaviourUtil.StopCoroutine(delayID);

            ALDAREX.FaceCenter.CloseChatSmallFace();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            ItemBase.ClearItemBase(officeItemList);
        }

        private void UpdatePanel()
        {
            // Saves the selection so the next OnOpen restores this tab.
            ALDAREX.GameDataMgr.fightforData.CurSeleteCountry = curCountry;

            // Passes null because the count handler reads only shared data, never its event
            // argument.
            ResUpdateEnterCount(null);

            // Each tile looks up its own config and office data for the new country.
            for (int i = 0; i < officeItemList.Count; i++)
            {
                officeItemList[i].UpdateView(curCountry);
            }
        }

        void RegisterNotifyEvent()
        {
            List<NotifyType> tmpList = new List<NotifyType>();
            tmpList.Add(NotifyType.NT_heroSetTeam);
            ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_buzhen_go, 40, tmpList, new Vector3(65, 18, 0));
        }

        void OnMyOfficeBtn(GameObject go)
        {
            ALDAREX.FaceCenter.OpenMyOfficeFace();
        }

        void OnShopBtn(GameObject go)
        {
            ALDAREX.FaceCenter.OpenShopFace(7);
        }

        void OnRecordBtn(GameObject go)
        {
            ALDAREX.FaceCenter.OpenRecordFace();
        }

        void OnRuleBtn(GameObject go)
        {
            ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(3882), JSUtil.FormatUIString(3883));
        }

        void OnBuzhenBtn(GameObject go)
        {
            ALDAREX.FaceCenter.OpenTeamSelectFace(0);
        }

        void OnRestEnterCountBtn(GameObject go)
        {
            // The confirm dialog shows the reset cost, and the reset is only requested after the
            // player accepts.
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(3889, ALDAREX.GameDataMgr.fightforData.Rest_cost_gold), DialogType.No_Yes, OnSureRestEnterCount);
        }

        void OnSureRestEnterCount()
        {
            // Stops without sending a request when the player's gold does not cover the reset
            // cost.
            if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)ALDAREX.GameDataMgr.fightforData.Rest_cost_gold)) { return; }
            MsgFightfor.Instance.ReqRestEnterCount();
        }

        private void OnWeiToggle(GameObject go)
        {
            // Tab clicks repaint from cached data only; no new server request is sent.
            curCountry = COUNTRY.WEI;
            ResGetCountryInfo(null);
        }

        private void OnShuToggle(GameObject go)
        {
            curCountry = COUNTRY.SHU;
            ResGetCountryInfo(null);
        }

        private void OnWuToggle(GameObject go)
        {
            curCountry = COUNTRY.WU;
            ResGetCountryInfo(null);
        }

        private void OnQunToggle(GameObject go)
        {
            curCountry = COUNTRY.QUN;
            ResGetCountryInfo(null);
        }

        private void SetToggleState()
        {
            view.Sprite_wei_selete_sp.gameObject.SetActive(curCountry == COUNTRY.WEI);
            view.Sprite_shu_selete_sp.gameObject.SetActive(curCountry == COUNTRY.SHU);
            view.Sprite_wu_selete_sp.gameObject.SetActive(curCountry == COUNTRY.WU);
            view.Sprite_qun_selete_sp.gameObject.SetActive(curCountry == COUNTRY.QUN);

            // Selected tab labels get a white-to-yellow gradient and unselected ones
            // gray-to-orange.
            Color whiteColor = new Color(255 / 255f, 255 / 255f, 255 / 255f);
            Color yellowColor = new Color(211 / 255f, 187 / 255f, 134 / 255f);
            Color grayColor = new Color(178 / 255f, 178 / 255f, 178 / 255f);
            Color orangeColor = new Color(153 / 255f, 129 / 255f, 94 / 255f);
            Vector3 middlePos = new Vector3(0, -2, 0);
            Vector3 upPos = new Vector3(0, 3 - 5, 0);

            view.Label_wei_txt.gradientTop = curCountry == COUNTRY.WEI ? whiteColor : grayColor;
            view.Label_wei_txt.gradientBottom = curCountry == COUNTRY.WEI ? yellowColor : orangeColor;
            view.Label_wei_txt.transform.localPosition = curCountry == COUNTRY.WEI ? middlePos : upPos;

            view.Label_shu_txt.gradientTop = curCountry == COUNTRY.SHU ? whiteColor : grayColor;
            view.Label_shu_txt.gradientBottom = curCountry == COUNTRY.SHU ? yellowColor : orangeColor;
            view.Label_shu_txt.transform.localPosition = curCountry == COUNTRY.SHU ? middlePos : upPos;

            view.Label_wu_txt.gradientTop = curCountry == COUNTRY.WU ? whiteColor : grayColor;
            view.Label_wu_txt.gradientBottom = curCountry == COUNTRY.WU ? yellowColor : orangeColor;
            view.Label_wu_txt.transform.localPosition = curCountry == COUNTRY.WU ? middlePos : upPos;

            view.Label_qun_txt.gradientTop = curCountry == COUNTRY.QUN ? whiteColor : grayColor;
            view.Label_qun_txt.gradientBottom = curCountry == COUNTRY.QUN ? yellowColor : orangeColor;
            view.Label_qun_txt.transform.localPosition = curCountry == COUNTRY.QUN ? middlePos : upPos;
        }

        private void ResUpdateEnterCount(ZEvent ev)
        {
            view.Label_count_txt.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.fightforData.FightforCount, ALDAREX.GameDataMgr.fightforData.MAX_FIGHTFOR_COUNT);

            // The buy button shows only when no entries remain. For example, FightforCount 0 with
            // a maximum of 5 displays "0/5" and reveals the button.
            view.Button_buyCount_go.SetActive(ALDAREX.GameDataMgr.fightforData.FightforCount == 0);
        }

        /// <summary>
        /// Shared by the server reply and the tab handlers. The event argument is unused, so the
        /// tabs pass null.
        /// </summary>
        private void ResGetCountryInfo(ZEvent ev)
        {
            SetToggleState();
            UpdatePanel();
        }
    }
