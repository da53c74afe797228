/*
 * Builds, once and on first use, a lookup from PanelID to PanelVO by copying every UI info config
 * entry from CfgMgr, and serves it through the static GetPanelVO. The private constructor runs
 * Init, and the private static panelData property creates the single instance the first time
 * GetPanelVO reads it, so the config is read at the first lookup rather than earlier.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面数据信息
/// </summary>
public class PanelData
{
    private static PanelData _panelData;
    /// <summary> 界面信息 </summary>
    private Dictionary<PanelID, PanelVO> panelVODic;

    private static PanelData panelData
    {
        get
        {
            if (_panelData == null)
            {
                _panelData = new PanelData();
            }
            return _panelData;
        }
    }

    /// <summary>
    /// 获取界面信息
    /// </summary>
    /// <param name="id">界面id</param>
    /// <returns>界面数据信息</returns>
    public static PanelVO GetPanelVO(PanelID id)
    {
        // Uses the indexer, so an id with no config entry throws KeyNotFoundException instead of
        // returning null.
        return panelData.panelVODic[id];
    }

    private PanelData()
    {
        Init();
    }

    private void Init()
    {
        panelVODic = new Dictionary<PanelID, PanelVO>();
        Dictionary<int, JSCUIinfoCfg> dic = CfgMgr.Instance.GetUIinfoCfgDic();
        Dictionary<int, JSCUIinfoCfg>.Enumerator itor = dic.GetEnumerator();
        while (itor.MoveNext())
        {
            JSCUIinfoCfg vo = itor.Current.Value;
            // Casting an int to the PanelID enum does no range check, so any config id becomes a
            // key whether or not the enum names it; reID and coexistID are cast the same way.
            PanelVO panelVO = new PanelVO((PanelID)vo.id);
            panelVO.path = vo.asset;
            panelVO.uiType = (PanelVO.UIType)vo.type;
            panelVO.destroy = vo.destroy;
            panelVO.reID = (PanelID)vo.reID;
            panelVO.isRedisplay = vo.isRedisplay;
            panelVO.destroyUnload = vo.destroyUnload;
            panelVO.layerID = vo.layerID;
            panelVO.isTop = vo.isTop;
            panelVO.topLv = vo.topLv;
            panelVO.isLock = vo.islock;
            panelVO.isclickclose = vo.isclickclose;
            panelVO.tileName = vo.tileName;
            panelVO.tileNameText = vo.returnName;
            panelVO.isTween = vo.isTween;
            panelVO.alphaBG = vo.alphaBG;
            panelVO.animationType = vo.animationType;
            panelVO.coexistID = (PanelID)vo.coexistID;
            AddPanelVO(panelVO);
        }
        itor.Dispose();
        // Each entry's fields were already copied into a new PanelVO, so clearing the config
        // dictionary leaves panelVODic's entries in place.
        dic.Clear();
    }

    /// <summary>
    /// 添加界面信息
    /// </summary>
    /// <param name="vo">界面信息</param>
    private void AddPanelVO(PanelVO vo)
    {
        // Dictionary.Add throws ArgumentException on a duplicate key, so two config entries with
        // the same id make Init fail.
        panelVODic.Add(vo.id, vo);
    }
}
