/*
 * Shows an office in detail, with up to two holder slots and a change button that re-requests the
 * office list. SetData must be called before OnOpen, since UpdatePanel reads _officeData. After
 * each change reply, ZUpdate runs a one-second cooldown before the button can be used again. The
 * button is enabled only when the holders fill both slots. OnClose stops the cooldown, unregisters
 * from AllUpdate and drops the reply listener.
 */
using UI;
using Ixlarel.Asset;
using DRARIRO;
using CEvent;
using System.Collections.Generic;
using UnityEngine;

    public class OfficeInfoFaceMdt : MediatorBase<FFOfficeInfoUIPanel>, IZUpdate
    {
        /// <summary>
        /// Cooldown length in seconds, also used as the interval between countdown ticks.
        /// </summary>
        const float CD = 1f;
        private FightforOfficeData _officeData;
        List<OfficeItem> _itemList = new List<OfficeItem>();
        /// <summary>
        /// Remaining cooldown. _starTime switches the countdown on, and _curTime holds the time of
        /// the last tick.
        /// </summary>
        float _cd = 0.0f;
        bool _starTime=false;
        float _curTime;

        public override PanelVO uiData
        {
            get { return PanelData.GetPanelVO(PanelID.PvpFFOfficeInfoFace); }
        }

        public void SetData(FightforOfficeData data)
        {
            _officeData = data;
        }

        public override void OnInit()
        {
            UIEventListener.Get(view.Button_change_go).onClick = OnChangePlayerBtn;
            UIEventListener.Get(view.Button_close_go).onClick = OnCloseBtn;

            // Binds two fixed slots to existing view objects, so at most two holders are shown.
            OfficeItem item = new OfficeItem();
            item.OnAwake(view.PlayerFightItem1_go);
            _itemList.Add(item);
            OfficeItem item2 = new OfficeItem();
            item2.OnAwake(view.PlayerFightItem2_go);
            _itemList.Add(item2);
        }
        public override void OnOpen()
        {
            AllUpdate.AddUpdate(this);
            UpdatePanel();
        }
        public void ZUpdate()
        {
            // Does nothing until a change reply starts the countdown.
            if (!_starTime)
            {
                return;
            }
            if (_cd > 0)
            {
                // Ticks once per elapsed CD seconds. With _cd at 1, the first tick after one
                // second drops it to 0, and the next frame takes the else branch.
                if (Time.time - CD >= _curTime)
                {
                    _curTime = Time.time;
                    _cd--;
                    view.Label_change_txt.text = JSUtil.FormatUIString(3873, _cd);
                }
            }
            else
            {
                _starTime = false;
                _cd = 0;
                view.Label_change_txt.text = JSUtil.FormatUIString(3872);
                // Re-enables the button only if the holders still fill every slot.
                SetChangeBtnState(_officeData.playerList.Count >= _itemList.Count);
            }
        }

        public override void OnClose()
        {
            _starTime = false;
            _cd = 0;
            AllUpdate.RemoveUpdate(this);
            ZEventCenter.RemoveEventListener("EV_FIGHTFOR_OFFICE_LIST", ResOpenOffice);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            ItemBase.ClearItemBase(_itemList);
        }

        private void UpdatePanel()
        {
            view.Sprite_office_sp.spriteName = FightForData.GetOfficeSpriteName(_officeData.country, _officeData.office);
            view.Sprite_office_sp.GetComponent<UISprite>().MakePixelPerfect();
            view.Sprite_country_sp.spriteName = FightForData.GetCountrySpriteName(_officeData.country);
            view.Sprite_country_sp.MakePixelPerfect();
            view.Label_salary_txt.text = JSUtil.FormatUIString(3824, _officeData.cfg.Salary);
            view.Label_plus_txt.text = FightForData.GetOfficePlusDes(_officeData.country, _officeData.office);

            // The button is enabled only when holders fill both slots and no cooldown is running.
            // With one holder it stays disabled.
            SetChangeBtnState(_officeData.playerList.Count >= _itemList.Count && !_starTime);
            view.Label_change_txt.text = JSUtil.FormatUIString(3872);

            for (int i = 0; i < _itemList.Count; i++)
            {
                // Unused slots are hidden. For example, one holder shows slot 0 and hides slot 1.
                _itemList[i].gameObject.SetActive(i < _officeData.playerList.Count);
                if (i < _officeData.playerList.Count) { _itemList[i].UpdateView(_officeData.playerList[i]); }
            }
        }

        private void OnCloseBtn(GameObject go)
        {
            ALDAREX.FaceCenter.CloseOfficeInfoFace();
        }

        private void OnChangePlayerBtn(GameObject go)
        {
            // Disables the button at once so repeated clicks cannot send more requests before the
            // reply.
            SetChangeBtnState(false);
            ZEventCenter.AddEventListener("EV_FIGHTFOR_OFFICE_LIST", ResOpenOffice);
            MsgFightfor.Instance.ReqOfficeList(_officeData.country, _officeData.office);
        }

        private void SetChangeBtnState(bool isActive)
        {
            view.Button_change_go.GetComponent<BoxCollider>().enabled = isActive;
            view.Button_change_go.GetComponent<UISprite>().color = new Color(isActive ? 1 : 0, 1, 1);
            view.Label_change_txt.color = isActive ? new Color(1, 1, 1) : new Color(0.5f, 0.5f, 0.5f);
        }

        private void ResOpenOffice(ZEvent ev)
        {
            // Starts the cooldown from now and repaints. The button stays disabled during the
            // countdown because UpdatePanel checks _starTime.
            _cd=CD;
            _starTime = true;
            _curTime = Time.time;
            UpdatePanel();
        }
    }
