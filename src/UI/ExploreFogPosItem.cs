/*
 * Controls one cell of the explore-land grid. OnAwake finds the overlay widgets and hooks the
 * click handler, and SetPos gives the cell its 1-based position. UpdateView first hides every
 * overlay and disables the collider. It then turns on what the unit's state calls for: fog, start,
 * clickable, or revealed with an optional event name, done marker and thief status. A click is
 * routed by the stored type to a reveal request, an end-event request or one of several detail
 * faces. For thief cells, ZUpdate counts down to endtime against server time and switches to the
 * failed look when the time passes.
 */
using CEvent;
using UnityEngine;
using ZMG;

namespace UI
{
    public class ExploreFogPosItem : ItemBase
    {
        public const string NAME = "UI/ExploreLandUI/ExploreFogPosItem.prefab";

        /// <summary>
        /// A local type value that opens the event face, the same as the boss type.
        /// </summary>
        private const int EXPLORE_TYPE_EVENT = 20;

        ExploreLandData data;
        int pos;
		int type;
        
        UILabel maintext;
		UILabel thieftime;
		
        private UISprite gezihuang;
        private UISprite gezihui;
        private UISprite gezibai;
        private UISprite typeSpring;
        private UISprite qidian;
        private UISprite yiwancheng;
		private UISprite thiefSpring;
		private UISprite fog;

        UILabel yitansuo;
		
		/// <summary>
		/// The thief deadline in server-time seconds, updated only when the unit's type is thief.
		/// </summary>
		int endtime;
        /// <summary>
        /// Debounce flag. A click clears it, and it comes back after 0.3 through a delayed call.
        /// </summary>
        private bool idCanClick = true;
		/// <summary>
		/// Set by ThiefActivit(1). Cleared by InitCloseActive and by ThiefActivit(2). Only while it
		/// is set does ZUpdate update the countdown.
		/// </summary>
		private bool isthieftime;
		
        public override void OnAwake(GameObject viewGO)
        {
			base.OnAwake(viewGO);
            data = ALDAREX.GameDataMgr.exploreLandData;
            maintext = mTransform.Find("Label_level").GetComponent<UILabel>();
			thieftime = mTransform.Find("thieftime").GetComponent<UILabel>();
            gezihuang = mTransform.Find("gezihuang").GetComponent<UISprite>();
            gezihui = mTransform.Find("gezihui").GetComponent<UISprite>();
            gezibai = mTransform.Find("gezibai").GetComponent<UISprite>();
            typeSpring = mTransform.Find("typeSpring").GetComponent<UISprite>();
            qidian = mTransform.Find("qidian").GetComponent<UISprite>();
            yiwancheng = mTransform.Find("yiwancheng").GetComponent<UISprite>();
			thiefSpring = mTransform.Find("thiefspring").GetComponent<UISprite>();
            yitansuo = mTransform.Find("yitansuo").GetComponent<UILabel>();
			fog = mTransform.Find("fog").GetComponent<UISprite>();
            UIEventListener.Get(mTransform.gameObject).onClick = this.OnClickEnterBtn;
        }
        public override void OnDestroy()
        {
			// The cell's GameObject is destroyed before the base cleanup and before the widget
			// references are dropped.
			Object.Destroy(mTransform.gameObject);
            base.OnDestroy();
			maintext = null;
			thieftime = null;
			gezihuang = null;
			gezihui = null;
			gezibai = null;
			typeSpring = null;
			qidian = null;
			yiwancheng = null;
			thiefSpring = null;
            fog = null;
			yitansuo = null;
        }
        public void SetPos(int index)
        {
            // Positions are 1-based, so child index 0 becomes cell 1. This value goes into
            // requests and into GetCheckPointID.
            pos = index + 1;
        }
        public void UpdateView(ExploreFogPosUnit unit)
        {
            // Everything is reset first so that overlays from the cell's previous state do not
            // stay visible.
            InitCloseActive();
            switch (unit.state)
            {
                case (int)ExploreFogPosState.FOG: //迷雾
                    FogControl();
                    break;
                case (int)ExploreFogPosState.START: //起点
                    StartControl();
                    break;
                case (int)ExploreFogPosState.CANCLICK: //可点击，无动画
                    CanClick(unit.type);
					// Type is recorded only for the clickable and revealed states. Fog and start
					// cells keep their old type, but their collider stays off, so they receive no
					// clicks.
					type = unit.type;
                    break;
				case (int)ExploreFogPosState.NOFOG: //无迷雾
					NoFog(unit.type,unit.isFinished);
					type = unit.type;
					break;
            }
			// The deadline is taken for any thief unit, whatever its state.
			if(unit.type == (int)ExploreType.EXPLORE_TYPE_THIEF)
			{
				endtime = unit.thieftime;
			}
        }
        private void OnClickEnterBtn(GameObject go)
        {
            if (!idCanClick)
                return;
            idCanClick = false;
            BehaviourUtil.DelayCall(0.3f,()=>{idCanClick = true;});
            // Routing depends on type order. Types below KONGXIAN ask the server to reveal the
            // cell, and the KONGXIAN to WULIN range opens the info face. The later branches handle
            // specific types, and any type not matched does nothing.
            if(type < (int)ExploreType.EXPLORE_TYPE_KONGXIAN)
            {
                MsgExploreLand.Instance.ReqClickFog((uint)pos);
            }
            else if(type >= (int)ExploreType.EXPLORE_TYPE_KONGXIAN && type <= (int)ExploreType.EXPLORE_TYPE_WULIN)
			{
				ALDAREX.FaceCenter.OpenExploreLandInfoFace(pos,type);
			}
			else if(type == (int)ExploreType.EXPLORE_TYPE_SANWANWANG)
			{
				MsgExploreLand.Instance.ReqEndEvent((uint)pos,(uint)type,0);
			}
			else if(type == (int)ExploreType.EXPLORE_TYPE_BAOXIANGWANG)
			{
				MsgExploreLand.Instance.ReqEndEvent((uint)pos,(uint)type,0);
			}
			else if(type == (int)ExploreType.EXPLORE_TYPE_THIEF)
			{
				ALDAREX.FaceCenter.OpenExploreLandThiefFace(pos, type);
			}
            else if(type == (int)ExploreType.EXPLORE_TYPE_BOSS)
			{
				ALDAREX.FaceCenter.OpenExploreLandEventFace(pos,type);
			}
            else if(type == EXPLORE_TYPE_EVENT)
			{
				ALDAREX.FaceCenter.OpenExploreLandEventFace(pos,type);
			}
        }

