/*
 * Drives one panel through its view of type T. The first Open loads the prefab asynchronously; the
 * load callback instantiates it, then calls OnInit and OnOpen and raises the open and guide
 * events. Later Opens only reactivate the existing object and call OnOpen. loadStatus links the
 * two: a load result is applied only while the status is still loading, and ClearView resets it to
 * start so the next Open reloads. Close either plays a scale tween or finishes at once, and both
 * paths end by dispatching CLOSE_TWEEN_END with the panel id.
 */
using System;
using UnityEngine;

namespace UI
{
	public abstract class MediatorBase<T>:IMediator where T:PanelBase,new()
	{
		/// <summary>
		/// One view instance per mediator, reused across every load and ClearView.
		/// </summary>
		public T view = new T();

		public override GameObject go {
			get {
				return base.go;
			}
			set {
				base.go = value;
				// Assigning a non-null object runs OnAwake, which fills view.mTransform and
				// view.panel; assigning null leaves the view untouched.
				if (value != null) {
					view.OnAwake(value);
				}
			}
		}

		public override Transform Tr {
			get { 
				return view.mTransform;
			}
		}

		public sealed override void ClearView()
		{
			view.OnDestroy ();
			go = null;
			ts = null;
			// Because the status is start, a load that completes after this is not applied.
			loadStatus = EUILoadStatus.start;
		}

		public virtual void SetData(params object[] datas)
		{

		}

		public sealed override bool Open(int depth)
		{
			view.depth = depth;

			// Id 0 never locks 2D touch; non-zero ids lock it here.
			if (uiData.id != 0) {
				ZMG.GlobalGOMgr.Lock2DTouchEvent ("ONOPENNEWPANEL");
			}

			// The reopen path skips OnInit and returns true at once.
			if (go != null) {
				go.SetActive (true);
				view.panel.depth = depth;
				isOpen = true;
				loadStatus = EUILoadStatus.loaded;
				isOpening = false;
				if (uiData.isLock) {
					ALDAREX.UIMgr.AddFullMask (this, uiData.animationType);
					string fmName = "";
					// The mask child is found by the clone name that matches the animation type.
					if (uiData.animationType == MediatorHelper.PlayAnimationsType.aniFadeExcludeMask) {
						fmName = "fullmask(Clone)";
					} else if (uiData.animationType == MediatorHelper.PlayAnimationsType.aniFadeExcludeMask2) {
						fmName = "fullmask_1(Clone)";
					}
					if (uiData.animationType != MediatorHelper.PlayAnimationsType.none) {
						GameObject fm = go.transform.Find(fmName).gameObject;
						ta = fm.GetComponent<TweenAlpha>();
						if(ta == null)
						{
							ta = fm.AddComponent<TweenAlpha>();
						}
						// The mask alpha fades from 0.3 to 0.6 over 0.5 seconds.
						ta.from = 0.3f;
						ta.to = 0.6f;
						ta.duration = 0.5f;
						ta.ResetToBeginning();
						ta.PlayForward();					
					}
				}
				OnOpen();
				// aniFadeExcludeMask2 uses the alpha-only tween, while aniFadeExcludeMask uses the
				// slide plus alpha tween.
				if (uiData.animationType == MediatorHelper.PlayAnimationsType.aniFadeExcludeMask2) {
					OpenTween ();
				}else if(uiData.animationType == MediatorHelper.PlayAnimationsType.aniFadeExcludeMask)
				{
					OpenTween_2 ();
				}
				return true;
			}

			string url = EString.EFormat(PanelVO.PanelUrl, uiData.path);
			Load(url);
			// isOpen is set inside the load callback, so this is true only if that callback has
			// already run.
			return isOpen;
		}

