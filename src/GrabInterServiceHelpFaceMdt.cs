/*
 * Fills the help panel: description text from text config 3 and one help item per mining-area
 * config, hiding any extra items. All of this runs in OnOpen, which also rebinds the close button
 * each time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UI;
using CEvent;

/// <summary>
/// 该文件自动生成不可编辑
/// 实例化面板的管理器，注冊事件监听
/// </summary>
public class GrabInterServiceHelpFaceMdt : UI.MediatorBase<GrabInterServiceHelpFaceView>
{

  public override PanelVO uiData
  {
    get
    {
      return PanelData.GetPanelVO(PanelID.GrabInterServiceHelpFace);
    }
  }

  public override void OnInit()
  {

  }
  public override void OnOpen()
  {
    view.GridScrollView_pn.depth = view.depth + 1;
    UIEventListener.Get(view.CloseBtn_sp.gameObject).onClick = delegate(UnityEngine.GameObject go)
    {
      ALDAREX.FaceCenter.CloseGrabInterServiceHelpFaceMdt();
    };

    // The config holds literal backslash-n pairs; they are replaced with real newlines so the
    // label breaks lines.
    view.Info_Conent_txt.text = CfgMgr.Instance.GetTextDescriptionCfg(3).value.Replace(@"\n", "\n");
    List<JSCCrossdigKuangqudesCfg> cfgs = new List<JSCCrossdigKuangqudesCfg>(CfgMgr.Instance.GetCrossdigKuangqudesCfgDic().Values);
    // Items are paired with configs in dictionary value order.
    for (int i = 0; i < view.helpItemList.Count; i++)
    {
      if (cfgs.Count > i)
      {
        view.helpItemList[i].SetData(cfgs[i]);
      }
      else 
      {
        view.helpItemList[i].Hide();
      }
    }
  }
  public override void OnClose()
  {
  }
  public override void OnDestroy()
  {
    base.OnDestroy();
  }
}
