/*
 * Shows camp-fight bonuses for either the team tab or the personal tab. OnInit wraps each grid
 * child in an item once. UpdatePanel runs on open, on each tab click and on each personal-info
 * event. It marks the selected tab, fills the items from the player's bonus list, and sums the
 * attack, defence and HP values of the chosen type into one label. openType starts as personal and
 * keeps its last value between opens unless SetData changes it.
 */
using System.Collections.Generic;
using UI;
using CEvent;

    public class CampFightAddAttributeFaceMdt : MediatorBase<CampFightAddAttributeUIPanel>{
        /// <summary>
        /// Must be called before opening for the chosen tab to appear first.
        /// </summary>
        public void SetData( CF_ADD_ATTRIBUTE_TYPE openType){
            this.openType = openType;
        }
        public override PanelVO uiData{ get { return PanelData.GetPanelVO( PanelID.CampFightAddAttributeFace ); } }

        public override void OnInit(){
            UIEventListener.Get( view.Button_close_go ).onClick = OnClickCloseBtn;
            UIEventListener.Get( view.Button_team_go ).onClick = OnClickTeamBtn;
            UIEventListener.Get( view.Button_presonal_go ).onClick = OnClickPersonalBtn;
            // The number of existing grid children fixes how many bonus entries are shown per
            // type.
            for( int i = 0; i < view.Grid_buyAtt_grd.transform.childCount; ++i ) {
                var item = new CFAddAttributeItem();
                item.OnAwake( view.Grid_buyAtt_grd.transform.GetChild( i ).gameObject );
                itemList.Add( item );
            }
        }

        public override void OnOpen(){
            ZEventCenter.AddEventListener( "EV_CAMPFIGHT_PERSONINFOR", UpdatePanel );
            UpdatePanel( null );
        }

        private void UpdatePanel( ZEvent ev = null ) {
            SetToggleState();
            var list = ALDAREX.GameDataMgr.campFightData.GetPlayerUnit(false).GetAddAttributeList();
            for (int i = 0; i < itemList.Count; i++) {
                // The list holds one block per type, each as long as itemList. For example, with 4
                // items and openType value 2, the entries shown are 4..7.
                int index = (((int)openType - 1)*itemList.Count) + i;
                itemList[i].UpdateView(list[index]);
            }
            var totalAtt = 0f;
	        var totalDef = 0f;
	        var totalHP = 0f;
	        // Only entries of the current type count. Each value is value1 × count × 0.01; for
	        // example, a value1 of 50 and a count of 3 give 1.5.
	        for (int i = 0; i < list.Count; i++) {
	            var cie = list[i];
	            if (cie.cfg.type != (int) openType)
	                continue;
	            switch ((CAMPFIGHT_ADD_ATTRIBUTE) cie.cfg.name) {
	                case CAMPFIGHT_ADD_ATTRIBUTE.CAA_ATTACK:
	                    totalAtt = cie.cfg.value1*cie.count*0.01f;
	                    break;
	                case CAMPFIGHT_ADD_ATTRIBUTE.CAA_DEFENSE:
	                    totalDef = cie.cfg.value1*cie.count*0.01f;
	                    break;
	                case CAMPFIGHT_ADD_ATTRIBUTE.CAA_HP:
	                    totalHP = cie.cfg.value1*cie.count*0.01f;
	                    break;
	            }
	        }
	        view.Label_Attribute_txt.text = JSUtil.GetGreenTxt( JSUtil.FormatUIString( 4055 , totalAtt , totalDef , totalHP) );
        }

        public override void OnClose(){
            // Pairs with the listener added in OnOpen, so reopening does not register UpdatePanel
            // twice.
            ZEventCenter.RemoveEventListener( "EV_CAMPFIGHT_PERSONINFOR", UpdatePanel );
        }

        public override void OnDestroy(){
            base.OnDestroy();
            ItemBase.ClearItemBase( itemList );
        }

        private void OnClickCloseBtn( UnityEngine.GameObject go ) {
            ALDAREX.FaceCenter.CloseCampFightAddAttributeFace();
        }

        private void OnClickTeamBtn(UnityEngine.GameObject go) {
            openType = CF_ADD_ATTRIBUTE_TYPE.add_team_attribute;
            UpdatePanel();
        }

        private void OnClickPersonalBtn(UnityEngine.GameObject go) {
            openType = CF_ADD_ATTRIBUTE_TYPE.add_personal_attribute;
            UpdatePanel();
        }

        private void SetToggleState() {
            view.Sprite_team_selete_sp.gameObject.SetActive( openType == CF_ADD_ATTRIBUTE_TYPE.add_team_attribute );
            view.Sprite_presonal_selete_sp.gameObject.SetActive( openType == CF_ADD_ATTRIBUTE_TYPE.add_personal_attribute );
            // The selected tab's label gets the light colour and the other tab gets the dark one.
            var labelNormalColor = new UnityEngine.Color( 0.40784314f, 0.35686275f, 0.3254902f );
            var labelOpenColor = new UnityEngine.Color( 0.8901961f, 0.8392157f, 0.63529414f );
            view.Label_team_txt.color = openType == CF_ADD_ATTRIBUTE_TYPE.add_team_attribute ? labelOpenColor : labelNormalColor;
            view.Label_presonal_txt.color = openType == CF_ADD_ATTRIBUTE_TYPE.add_personal_attribute ? labelOpenColor : labelNormalColor;
        }

        private CF_ADD_ATTRIBUTE_TYPE openType = CF_ADD_ATTRIBUTE_TYPE.add_personal_attribute;
        private List<CFAddAttributeItem> itemList = new List<CFAddAttributeItem>();
    }
