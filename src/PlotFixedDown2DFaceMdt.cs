/*
 * Plays a dialogue plot in two fixed tip slots. Each entry of PlotManager.PlotFileList goes to the
 * left or right slot by its index, and the next button advances one entry. After the last entry it
 * announces PLOT_END, closes the plot and closes the dialogue guide when allowed.
 */
using System.Collections.Generic;

	public class PlotFixedDown2DFaceMdt : UI.MediatorBase<PlotUI_fixed_down_2dPanel>
	{
		private PlotManager.stFile _cur_stFile = null;

		private GuideTip _cur_item = null;

		private List<GuideTip> _sfList = new List<GuideTip>();

		private int _count = 0;

		private uint delayID = 0u;

		public override PanelVO uiData
		{
			get
			{
				return PanelData.GetPanelVO(PanelID.PlotFace_fixed_down_2d);
			}
		}

		public override void OnOpen()
		{
			view.GuideTip_left_go.SetActive(false);
			view.GuideTip_right_go.SetActive(false);
			PlayPlot();
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("PLOT_START"));
		}

		public override void OnClose()
		{
			// Resetting the counter makes the next open start from the first entry.
			BehaviourUtil.StopCoroutine(delayID);
			_cur_item = null;
			_count = 0;
			delayID = 0u;
		}

		public override void OnInit()
		{
			// Slot order matters: list index 0 is the left tip and 1 the right, matching the entry
			// index values.
			GuideTip guideTip = new GuideTip();
			guideTip.OnAwake(view.GuideTip_left_go);
			_sfList.Add(guideTip);
			GuideTip guideTip2 = new GuideTip();
			guideTip2.OnAwake(view.GuideTip_right_go);
			_sfList.Add(guideTip2);
			UIEventListener.Get(view.Button_next_btn.gameObject).onClick = OnClickNext;
		}

		private void OnClickNext(UnityEngine.GameObject go)
		{
			// Cancels any pending delayed step before advancing.
			BehaviourUtil.StopCoroutine(delayID);
			PlayPlot();
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			_sfList.Clear();
			if (_cur_item != null)
			{
				_cur_item.OnDestroy();
			}
			_cur_item = null;
		}

		private void PlayPlot()
		{
			if (_count >= PlotManager.PlotFileList.Count)
			{
				CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("PLOT_END", PlotManager.plot.id));
				ALDAREX.PlotMgr.Close();
				if (ALDAREX.GuideMgr.CanCloseGuide(GuideFunctionType.dialogue))
				{
					ALDAREX.GuideMgr.CloseGuide();
				}
				return;
			}
			int index = PlotManager.PlotFileList[_count].index;
			// Only the slot for this entry stays visible; the index must be 0 or 1.
			_sfList[0].gameObject.SetActive(index == 0);
			_sfList[1].gameObject.SetActive(index == 1);
			_cur_stFile = PlotManager.PlotFileList[_count];
			_cur_item = _sfList[index];
			_sfList[index].SetFile(_cur_stFile.file);
			_count++;
		}
	}