		protected sealed override void Load(string assetName)
		{
			loadStatus = EUILoadStatus.loading;
			Ixlarel.Asset.AssetMgr.LoadAssetAsync (assetName, new Ixlarel.Asset.OnLoadAsset(delegate(Ixlarel.Asset.ABLoadOperation.AssetOperation ao) {
				
				GameObject goAsset = ao.GetAsset() as GameObject;
				// When the asset is missing, the panel is closed through UIMgr and loadStatus
				// stays loading.
				if( goAsset == null) 
				{
					EDebug.LogError(EString.EFormat("界面加载错误:{0}",assetName));
					ALDAREX.UIMgr.Close(uiData);
					return;
				}

				// Order matters: the object must exist (OnLoad) before AddFullFill, OnInit and
				// OnOpen use it, and isOpen is set before OnOpen runs.
				if (loadStatus == EUILoadStatus.loading) {
					JSUtil.JSBeginSample("OnLoad");
					OnLoad (goAsset);
					JSUtil.JSEndSample();
					loadStatus = EUILoadStatus.loaded;
					isOpening = false;
					ALDAREX.UIMgr.AddFullFill(this, uiData.uiType);
					JSUtil.JSBeginSample("OnInit");
					OnInit ();
					JSUtil.JSEndSample();
					isOpen = true;
					JSUtil.JSBeginSample("OnOpen");
					OnOpen ();
					JSUtil.JSEndSample();
					if (uiData.animationType == MediatorHelper.PlayAnimationsType.aniFadeExcludeMask2) {
							JSUtil.JSBeginSample("OpenTween");
							OpenTween ();
							JSUtil.JSEndSample();
					}else if(uiData.animationType == MediatorHelper.PlayAnimationsType.aniFadeExcludeMask) {
						JSUtil.JSBeginSample("OpenTween_2");
						OpenTween_2();
						JSUtil.JSEndSample();
					}
					// UIMgr_OPENED_NEW is raised only when the load finished asynchronously.
					if (ao.isAsync) {

						CEvent.ZEventCenter.DispatchEvent (new CEvent.ZEvent ("UIMgr_OPENED_NEW", uiData));
					}
					if(uiData.id == PanelID.MainFace && ALDAREX.GameDataMgr.guideData.isReconnect)
					{
						ALDAREX.GameDataMgr.guideData.isReconnect = false;
					}	
					// OPEN_PANEL is sent when UIMgr's isCanOpenGuide is false. The exit-level flag
					// suppresses it once for the main face and is cleared.
					if(uiData.id != 0 && !ALDAREX.UIMgr.isCanOpenGuide)
					{		
                        if(uiData.id == PanelID.MainFace && ALDAREX.GameDataMgr.guideData.isExitLevel)
                        {
                            ALDAREX.GameDataMgr.guideData.isExitLevel = false;
                            return;
                        }
				
						CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("OPEN_PANEL", (int)uiData.id));
					}	
				}else if(uiData.id != 0){	
					ZMG.GlobalGOMgr.UnLock2DTouchEvent ("ONOPENNEWPANEL");
				}			
			}));
			
			
		}

		protected override void OnLoad(GameObject goAsset)
		{
			go = UnityEngine.Object.Instantiate(goAsset);
			// The new object is placed under the shared UI root with zero position and unit scale.
			view.mTransform.parent = ZMG.GlobalGOMgr.uiparent;
			view.mTransform.localPosition = Vector3.zero;
			view.mTransform.localScale = Vector3.one;
			// Applies the depth recorded by Open, which ran before the object existed.
			view.panel.depth = view.depth;
			if (uiData.isLock) {
				ALDAREX.UIMgr.AddFullMask(this, uiData.animationType);
				string fmName = "";
				if (uiData.animationType == MediatorHelper.PlayAnimationsType.aniFadeExcludeMask) {
					fmName = "fullmask(Clone)";
				} else if (uiData.animationType == MediatorHelper.PlayAnimationsType.aniFadeExcludeMask2) {
					fmName = "fullmask_1(Clone)";
				}
				if (uiData.animationType != MediatorHelper.PlayAnimationsType.none) {
					GameObject fm = go.transform.Find(fmName).gameObject;
					ta = fm.GetComponent<TweenAlpha>();
					if(ta == null)
					{
						ta = fm.AddComponent<TweenAlpha>();
					}
					ta.from = 0.3f;
					ta.to = 0.6f;
					ta.duration = 0.5f;
					ta.ResetToBeginning();
					ta.PlayForward();					
				}
			}
			if (uiData.animationType == MediatorHelper.PlayAnimationsType.aniFadeExcludeMask2) {
				OpenTween ();
			}
			else if(uiData.animationType == MediatorHelper.PlayAnimationsType.aniFadeExcludeMask)
			{
				OpenTween_2 ();
			}
		}

