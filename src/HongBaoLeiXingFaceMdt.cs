/*
 * Drives a panel that shows two lucky-money options side by side, the gj and zz columns, and sends
 * a request for the one clicked. OnInit wires the close button and the two send buttons once.
 * OnOpen reads shiLiHongBaoData.hongBaoLeiXing, picks one JSCLuckyMoneyCfg per column, fills the
 * view from it and from item configs, and stores each item ID in its sprite's GameObject name.
 * OpenTips reads that name back to show a property tip while an icon is held down. The two send
 * handlers repeat the same type-to-config mapping, check a send limit and the player's balance,
 * then call MsgShiLiHongBao.ReqFaHongBao.
 */
using UnityEngine;
using UI;

public class HongBaoLeiXingFaceMdt : MediatorBase<HongBaoLeiXingFaceView>
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.HongBaoLeiXingFace); }
    }

    public override int needPanelNum
    {
        get { return 1; }
    }

    public override void OnInit()
    {
        // Click handlers are bound once here, while OnOpen rebinds only the press handlers on the
        // icons each time the panel opens.
        UIEventListener.Get(view.btn_guanBi_sp.gameObject).onClick = guanBi;
        UIEventListener.Get(view.gj_Bt_fa_sp.gameObject).onClick = gjFaSong;
        UIEventListener.Get(view.zz_Bt_fa_sp.gameObject).onClick = zzFaSong;
    }

    public override void OnDestroy()
    {

    }

    public override void OnClose()
    {

    }

    public override void OnOpen()
    {
        int hongBiaoId = ALDAREX.GameDataMgr.shiLiHongBaoData.hongBaoLeiXing;

        // Start from the configs for type 0 (28 and 31), so a hongBaoLeiXing outside 0 to 2 still
        // shows these two configs, with neither tuBiao sprite changed by the branches below.
        JSCLuckyMoneyCfg gaoJi = CfgMgr.Instance.GetLuckyMoneyCfg(28);
        JSCLuckyMoneyCfg zhiZun = CfgMgr.Instance.GetLuckyMoneyCfg(31);


        // Each type maps to a fixed pair of config IDs, one per column: type 0 gives 28 and 31,
        // type 1 gives 29 and 32, type 2 gives 30 and 33. gjFaSong and zzFaSong repeat this
        // mapping, so all three places must change together.
        if (ALDAREX.GameDataMgr.shiLiHongBaoData.hongBaoLeiXing == 0)
        {
            gaoJi = CfgMgr.Instance.GetLuckyMoneyCfg(28);
            zhiZun = CfgMgr.Instance.GetLuckyMoneyCfg(31);
            // Both columns get the same tuBiao sprite for a given type.
            view.gj_tuBiao_sp.spriteName = "huobiicon_jinbi";
            view.zz_tuBiao_sp.spriteName = "huobiicon_jinbi";
        }
        else if (ALDAREX.GameDataMgr.shiLiHongBaoData.hongBaoLeiXing == 1)
        {
            gaoJi = CfgMgr.Instance.GetLuckyMoneyCfg(29);
            zhiZun = CfgMgr.Instance.GetLuckyMoneyCfg(32);
            view.gj_tuBiao_sp.spriteName = "huobiicon_yuanbao";
            view.zz_tuBiao_sp.spriteName = "huobiicon_yuanbao";
        }
        else if (ALDAREX.GameDataMgr.shiLiHongBaoData.hongBaoLeiXing == 2)
        {
            gaoJi = CfgMgr.Instance.GetLuckyMoneyCfg(30);
            zhiZun = CfgMgr.Instance.GetLuckyMoneyCfg(33);
            view.gj_tuBiao_sp.spriteName = "daojutubiao_Peiyangdan";
            view.zz_tuBiao_sp.spriteName = "daojutubiao_Peiyangdan";
        }

        view.gaoJiBiaoTi_txt.text = gaoJi.show_name;
        view.zhiZunBiaoTi_txt.text = zhiZun.show_name;

        // Hide all three reward slots in both columns first, so slots shown on an earlier open
        // with a larger giveNum do not stay visible.
        view.gj_icon0_sp.gameObject.SetActive(false);
        view.gj_icon1_sp.gameObject.SetActive(false);
        view.gj_icon2_sp.gameObject.SetActive(false);
        view.gj_daoJu0_txt.gameObject.SetActive(false);
        view.gj_daoJu1_txt.gameObject.SetActive(false);
        view.gj_daoJu2_txt.gameObject.SetActive(false);

        view.zz_icon0_sp.gameObject.SetActive(false);
        view.zz_icon1_sp.gameObject.SetActive(false);
        view.zz_icon2_sp.gameObject.SetActive(false);
        view.zz_daoJu0_txt.gameObject.SetActive(false);
        view.zz_daoJu1_txt.gameObject.SetActive(false);
        view.zz_daoJu2_txt.gameObject.SetActive(false);

        // giveNum counts reward entries, and slot N is shown when giveNum is at least N+1: giveNum
        // 2 shows slots 0 and 1 and leaves slot 2 hidden. There are only three slots, so entries
        // beyond the third have no place here.
        if (gaoJi.giveNum >= 1)
        {
            view.gj_icon0_sp.gameObject.SetActive(true);
            view.gj_daoJu0_txt.gameObject.SetActive(true);
            view.gj_icon0_sp.spriteName = CfgMgr.Instance.GetItemCfg(gaoJi.giveItemID_1).icon;
            // The item ID is kept as the GameObject name so that OpenTips can parse it back with
            // int.Parse when the icon is pressed.
            view.gj_icon0_sp.name = gaoJi.giveItemID_1 + "";
            view.gj_daoJu0_txt.text = gaoJi.giveItemNum_1 + "";


            // The xiaoHao and iconZong widgets are filled only inside this giveNum >= 1 block, so
            // a config with giveNum 0 leaves them showing whatever an earlier open set.
            view.gj_xiaoHao_sp.spriteName = CfgMgr.Instance.GetItemCfg(gaoJi.consume_id).icon;
            view.gj_xiaoHao_sp.name = gaoJi.consume_id + "";

            view.gj_xiaoHao_txt.text = gaoJi.consume_price + "";

            view.gj_iconZong_txt.text = gaoJi.itemNum + "";
            view.gj_iconZong_sp.spriteName = CfgMgr.Instance.GetItemCfg(gaoJi.itemID).icon;
            view.gj_iconZong_sp.name = gaoJi.itemID + "";
        }

        if (gaoJi.giveNum >= 2)
        {
            view.gj_icon1_sp.gameObject.SetActive(true);
            view.gj_daoJu1_txt.gameObject.SetActive(true);
            view.gj_icon1_sp.spriteName = CfgMgr.Instance.GetItemCfg(gaoJi.giveItemID_2).icon;
            view.gj_icon1_sp.name = gaoJi.giveItemID_2 + "";
            view.gj_daoJu1_txt.text = gaoJi.giveItemNum_2 + "";
        }
        if (gaoJi.giveNum >= 3)
        {
            view.gj_icon2_sp.gameObject.SetActive(true);
            view.gj_daoJu2_txt.gameObject.SetActive(true);
            view.gj_icon2_sp.spriteName = CfgMgr.Instance.GetItemCfg(gaoJi.giveItemID_3).icon;
            view.gj_icon2_sp.name = gaoJi.giveItemID_3 + "";
            view.gj_daoJu2_txt.text = gaoJi.giveItemNum_3 + "";
        }


        // Same layout as the gj column, driven by the zhiZun config.
        if (zhiZun.giveNum >= 1)
        {
            view.zz_icon0_sp.gameObject.SetActive(true);
            view.zz_daoJu0_txt.gameObject.SetActive(true);
            view.zz_icon0_sp.spriteName = CfgMgr.Instance.GetItemCfg(zhiZun.giveItemID_1).icon;
            view.zz_icon0_sp.name = zhiZun.giveItemID_1 + "";
            view.zz_daoJu0_txt.text = zhiZun.giveItemNum_1 + "";


            view.zz_xiaoHao_sp.spriteName = CfgMgr.Instance.GetItemCfg(zhiZun.consume_id).icon;
            view.zz_xiaoHao_sp.name = zhiZun.consume_id + "";

            view.zz_xiaoHao_txt.text = zhiZun.consume_price + "";

            view.zz_iconZong_txt.text = zhiZun.itemNum + "";
            view.zz_iconZong_sp.spriteName = CfgMgr.Instance.GetItemCfg(zhiZun.itemID).icon;
            view.zz_iconZong_sp.name = zhiZun.itemID + "";
        }

        if (zhiZun.giveNum >= 2)
        {
            view.zz_icon1_sp.gameObject.SetActive(true);
            view.zz_daoJu1_txt.gameObject.SetActive(true);
            view.zz_icon1_sp.spriteName = CfgMgr.Instance.GetItemCfg(zhiZun.giveItemID_2).icon;
            view.zz_icon1_sp.name = zhiZun.giveItemID_2 + "";
            view.zz_daoJu1_txt.text = zhiZun.giveItemNum_2 + "";
        }
        if (zhiZun.giveNum >= 3)
        {
            view.zz_icon2_sp.gameObject.SetActive(true);
            view.zz_daoJu2_txt.gameObject.SetActive(true);
            view.zz_icon2_sp.spriteName = CfgMgr.Instance.GetItemCfg(zhiZun.giveItemID_3).icon;
            view.zz_icon2_sp.name = zhiZun.giveItemID_3 + "";
            view.zz_daoJu2_txt.text = zhiZun.giveItemNum_3 + "";
        }

        // Press handlers are reassigned on each open; assigning the delegate field replaces the
        // earlier handler, so repeated opens do not stack calls.
        UIEventListener.Get(view.gj_icon0_sp.gameObject).onPress = OpenTips;
        UIEventListener.Get(view.gj_icon1_sp.gameObject).onPress = OpenTips;
        UIEventListener.Get(view.gj_icon2_sp.gameObject).onPress = OpenTips;
        UIEventListener.Get(view.gj_iconZong_sp.gameObject).onPress = OpenTips;
        UIEventListener.Get(view.gj_xiaoHao_sp.gameObject).onPress = OpenTips;

        UIEventListener.Get(view.zz_icon0_sp.gameObject).onPress = OpenTips;
        UIEventListener.Get(view.zz_icon1_sp.gameObject).onPress = OpenTips;
        UIEventListener.Get(view.zz_icon2_sp.gameObject).onPress = OpenTips;
        UIEventListener.Get(view.zz_iconZong_sp.gameObject).onPress = OpenTips;
        UIEventListener.Get(view.zz_xiaoHao_sp.gameObject).onPress = OpenTips;
    }

    /// <summary>
    /// While pressed (state true) it records the tip type, the item ID parsed from the GameObject
    /// name and the object's world position, then opens the property tips face; on release (state
    /// false) it closes that face. The name set in OnOpen must be an integer string or int.Parse
    /// throws FormatException.
    /// </summary>
    private void OpenTips(GameObject go, bool state)
    {
        if (state)
        {
            ALDAREX.GameDataMgr.propData.curtipsType = TIPS_TYPE.TP_Prop;
            ALDAREX.GameDataMgr.propData.curTipsID = int.Parse(go.name);
            ALDAREX.GameDataMgr.propData.curtipsPos = go.transform.position;
            ALDAREX.FaceCenter.OpenPropTipsFace();
        }
        else
        {
            ALDAREX.FaceCenter.ClosePropTipsFace();
        }
    }

    /// <summary>
    /// Sends the gj column's envelope. sendTimes is compared with luckyRobTimes from the VIP config
    /// one row above the player's VipLevel, so VipLevel 3 reads row 4; once sendTimes reaches that
    /// value the click returns with no request.
    /// </summary>
    private void gjFaSong(GameObject go)
    {
        if (ALDAREX.GameDataMgr.shiLiHongBaoData.sendTimes >=
            CfgMgr.Instance.GetVipCfg((int) ALDAREX.GameDataMgr.playerData.VipLevel + 1).luckyRobTimes)
        {
            return;
        }

        // Same type-to-ID mapping as OnOpen; any other type keeps the default 28.
        uint hongBaoId = 28;
        if (ALDAREX.GameDataMgr.shiLiHongBaoData.hongBaoLeiXing == 0)
        {
            hongBaoId = 28;
        }
        else if (ALDAREX.GameDataMgr.shiLiHongBaoData.hongBaoLeiXing == 1)
        {
            hongBaoId = 29;
        }
        else if (ALDAREX.GameDataMgr.shiLiHongBaoData.hongBaoLeiXing == 2)
        {
            hongBaoId = 30;
        }

        JSCLuckyMoneyCfg gaoJi = CfgMgr.Instance.GetLuckyMoneyCfg((int) hongBaoId);

        // The request is sent only when the player meets consume_price of item consume_id;
        // otherwise no request is sent.
        if (ALDAREX.GameDataMgr.playerData.IsMeetConsumption(gaoJi.consume_id, (uint) gaoJi.consume_price))
        {
            MsgShiLiHongBao.Instance.ReqFaHongBao(hongBaoId);
        }
    }

    /// <summary>
    /// Mirror of gjFaSong for the zz column, using IDs 31 to 33 with the same send limit and cost
    /// checks.
    /// </summary>
    private void zzFaSong(GameObject go)
    {
        if (ALDAREX.GameDataMgr.shiLiHongBaoData.sendTimes >=
            CfgMgr.Instance.GetVipCfg((int) ALDAREX.GameDataMgr.playerData.VipLevel + 1).luckyRobTimes)
        {
            return;
        }

        uint hongBaoId = 31;
        if (ALDAREX.GameDataMgr.shiLiHongBaoData.hongBaoLeiXing == 0)
        {
            hongBaoId = 31;
        }
        else if (ALDAREX.GameDataMgr.shiLiHongBaoData.hongBaoLeiXing == 1)
        {
            hongBaoId = 32;
        }
        else if (ALDAREX.GameDataMgr.shiLiHongBaoData.hongBaoLeiXing == 2)
        {
            hongBaoId = 33;
        }

        JSCLuckyMoneyCfg zhiZun = CfgMgr.Instance.GetLuckyMoneyCfg((int) hongBaoId);

        if (ALDAREX.GameDataMgr.playerData.IsMeetConsumption(zhiZun.consume_id, (uint) zhiZun.consume_price))
        {
            MsgShiLiHongBao.Instance.ReqFaHongBao(hongBaoId);
        }
    }

    private void guanBi(GameObject go)
    {
        ALDAREX.FaceCenter.CloseHongBaoLeiXing();
    }
}
