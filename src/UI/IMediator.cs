/*
 * Abstract contract for a UI panel controller. It holds the panel's GameObject, its load, open and
 * tween state, and the requested open and close modes, and it declares the load, init, open and
 * close hooks that MediatorBase implements.
 */
using UnityEngine;

namespace UI
{
	public abstract class IMediator
	{
		public virtual GameObject go { get; set; }
		public virtual Transform Tr { get; set; }
		public bool isDestroy = false;
		/// <summary>
		/// The setter is internal, so only code in this assembly changes load state.
		/// </summary>
		public virtual EUILoadStatus loadStatus { get; internal set; }
		public bool isOpen { get; internal set; }
		public bool isOpening { get; internal set; }
		public bool isPlayCloseTween = false;
		public virtual int needPanelNum { get { return 1; } }

		/// <summary>
		/// True when this panel's id matches the id UIMgr reports as topmost.
		/// </summary>
		public virtual bool isToping {
			get {
				return uiData.id == ALDAREX.UIMgr.topPanelID;
			}
		}

		public enum CloseType
		{
			/// <summary>
			/// CloseType values start at 1 while OpenType starts at 0.
			/// </summary>
			none = 1,
			reopen = 2,
			close = 3, 
		}
		public CloseType closeType = CloseType.none;


		public virtual bool CanClosePanle {
			get {
				return true;
			}
		}

		public enum OpenType
		{
			none = 0,
			open = 1,
			reopen = 2,
		}
		public OpenType openType = OpenType.none;

		public virtual void SendCloseEvent() { }

		public abstract PanelVO uiData { get; }
		public abstract void OnDestroy();
		public abstract void ClearView();

		public abstract void OnClose();

		public abstract void OnOpen();

		public abstract void OnInit();

		public abstract bool Open(int depth);
		
		public abstract void Close(bool noTween);

		protected abstract void Load(string assetName);

		protected abstract void OnLoad(GameObject goAsset);

		public abstract void OnFullMaskClose(GameObject go);

		public virtual Transform GetGuideBtnTr(int type, uint itemID, string btnPath) {
			return null;
		}

		public virtual void OnGuideReset() {
        }
	}
}
