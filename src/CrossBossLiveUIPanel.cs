using System;
using UnityEngine;
using UI;

   ///
   ///AUTO GENERATED ONCE BY TOOL
   ///
public class CrossBossLiveUIPanel : PanelBase
{
    ///
    ///Name: Tile_txt
    ///Desc: 跨服BOSS
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel Tile_txt;

    ///
    ///Name: connetDes_txt
    ///Desc: 满血复活需花费
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel connetDes_txt;

    ///
    ///Name: goldAllDes_txt
    ///Desc: 复活花费消耗描述
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel goldAllDes_txt;

    ///
    ///Name: goldAllIcon_sp
    ///Desc: 复活花费消耗货币图标
    ///Type: UISprite
    ///
    [HideInInspector]
    public UISprite goldAllIcon_sp;

    ///
    ///Name: goldAllNum_txt
    ///Desc: 复花费消耗数值
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel goldAllNum_txt;

    ///
    ///Name: liveBtn_go
    ///Desc: 满血复活
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject liveBtn_go;

    ///
    ///Name: liveBtnDes_txt
    ///Desc: 满血复活
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel liveBtnDes_txt;


        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);

            // This panel binds Tile_txt only once, at the root. The GuWu panel reassigns its field
            // of the same name to a nested label.
            Tile_txt = mTransform.Find("Tile_txt").GetComponent<UILabel>();
            connetDes_txt = mTransform.Find("connetDes_txt").GetComponent<UILabel>();
            goldAllDes_txt = mTransform.Find("goldAllDes_txt").GetComponent<UILabel>();
            // The cost icon and number are children of goldAllDes_txt and are hidden together with
            // it.
            goldAllIcon_sp = mTransform.Find("goldAllDes_txt/goldAllIcon_sp").GetComponent<UISprite>();
            goldAllNum_txt = mTransform.Find("goldAllDes_txt/goldAllNum_txt").GetComponent<UILabel>();
            liveBtn_go = mTransform.Find("liveBtn_go").gameObject;
            // liveBtnDes_txt is nested under liveBtn_go, so hiding the button also hides its
            // caption.
            liveBtnDes_txt = mTransform.Find("liveBtn_go/liveBtnDes_txt").GetComponent<UILabel>();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            // These fields are cleared after base.OnDestroy, so the base cleanup still sees the
            // live widgets.
            Tile_txt = null;
            connetDes_txt = null;
            goldAllDes_txt = null;
            goldAllIcon_sp = null;
            goldAllNum_txt = null;
            liveBtn_go = null;
            liveBtnDes_txt = null;
        }

    }
