/*
 * Shows a grid of union flag choices, one per child of the flag table, and lets the player pick
 * one. OnInit fills each slot from the flag config and wires its click; a click stores the chosen
 * flag in shared union data, raises an update event and closes the panel, while the close button
 * only closes it.
 */
using UnityEngine;
using CEvent;
using System.Collections.Generic;
public class JunQiXuanZeFaceMdt : UI.MediatorBase<JunQiXuanZeFaceView>
{
    /// <summary>
    /// 界面入口
    /// </summary>
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.JunQiXuanZeFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 4;
        }
    }

    public override void OnInit()
    {
        // Child i maps to flag config id i+1, so the first child shows config 1.
        List<Transform> kuanList = view.touXiang_tb.GetChildList();
        for (int i =0; i< kuanList.Count; i++)
        {
            kuanList[i].GetComponent<UISprite>().spriteName = CfgMgr.Instance.GetUnionFlagCfg(i+1).flag;//设置图标
            kuanList[i].gameObject.name = CfgMgr.Instance.GetUnionFlagCfg(i + 1).flag;//保存数据于name
            UIEventListener.Get(kuanList[i].gameObject).onClick = xuanZhong;//加监听
        }
        UIEventListener.Get(view.Bt_guanBi_sp.gameObject).onClick = closeClick;//加监听
    }

    /// <summary>
    /// 选择头像
    /// </summary>
    /// <param name="go"></param>
    private void xuanZhong(GameObject go)
    {
        // The flag name is stored before the event is dispatched, so listeners read the new
        // choice.
        ALDAREX.GameDataMgr.shiLiData.junQiXiuGai = go.gameObject.name;//保存头像id到临时数据
        ZEventCenter.DispatchEvent(new ZEvent("EV_SHILI_UPDATA_JUNQI"));//发送改
        ALDAREX.FaceCenter.CloseJunQiXuanZe();
    }

    private void closeClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseJunQiXuanZe();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void OnClose()
    {
    }

    public override void OnOpen()
    {
    }
}
