using System;
using UnityEngine;
using UI;

   ///
   ///AUTO GENERATED ONCE BY TOOL
   ///
public class CrossBossGiftUIPanel : PanelBase
{
    ///
    ///Name: HelpInfo_go
    ///Desc: 帮助
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject HelpInfo_go;

    ///
    ///Name: Close_go
    ///Desc: 关闭
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject Close_go;

    ///
    ///Name: TitleName_txt
    ///Desc: 兑换
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel TitleName_txt;

    ///
    ///Name: PanelInfo_pn
    ///Desc: 滚动容器
    ///Type: UIPanel
    ///
    [HideInInspector]
    public UIPanel PanelInfo_pn;

    ///
    ///Name: Info_warp
    ///Desc: 排行信息滚动
    ///Type: MUIWrapContent
    ///
    [HideInInspector]
    public MUIWrapContent Info_warp;


        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);

            // HelpInfo_go and Close_go are found under BG, and TitleName_txt is found under title.
            // Their paths change if either container is renamed.
            HelpInfo_go = mTransform.Find("BG/HelpInfo_go").gameObject;
            Close_go = mTransform.Find("BG/Close_go").gameObject;
            TitleName_txt = mTransform.Find("title/TitleName_txt").GetComponent<UILabel>();
            // Info_warp is a child of PanelInfo_pn, so it scrolls and is clipped within that
            // UIPanel.
            PanelInfo_pn = mTransform.Find("PanelInfo_pn").GetComponent<UIPanel>();
            // GetComponent returns null rather than throwing when the node lacks an
            // MUIWrapContent.
            Info_warp = mTransform.Find("PanelInfo_pn/Info_warp").GetComponent<MUIWrapContent>();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            // These fields are cleared after base.OnDestroy has run.
            HelpInfo_go = null;
            Close_go = null;
            TitleName_txt = null;
            PanelInfo_pn = null;
            Info_warp = null;
        }

    }
