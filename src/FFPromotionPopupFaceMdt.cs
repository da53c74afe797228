/*
 * Shows the player's current country and office in a popup. On every open it reads both values
 * from the shared player data and maps them to a flag sprite, two office sprites and the country
 * name label.
 */
using UI;
using Ixlarel.Asset;
using DRARIRO;
using CEvent;

    public class FFPromotionPopupFaceMdt : MediatorBase<FFPromotionPopupUIPanel>
    {
        public override PanelVO uiData
        {
            get { return PanelData.GetPanelVO(PanelID.FFPromotionPopupFace); }
        }

        public override void OnInit()
        {
            // Anchors the background texture to the panel root once at init. The numeric arguments
            // go to JSUtil.SetAnchor unchanged.
            JSUtil.SetAnchor(view.mTransform.Find("TextureBG").GetComponent<UIWidget>(), 256, -500, -2, 2, go, 2);
        }
        public override void OnOpen()
        {
            // Country and office are read fresh at each open, so the popup reflects any change
            // made while it was closed.
            view.Sprite_flag_sp.spriteName = GetFlagSpriteName(ALDAREX.GameDataMgr.playerData.Country);
            view.Sprite_office_sp.spriteName = GetOfficeSpriteName(ALDAREX.GameDataMgr.playerData.Office);
            // Both office sprites get the same name, and an office with no case in
            // GetOfficeSpriteName leaves both with an empty sprite name.
            view.Sprite_office_down_sp.spriteName = GetOfficeSpriteName(ALDAREX.GameDataMgr.playerData.Office);
            view.Label_count_txt.text = FightForData.GetCountryName(ALDAREX.GameDataMgr.playerData.Country);
        }


        public override void OnClose()
        {
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }


        private string GetFlagSpriteName(COUNTRY ct)
        {
            switch (ct)
            {

                case COUNTRY.WEI: { return "weiguoqizhi"; }
                case COUNTRY.SHU: { return "shuguoqizhi"; }
                case COUNTRY.WU: { return "wuguoqizhi"; }
                case COUNTRY.QUN: { return "qunqizhi"; }
            }
            // Any country outside the four cases, such as NONE or ALL, falls through to an empty
            // sprite name rather than throwing.
            return "";
        }

        private string GetOfficeSpriteName(OFFICE_NAME office)
        {
            switch (office)
            {

                case OFFICE_NAME.WANG: { return "guowang-js"; }
                case OFFICE_NAME.CHENGXIANG: { return "chengxiang-js"; }
                case OFFICE_NAME.TAIWEI: { return "taiwei-js"; }
                case OFFICE_NAME.JIANGJUN: { return "jiangjun-js"; }
                case OFFICE_NAME.TAISHOU: { return "taishou-js"; }
                case OFFICE_NAME.ZHUBU: { return "zhubu-js"; }
                case OFFICE_NAME.XIAOWEI: { return "xiaowei-js"; }
                 
            }
            // Offices without a case, such as NONE, also yield an empty name.
            return "";
        }
    }
