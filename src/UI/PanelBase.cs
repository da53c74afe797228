/*
 * PanelBase holds a panel view's transform, UIPanel and depth; OnAwake fills them and OnDestroy
 * clears them. TopUIMgr queues panels flagged isTop so only one shows at a time, highest topLv
 * first. OpenPanel adds a panel to the queue and starts OpenNext, which reopens through UIMgr;
 * OpenedPanel marks a panel as showing and dequeues it, and ClosePanel clears that mark and opens
 * the next. OpenPanel's result tells the caller whether to open the panel now.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace UI
{
	public abstract class PanelBase
	{
		/// <summary>
		/// Set by MediatorBase.Open, possibly before the prefab is loaded, and copied to
		/// panel.depth once the object exists.
		/// </summary>
		[HideInInspector]
		public int depth{get;set;}
		[HideInInspector]
		public UIPanel panel;
		[HideInInspector]
		public Transform mTransform;

		public virtual void OnAwake(GameObject viewGO)
		{
			this.mTransform = viewGO.transform;
			panel = viewGO.GetComponent<UIPanel>();
		}		

		public virtual void OnDestroy()
		{

			this.mTransform = null;
			panel = null;
		}

	}

}

namespace UI
{
	public class TopUIMgr
	{
        private List<PanelVO> panelList;
        private bool isShowTop = false;
		private uint delayID = 0;
		private PanelID curOpeningID = PanelID.None;

		public TopUIMgr()
        {
            panelList = new List<PanelVO>();
        }

		public void Reset()
		{
			delayID = 0;
            panelList.Clear();
            isShowTop = false;
			curOpeningID = PanelID.None;
		}

		public bool OpenPanel(PanelVO panelVO)
        {
            if (!panelVO.isTop)
            {
                return true;
            }
			// A panel that may coexist with the one currently opening bypasses the queue.
			if (panelVO.coexistID != PanelID.None && panelVO.coexistID == curOpeningID) {
				return true;
			}
			if (panelList.IndexOf(panelVO) == -1)
            {
                EDebug.Log(EString.EFormat("open top panel:{0} by {1} frame", panelVO.id, Time.frameCount));
                panelList.Add(panelVO);
                // Sorts descending by topLv: topLv values 3, 1, 5 become 5, 3, 1. Equal values
                // compare as 0, so their order is not guaranteed.
                panelList.Sort((a, b) => { return a.topLv <= b.topLv ? (a.topLv >= b.topLv ? 0 : 1) : -1; });
				if (delayID == 0 && !isShowTop)
                {
					// A negative checkPoint.bigType delays the first open by 0.5 seconds; delayID
					// blocks a second delay from being scheduled.
					if (ZMG.SceneMgr.checkPoint.bigType < 0) {
						delayID = BehaviourUtil.DelayCall (0.5f, OpenNext);
					} else {
						OpenNext ();
					}
                }
            }
            // While a top panel is showing, queued panels are refused until ClosePanel opens the
            // next one.
            if (isShowTop)
            {
                return false;
            }
			// True only when OpenNext's own UIMgr.Open call comes back through here for the panel
			// it picked.
			if (panelVO.id == curOpeningID) {
				return true;
			}
			return false;
        }

        private void OpenNext()
        {
            delayID = 0;
            if (panelList.Count > 0)
            {
                PanelVO vo = panelList[0];
				curOpeningID = vo.id;
                ALDAREX.UIMgr.Open(vo);
            }
        }

        public void OpenedPanel(PanelVO panelVO)
        {
            if (panelVO.isTop)
            {
                isShowTop = true;
                panelList.Remove(panelVO);
            }
        }

        public void ClosePanel(PanelVO panelVO)
        {
            // Closing a panel that coexists with the one opening does not advance the queue.
            if (panelVO.isTop && !(panelVO.coexistID != PanelID.None && panelVO.coexistID == curOpeningID))
            {
                isShowTop = false;
				curOpeningID = PanelID.None;
                OpenNext();
            }
        }


	}
}
