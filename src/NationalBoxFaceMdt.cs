/*
 * Mediates a reward box panel whose behaviour comes from a BoxUnitBase. The box supplies the
 * title, the reward list, the receive button setup and the events that should close the panel.
 * SetData must be called before the panel opens, since OnOpen registers the box's close events,
 * lets the box open, then draws the rewards and the button. OnClose reverses the event
 * registration and empties the reward list.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;

public class NationalBoxFaceMdt : MediatorBase<NationalBoxFaceView>
{
    BoxUnitBase boxBase;

    List<PropUnit> _propList = new List<PropUnit>();
    List<InstanceIconItem> _iconList = new List<InstanceIconItem>();
    List<string> closeEventListenerList = new List<string>();
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.NationalBoxFace);
        }
    }
    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }
    public void SetData(BoxUnitBase boxBase)
    {
        this.boxBase = boxBase;
    }
    public override void OnInit()
    {
        UIEventListener.Get(view.OK_Btn_go).onClick = OnClickOkBtn;
    }


    public override void OnOpen()
    {
        JSUtil.ResetPanel(view.propList_pn, view.depth + 1);
        closeEventListenerList = boxBase.RegistCloseEvent();

        for (int i = 0; i < closeEventListenerList.Count; i++)
        {
            CEvent.ZEventCenter.AddEventListener(closeEventListenerList[i], CloseBoxFace);
        }

        boxBase.OnOpen();

        view.topTile_txt.text = boxBase.titleName;
        ResetPropShow();
        ResetReceiveBtn(null);
    }
    public override void OnClose()
    {
        boxBase.OnClose();
        for (int i = 0; i < closeEventListenerList.Count; i++)
        {
            CEvent.ZEventCenter.RemoveEventListener(closeEventListenerList[i], CloseBoxFace);
        }
        closeEventListenerList.Clear();

        // Emptied on close because ResetPropShow appends to this list rather than replacing it.
        _propList.Clear();
    }
    public override void OnDestroy()
    {
        _iconList.Clear();
    }

    private void OnClickOkBtn(GameObject go)
    {
        boxBase.OnClickReceive();
    }
    public void ResetReceiveBtn(CEvent.ZEvent ev)
    {
        boxBase.ResetReceiveBtn(view.OK_Btn_go, view.OKBtnDes_txt);
        // Find returns null when the mask child is absent, and in that case nothing is hidden.
        Transform fullMask = view.mTransform.Find("fullmask(Clone)");
        if(fullMask != null)
        {
            fullMask.gameObject.SetActive(false);
        }
    }

    public void CloseBoxFace(CEvent.ZEvent ev)
    {
        ALDAREX.FaceCenter.CloseNationalBoxFace();
    }

    public void ResetPropShow()
    {
        List<PropUnit> propList = boxBase.GetReward();
        // A null reward list counts as empty and is treated as zero rewards.
        int propNum = propList == null ? 0 : propList.Count;

        for (int i = 0;i<propNum;i++)
        {
            _propList.Add(propList[i]);
        }
        // Icons are pooled, and only the shortfall is instantiated from propicon_go. For example,
        // 3 pooled icons and 5 rewards create 2 new icons, while a later 2 rewards shows the first
        // 2 icons and hides the third.
        int oldIconNum = _iconList.Count;
        int newIconNum = _propList.Count;

        for (int i = oldIconNum; i < newIconNum; i++)
        {
            GameObject iconTmp = GameObject_Instantiate.Instantiate(view.propicon_go);
            GameObject_Hierarchy.ChangeParent(iconTmp, view.propList_grd.gameObject, true);
            iconTmp.SetActive(true);
            InstanceIconItem tmp = new InstanceIconItem(iconTmp, IconType.Icon_goods);

            _iconList.Add(tmp);
        }

        for (int i = 0; i < _iconList.Count; i++)
        {
            if (i < newIconNum)
            {
                _iconList[i].mTransform.gameObject.SetActive(true);
                // The index is passed to SetIconType so the callback reads the matching icon and
                // reward through ii rather than through the loop variable.
                _iconList[i].SetIconType(i, (ii) =>
                {
                    _iconList[ii].GoodsIcon.Initialize(_propList[ii].id);
                    _iconList[ii].GoodsIcon.SetGoodNum(_propList[ii].num);
                    _iconList[ii].GoodsIcon.SetTipsFace(true);
                });
            }
            else
            {
                _iconList[i].mTransform.gameObject.SetActive(false);
            }

        }
        // Asks the grid to lay out the visible icons again.
        view.propList_grd.repositionNow = true;
    }
}
