/*
 * Shows the player's own office, salary and bonuses, and lets the player resign. While open it
 * listens for EV_PLAYER_INFO and repaints from playerData on each such event, as well as once on
 * open.
 */
using UI;
using Ixlarel.Asset;
using DRARIRO;
using CEvent;

   public class MyOfficeFaceMdt : MediatorBase<FFMyOfficeUIPanel>
    {
        public override PanelVO uiData
        {
            get { return PanelData.GetPanelVO(PanelID.PvpFFMyOfficeFace); }
        }

        public override void OnInit()
        {
            UIEventListener.Get(view.Button_close_go).onClick = OnCloseBtn;
            UIEventListener.Get(view.Button_tuiwei_go).onClick = OnTuiweiBtn;
        }
        public override void OnOpen()
        {
            ZEventCenter.AddEventListener("EV_PLAYER_INFO", UpdatePanel);
            // Paints once immediately, because the panel cannot wait for an event that may never
            // come while it is open.
            UpdatePanel(null);
        }

        public override void OnClose()
        {
            ZEventCenter.RemoveEventListener("EV_PLAYER_INFO", UpdatePanel);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        private void UpdatePanel(ZEvent ev)
        {
            // Toggles between the held-office and no-office views. The detail labels below are
            // only written when an office is held.
            view.Sprite_haveOffice_go.SetActive(ALDAREX.GameDataMgr.playerData.Office != 0);
            view.Label_nohaveOffice_go.SetActive(ALDAREX.GameDataMgr.playerData.Office == OFFICE_NAME.NONE);

            if (ALDAREX.GameDataMgr.playerData.Office != OFFICE_NAME.NONE)
            {
                // Salary comes from the contest config looked up by the office's contest id, not
                // from the player record.
                int contID = FightForData.GetContestId(ALDAREX.GameDataMgr.playerData.Office);
                JSCContestCfg cfg = CfgMgr.Instance.GetContestCfg(contID);
                
                view.Sprite_country_sp.spriteName = FightForData.GetCountrySpriteName(ALDAREX.GameDataMgr.playerData.Country);
                view.Label_office_txt.text = FightForData.GetOfficeName(ALDAREX.GameDataMgr.playerData.Country, ALDAREX.GameDataMgr.playerData.Office);
                view.Label_salary_txt.text = JSUtil.FormatUIString(3824, cfg.Salary);
                view.Label_plus_txt.text = FightForData.GetOfficePlusDes(ALDAREX.GameDataMgr.playerData.Country, ALDAREX.GameDataMgr.playerData.Office);

                // The raw score bonus passes through JSUtil.GetPercentValue before being formatted
                // into the label.
                int scorePlus = ALDAREX.GameDataMgr.fightforData.GetOfficeScorePlus(ALDAREX.GameDataMgr.playerData.Office);
                view.Label_scorePlus_txt.text = JSUtil.FormatUIString(3865, JSUtil.GetPercentValue(scorePlus, 100, 2));
            }
        }

        private void OnCloseBtn(UnityEngine.GameObject go)
        {
            ALDAREX.FaceCenter.CloseMyOfficeFace();
        }

        private void OnTuiweiBtn(UnityEngine.GameObject go)
        {
            // Resignation is only requested after the player confirms in the dialog.
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(3881), DialogType.Cancel_Sure, new System.Action[] { OnSureTuiwei });
        }

        private void OnSureTuiwei()
        {
            MsgFightfor.Instance.ReqResign();
        }
    }