		public sealed override void Close(bool noTween)
		{
			// The tween plays only when uiData.isTween is set and noTween is false; otherwise
			// CLOSE_TWEEN_END fires at once.
			if (uiData.isTween && noTween == false) {
				CloseTween();
			} else {
				CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("CLOSE_TWEEN_END", uiData.id));
			}
		}

		TweenScale ts;
		TweenAlpha ta;
		TweenPosition tp;
		private void OpenTween()
		{
			// A box mask is held for the tween; AddFullMask hides it again when the tween
			// finishes.
			ALDAREX.UIMgr.AddBoxMask(this);
			go.transform.localScale = Vector3.one;
			ta = go.GetComponent<TweenAlpha>();
			if(ta == null)
			{
				ta = go.AddComponent<TweenAlpha>();
			}
			ta.from = 0.4f;
			ta.to = 1.0f;
			ta.duration = 0.3f;
			ta.ResetToBeginning();
			ta.enabled = true;
			
			ta.SetOnFinished(AddFullMask);
		}

		private void OpenTween_2()
		{
			ALDAREX.UIMgr.AddBoxMask(this);
			go.transform.localScale = Vector3.one;
			tp = go.GetComponent<TweenPosition>();
			if(tp == null)
			{
				tp = go.AddComponent<TweenPosition>();
			}
			// Slides up 50 units, from y = -50 to y = 0, keeping the view's z.
			tp.from = new Vector3(0,-50,view.mTransform.localPosition.z);
			tp.to = new Vector3(0, 0, view.mTransform.localPosition.z);
			tp.duration = 0.3f;
			
			tp.ResetToBeginning();
			tp.enabled = true;

			ta = go.GetComponent<TweenAlpha>();
			if(ta == null)
			{
				ta = go.AddComponent<TweenAlpha>();
			}
			ta.from = 0.4f;
			ta.to = 1.0f;
			ta.duration = 0.3f;
			ta.ResetToBeginning();
			ta.enabled = true;

			ta.SetOnFinished(AddFullMask);
		}

		private void CloseTween()
		{
			ALDAREX.UIMgr.AddBoxMask(this);
			// This stays true until Dispatch runs at the end of the tween.
			isPlayCloseTween = true;
			go.transform.localScale = Vector3.one;
			ts = go.GetComponent<TweenScale>();
			if(ts == null)
			{
				ts = go.AddComponent<TweenScale>();
			}
			ts.from = Vector3.one;
			ts.to = Vector3.one * 0.6f;
			// The tween samples this curve between from and to; at 60% of its time the factor is
			// -0.05, giving scale 1 + (0.6 - 1) × (-0.05) = 1.02 before it shrinks to 0.6.
			ts.animationCurve = new AnimationCurve(new Keyframe(0,0), new Keyframe(0.6f, -0.05f), new Keyframe(1, 1));
			ts.duration = 0.3f;
			ts.ResetToBeginning();
			ts.enabled = true;
			ts.SetOnFinished(Dispatch);
		}

        private void AddFullMask()
		{
			ALDAREX.UIMgr.HideBoxMask();
		}

        private void Dispatch()
        {
            isPlayCloseTween = false;
			ALDAREX.UIMgr.HideBoxMask();
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("CLOSE_TWEEN_END", uiData.id));
        }

		public sealed override void OnFullMaskClose(GameObject go)
		{
			// The click handler is removed first, so further clicks on the mask do not close the
			// panel again.
			UIEventListener.Get(go).onClick = null;
			ALDAREX.UIMgr.Close(this.uiData);
			ZMG.SoundMgr.PlaySound(227);
		}

		public override void OnDestroy()
		{
		}
	}
}
