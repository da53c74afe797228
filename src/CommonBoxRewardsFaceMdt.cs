/*
 * Shows a reward popup filled from the shared CommonData.curBoxReward record: a title, button
 * text, footer text, up to four reward icons, and an OK button whose enabled state and click
 * action come from that record. OnInit binds the shared data, wraps the four reward slot objects
 * in icon items and hooks the button click. OnOpen fills the view from the record, and OnClose
 * resets it, so a caller must fill curBoxReward before each open. A click runs the record's
 * callback, if one is set, and then closes the panel.
 */
using System;
using UI;



public class CommonBoxRewardsFaceMdt : MediatorBase<CommonBoxRewardsFaceView>
{
    private CommonData data;
    public InstanceIconItem icon01;
    public InstanceIconItem icon02;
    public InstanceIconItem icon03;
    public InstanceIconItem icon04;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.CommonBoxRewardsFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }


	// 当面板关闭时调用。
	public override void OnClose()
	{
        // The shared record is reset on every close, so whatever opens this panel next has to fill
        // it again first.
        data.curBoxReward.Reset();
        
    }

	// 当面板打开时调用，在OnInit和OnUpdate之后。
	public override void OnOpen()
	{
        // Puts the nested item panel one depth above this panel so that the reward icons draw over
        // it.
        view.Panel_Item_pn.depth = view.depth + 1;
        view.Label_tile_txt.text = data.curBoxReward.tipsStr;
        view.Label_btn_txt.text = data.curBoxReward.btnStr;
        view.Label_Down_txt.text = data.curBoxReward.downTipsStr;
        view.reward1_go.SetActive(data.curBoxReward.propItems.Count > 0);
		view.reward2_go.SetActive(data.curBoxReward.propItems.Count > 1);
		view.reward3_go.SetActive(data.curBoxReward.propItems.Count > 2);
		view.reward4_go.SetActive(data.curBoxReward.propItems.Count > 3);
		// Each slot captures its own local index (i, j, k, l) in its delegate, so each closure
		// reads a fixed slot whenever SetIconType calls it. At most four rewards are shown: with
		// six items, slots 1–4 show items 0–3 and the last two are never displayed.
		int i = 0;
		if (i < data.curBoxReward.propItems.Count)
        {
			view.reward1_go.SetActive(true);
			icon01.SetIconType(delegate()
			{
				icon01.GoodsIcon.Initialize(data.curBoxReward.propItems[i].id);
				icon01.GoodsIcon.SetGoodNum(data.curBoxReward.propItems[i].num);
				icon01.GoodsIcon.SetTipsFace(true);
			});
		}
        else
        {
			view.reward1_go.SetActive(false);
		}
		int j = 1;
		if (j < data.curBoxReward.propItems.Count)
        {
			view.reward2_go.SetActive(true);
			icon02.SetIconType(delegate()
			{
				icon02.GoodsIcon.Initialize(data.curBoxReward.propItems[j].id);
				icon02.GoodsIcon.SetGoodNum(data.curBoxReward.propItems[j].num);
				icon02.GoodsIcon.SetTipsFace(true);
			});
		}
        else
        {
			view.reward2_go.SetActive(false);
		}
		int k = 2;
		if (k < data.curBoxReward.propItems.Count)
        {
			view.reward3_go.SetActive(true);
			icon03.SetIconType(delegate()
			{
				icon03.GoodsIcon.Initialize(data.curBoxReward.propItems[k].id);
				icon03.GoodsIcon.SetGoodNum(data.curBoxReward.propItems[k].num);
				icon03.GoodsIcon.SetTipsFace(true);
			});
		}
        else
        {
			view.reward3_go.SetActive(false);
		}
		int l = 3;
		if (l < data.curBoxReward.propItems.Count)
        {
			view.reward4_go.SetActive(true);
			icon04.SetIconType(delegate()
			{
				icon04.GoodsIcon.Initialize(data.curBoxReward.propItems[l].id);
				icon04.GoodsIcon.SetGoodNum(data.curBoxReward.propItems[l].num);
				icon04.GoodsIcon.SetTipsFace(true);
			});
		}
        else
        {
			view.reward4_go.SetActive(false);
		}
		// The grid is laid out again after the slots are switched on or off, so the active slots
		// are rearranged to match the new visibility.
		view.Grid_grd.repositionNow = true;
		view.Grid_grd.Reposition();

		// btnState alone decides whether the OK button is drawn as Normal and clickable or as
		// Disabled and not clickable.
		if (data.curBoxReward.btnState)
			{
				view.Button_ok_btn.state = UIButtonColor.State.Normal;
				view.Button_ok_btn.isEnabled = (true);
			}
        else
        {
                view.Button_ok_btn.state = UIButtonColor.State.Disabled;
                view.Button_ok_btn.isEnabled = (false);
            }

		// With four or more rewards the scroll view stays enabled and is anchored top-left. With
		// three or fewer it is anchored at the top and reset before scrolling is switched off. For
		// example, 4 items can be scrolled, while 2 items sit fixed and centred.
		if (data.curBoxReward.propItems.Count > 3)
        {
            view.panelSv.enabled = (true);
            view.panelSv.contentPivot = UIWidget.Pivot.TopLeft;
            view.panelSv.ResetPosition();
        }
        else
        {
            view.panelSv.contentPivot = UIWidget.Pivot.Top;
            view.panelSv.ResetPosition();
            view.panelSv.enabled = (false);
		}
	}

    // 界面按钮点击
    private void BtnClick(UnityEngine.GameObject obj)
    {
	    // The callback is optional; the panel closes whether or not a callback runs.
	    if (data.curBoxReward.btnClick != null)
		{
            data.curBoxReward.btnClick();
		}
		ALDAREX.FaceCenter.CloseCommonBoxRewardsFace();
    }

    // 当面板类创建时调用。一般界面组件查找可以放在这里。
    public override void OnInit()
	{
        data = ALDAREX.GameDataMgr.commonData;
        icon01 = new InstanceIconItem(view.reward1_go, IconType.Icon_goods);
        icon02 = new InstanceIconItem(view.reward2_go, IconType.Icon_goods);
        icon03 = new InstanceIconItem(view.reward3_go, IconType.Icon_goods);
        icon04 = new InstanceIconItem(view.reward4_go, IconType.Icon_goods);
        UIEventListener.Get(view.Button_ok_btn.gameObject).onClick = BtnClick;

	}

	// 当面板类被销毁时调用。
	public override void OnDestroy()
	{
        // Each icon item is cleared before its reference is dropped.
        base.OnDestroy();
        data = null;
        icon01.Clear();
        icon02.Clear();
        icon03.Clear();
        icon04.Clear();
        icon01 = null;
        icon02 = null;
        icon03 = null;
        icon04 = null;
    }
    
    
}
