/*
 * Lists the teams stationed in a city and shows that city's title sprite. SetData must supply the
 * city and team list before opening. OnOpen creates one team item per entry, sorts the teams by
 * country and fills the items in that order. OnClose empties the list and releases the items.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;


    public class CampFightCityInfoFaceMdt : MediatorBase<CampFightCityInfoUIPanel>{
        private List<CFTeamItem> teamItemList = new List<CFTeamItem>();

        private List<CampFightTeamData> teamDataList = new List<CampFightTeamData>();

        private CITY_ID curCityID;

        public override PanelVO uiData{ get { return PanelData.GetPanelVO( PanelID.CampFightCityInfoFace ); } }

        /// <summary>
        /// Stores the caller's list itself, not a copy.
        /// </summary>
        public void SetData( CITY_ID cityId , List<CampFightTeamData> tdList){
            this.curCityID = cityId;
            this.teamDataList = tdList;
        }

        public override void OnInit(){
            UIEventListener.Get( view.Button_close_go ).onClick = OnClickCloseBtn;
        }

        public override void OnOpen(){
            // New items are instantiated on every open; OnClose releases them through
            // ClearItemBase.
            for( int i = 0; i < teamDataList.Count; ++i ) {
                var go = GameObject.Instantiate( Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>( "UI/CampFightUI/Teams/CFTeamItem.prefab" ) );
                go.ChangeParent( view.Grid_team_grd.gameObject );
                var item = new CFTeamItem();
                item.OnAwake( go );
                item.CanLookTeamInfo = true;
                teamItemList.Add( item );
            }
            view.Grid_team_grd.repositionNow = true;
            // Sorted after the items are created, so item i shows the i-th team in sorted order.
            teamDataList.Sort( CampFightData.SortByCountry );
            for( int i = 0; i < teamDataList.Count; ++i ) {
                teamItemList[i].UpdateView( teamDataList[i] );
            }
            // The empty-list tip shows when there are no teams, including when the panel is
            // reopened without a fresh SetData after OnClose has emptied the list.
            view.Label_noneTip_txt.gameObject.SetActive(teamDataList.Count <= 0);
			var spriteUrl = "";
			// A city not listed here keeps spriteUrl at its initial value.
			switch (curCityID) {
				case CITY_ID.CT_LUOYANG:
					spriteUrl = "JZXXbt";
					break;
				case CITY_ID.CT_CHANGAN:
					spriteUrl = "YCZDZbt";
					break;
				case CITY_ID.CT_XUCHANG:
					spriteUrl = "XCZDZbt";
					break;
				case CITY_ID.CT_CHENGDU:
					spriteUrl = "CDZDZbt";
					break;
				case CITY_ID.CT_JIANYE:
					spriteUrl = "JYZDZbt";
					break;
			}
			view.Sprite_tile_sp.spriteName = spriteUrl;
			view.Sprite_tile_sp.MakePixelPerfect();
        }

        public override void OnClose(){
            // Empties the same list object that was passed to SetData.
            teamDataList.Clear();
            UI.ItemBase.ClearItemBase( teamItemList );
        }

        public override void OnDestroy(){
            base.OnDestroy();
            UI.ItemBase.ClearItemBase( teamItemList );
        }

        private void OnClickCloseBtn( GameObject go ) {
            ALDAREX.FaceCenter.CloseCampFightCityInfoFace();
        }
    }
