/*
 * Lets the player choose a sign state for each camp fight city and send it to the server. City
 * buttons and sign-state buttons are recognised by GameObject name: ToCityID turns a city button
 * into a CITY_ID, and each UICityState turns its button name into a CITY_SIGN_STATE when it is
 * created. The choice stays pending in curCityState until OK sends it with ReqSignCity. Cancel and
 * switching city reload it from that city's CFCityUnit.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;

/// <summary>
/// 攻城略地设置界面
/// </summary>
public class CampFightSignCityFaceMdt : MediatorBase<CampFightSignCityPanel>
{
    /// <summary>
    /// Wraps one sign-state button; a button whose name matches none of the three cases keeps
    /// SignState NONE.
    /// </summary>
    public class UICityState : ItemBase
    {
        private UISprite spriteSelete;
        public CITY_SIGN_STATE SignState      = CITY_SIGN_STATE.NONE;

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            spriteSelete        = mTransform.Find("Sprite_selete").GetComponent<UISprite>();

            switch (viewGO.name)
            {
                case "Button_selete_sign_import":
                    SignState   = CITY_SIGN_STATE.IMPORT;
                    break;
                case "Button_selete_sign_normal":
                    SignState   = CITY_SIGN_STATE.NORMAL;
                    break;
                case "Button_selete_sign_giveup":
                    SignState   = CITY_SIGN_STATE.GIVEUP;
                    break;
            }
        }

        /// <summary>
        /// Shows the selection sprite only on the button whose state equals the pending state.
        /// </summary>
        public void UpdateView(bool isSelete)
        {
            spriteSelete.gameObject.SetActive(isSelete);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            spriteSelete        = null;
        }
    }

    private Dictionary<GameObject, UICityState> signDic = new Dictionary<GameObject, UICityState>();

    /// <summary>
    /// curCityGo is the selected city button and curCityState is the pending, unsent sign state for
    /// it. cityUt is that city's unit, whose signState holds the saved value.
    /// </summary>
    private GameObject curCityGo;
    private CITY_SIGN_STATE curCityState;
    private bool isShowOkAndCancelBtn;
    private CFCityUnit cityUt;

    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.CampFightSignCityFace); } }
    public override void OnInit()
    {
        for (int i = 0; i < view.Grid_city_list.Count; ++i)
        {
            UIEventListener.Get(view.Grid_city_list[i]).onClick = OnClickCityTogBtn;
        }
        for (int i = 0; i < view.Grid_sign_list.Count; ++i)
        {
            UIEventListener.Get(view.Grid_sign_list[i]).onClick = OnClickSignBtn;
            UICityState tmpMdt = new UICityState();
            tmpMdt.OnAwake(view.Grid_sign_list[i]);
            signDic.Add(view.Grid_sign_list[i], tmpMdt);
        }
        UIEventListener.Get(view.Button_close_go).onClick       = OnClickCloseBtn;
        UIEventListener.Get(view.Button_ok_go).onClick          = OnClickOkBtn;
        UIEventListener.Get(view.Button_cancel_go).onClick      = OnClickCancelBtn;
    }

    public override void OnOpen()
    {
        // Each open starts on the first city button and its saved sign state.
        curCityGo           = view.Grid_city_list[0];
        cityUt              = ALDAREX.GameDataMgr.campFightData.GetCityUnit(ToCityID(curCityGo));
        curCityState        = cityUt.signState;
        isShowOkAndCancelBtn = false;
        UpdatePanel();
    }

    public override void OnClose()
    {
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(signDic);
        curCityGo       = null;
    }

    /// <summary>
    /// Redraws both selection marks from curCityGo's name and curCityState.
    /// </summary>
    private void UpdatePanel()
    {
        SetToggleState(curCityGo.name);
        var _dicEnum = signDic.GetEnumerator();
        while (_dicEnum.MoveNext())
        {
            _dicEnum.Current.Value.UpdateView(curCityState == _dicEnum.Current.Value.SignState);
        }
    }

    private void OnClickCityTogBtn(GameObject go)
    {
        isShowOkAndCancelBtn    = true;
        curCityGo               = go;
        cityUt                  = ALDAREX.GameDataMgr.campFightData.GetCityUnit(ToCityID(curCityGo));
        curCityState            = cityUt.signState;
        UpdatePanel();
    }

    private void OnClickSignBtn(GameObject go)
    {
        // Clicking the state that is already pending does nothing.
        if (signDic[go].SignState == curCityState)
        {
            return;
        }
        curCityState        = signDic[go].SignState;
        isShowOkAndCancelBtn = true;
        UpdatePanel();
    }

    private void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseCampFightSignCityFace();
    }

    private void OnClickCancelBtn(GameObject go)
    {
        isShowOkAndCancelBtn    = false;
        // Drops the pending choice by reading the saved state from cityUt again.
        curCityState            = cityUt.signState;
        UpdatePanel();
    }

    private void OnClickOkBtn(GameObject go)
    {
        isShowOkAndCancelBtn    = false;
        UpdatePanel();
        // Sends the city id and the pending state as numbers; cityUt is not changed here.
        MsgCampFight.Instance.ReqSignCity((uint)ToCityID(curCityGo), (uint)curCityState);
    }

    /// <summary>
    /// A button name that matches no case yields CITY_ID.NONE.
    /// </summary>
    private CITY_ID ToCityID(GameObject go)
    {
        CITY_ID v = CITY_ID.NONE;
        switch (go.name)
        {
            case "Button_city_luoyang":
                v = CITY_ID.CT_LUOYANG;
                break;
            case "Button_city_yecheng":
                v = CITY_ID.CT_CHANGAN;
                break;
            case "Button_city_xuchang":
                v = CITY_ID.CT_XUCHANG;
                break;
            case "Button_city_chengdu":
                v = CITY_ID.CT_CHENGDU;
                break;
            case "Button_city_jianye":
                v = CITY_ID.CT_JIANYE;
                break;
        }
        return v;
    }

    private void SetToggleState(string goName)
    {
        for (int i = 0; i < view.Grid_city_list.Count; ++i)
        {
            // Each city button must have a child named Sprite_selete; only the one on the button
            // whose name equals goName is shown.
            GameObject goGo = GameObjectVisitor.FindChild(view.Grid_city_list[i], "Sprite_selete").gameObject;
            goGo.SetActive(goName == view.Grid_city_list[i].name);
        }
    }
}