        private void FogControl()
        {
            fog.gameObject.SetActive(true);
        }
        private void StartControl()
        {
            qidian.gameObject.SetActive(true);
            maintext.gameObject.SetActive(true);
            maintext.text = JSUtil.FormatUIString(600404);
			gezibai.gameObject.SetActive(true);
        }
        private void CanClick(int type)
        {
            gezihuang.gameObject.SetActive(true);
            mTransform.GetComponent<BoxCollider>().enabled = true;
        }
		
		private void NoFog(int type,int isFinished)
		{
			// Plain revealed cells get a grey tile and an explored label, and their collider stays
			// off.
			if(type < (int)ExploreType.EXPLORE_TYPE_KONGXIAN)
			{
				gezihui.gameObject.SetActive(true);
				yitansuo.gameObject.SetActive(true);
			}
			else
			{
				typeSpring.gameObject.SetActive(true);
				typeSpring.spriteName = data.GetExploreSpriteName(type);
				maintext.gameObject.SetActive(true);
				maintext.text = data.GetLayerActName(data.GetCheckPointID(pos), type);
				// Finished events show grey with a done marker, a white name and no collider.
				// Unfinished ones get a white tile, an enabled collider and a yellow name.
				if(isFinished > 0)
				{
					yiwancheng.gameObject.SetActive(true);
					gezihui.gameObject.SetActive(true);
					maintext.color = Color.white;
				}
				else
				{
					gezibai.gameObject.SetActive(true);
					mTransform.GetComponent<BoxCollider>().enabled = true;
					maintext.color = Color.yellow;
				}
				
				if(type == (int)ExploreType.EXPLORE_TYPE_THIEF)
				{
					// A finished thief goes to state 3, which shows a static icon. Otherwise it
					// goes to state 1, which starts the countdown.
					ThiefActivit(isFinished > 0?3:1);
				}
			}
		}
		
		//初始化不可见物体
        private void InitCloseActive()
        {
			isthieftime = false;
            gezihuang.gameObject.SetActive(false);
            qidian.gameObject.SetActive(false);
            maintext.gameObject.SetActive(false);
            thieftime.gameObject.SetActive(false);
            gezihui.gameObject.SetActive(false);
            gezibai.gameObject.SetActive(false);
            typeSpring.gameObject.SetActive(false);
            yiwancheng.gameObject.SetActive(false);
            thiefSpring.gameObject.SetActive(false);
            fog.gameObject.SetActive(false);
            yitansuo.gameObject.SetActive(false);
            // The collider is off by default. Only CanClick and an unfinished NoFog turn it back
            // on.
            mTransform.GetComponent<BoxCollider>().enabled = false;
        }
		
		public void ZUpdate()
		{
			// Example: with endtime 1000 and server time 940, the label shows 60 seconds
			// formatted. Once server time passes endtime, the expired text appears and state 2
			// ends the updates.
			if(isthieftime)
			{
				thieftime.gameObject.SetActive(true);
				if(endtime >= TimeMgr.serverTime)
				{
					thieftime.text = JSUtil.FormatStrTime((int)(endtime - TimeMgr.serverTime));
					thieftime.color = Color.yellow;
				}
				else
				{
					thieftime.text = JSUtil.FormatUIString(600450);
					ThiefActivit(2);
				}
			}
		}
		
		public void ThiefActivit(int state)
		{
			// State 2 also disables the collider and clears isthieftime. Values other than 1, 2
			// and 3 change nothing.
			switch(state)
			{
				//进行中,等待战斗
				case 1:
				isthieftime = true;
				thiefSpring.gameObject.SetActive(true);
				thiefSpring.spriteName = "S_shentou1";
				break;
			    //失败
				case 2:
				thiefSpring.gameObject.SetActive(true);
				thiefSpring.spriteName = "S_shentou2";
				mTransform.GetComponent<BoxCollider>().enabled = false;
				isthieftime = false;
				break;
				//完成
				case 3:
				thiefSpring.gameObject.SetActive(true);
				thiefSpring.spriteName = "S_shentou1";
				break;
			}
		}
    }
}
