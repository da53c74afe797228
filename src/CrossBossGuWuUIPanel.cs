using System;
using UnityEngine;
using UI;

   ///
   ///AUTO GENERATED ONCE BY TOOL
   ///
public class CrossBossGuWuUIPanel : PanelBase
{
    ///
    ///Name: Tile_txt
    ///Desc: 跨服BOSS
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel Tile_txt;

    ///
    ///Name: guWuDes_txt
    ///Desc: 已鼓舞次数
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel guWuDes_txt;

    ///
    ///Name: guWuNum_txt
    ///Desc: guWuNum_txt
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel guWuNum_txt;

    ///
    ///Name: attDes_txt
    ///Desc: 当前属性加成
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel attDes_txt;

    ///
    ///Name: attNum_txt
    ///Desc: attNum_txt
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel attNum_txt;

    ///
    ///Name: connetDes_txt
    ///Desc: 选择鼓舞方式
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel connetDes_txt;

    ///
    ///Name: goldOnceDes_txt
    ///Desc: 单次鼓舞消耗描述
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel goldOnceDes_txt;

    ///
    ///Name: goldOnceIcon_sp
    ///Desc: 单次鼓舞消耗货币图标
    ///Type: UISprite
    ///
    [HideInInspector]
    public UISprite goldOnceIcon_sp;

    ///
    ///Name: goldOnceNum_txt
    ///Desc: 单次鼓舞消耗值
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel goldOnceNum_txt;

    ///
    ///Name: goldAllDes_txt
    ///Desc: 全部鼓舞消耗描述
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel goldAllDes_txt;

    ///
    ///Name: goldAllIcon_sp
    ///Desc: 全部鼓舞消耗货币图标
    ///Type: UISprite
    ///
    [HideInInspector]
    public UISprite goldAllIcon_sp;

    ///
    ///Name: goldAllNum_txt
    ///Desc: 全部鼓舞消耗值
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel goldAllNum_txt;

    ///
    ///Name: OnceBtn_go
    ///Desc: 单次鼓舞
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject OnceBtn_go;

    ///
    ///Name: OnceBtnDes_txt
    ///Desc: 单次鼓舞
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel OnceBtnDes_txt;

    ///
    ///Name: AllBtn_go
    ///Desc: 全部鼓舞
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject AllBtn_go;

    ///
    ///Name: AllBtnDes_txt
    ///Desc: 全部鼓舞
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel AllBtnDes_txt;

    ///
    ///Name: Tips_go
    ///Desc: Tips_go
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject Tips_go;

    ///
    ///Name: Content_txt
    ///Desc: 文本框
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel Content_txt;

    ///
    ///Name: moneyIcon_sp
    ///Desc: 钻石图标
    ///Type: UISprite
    ///
    [HideInInspector]
    public UISprite moneyIcon_sp;

    ///
    ///Name: moneyNum_txt
    ///Desc: 钻石数量
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel moneyNum_txt;

    ///
    ///Name: togBg_go
    ///Desc: 点选背景
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject togBg_go;

    ///
    ///Name: togIcon_go
    ///Desc: 点选图标
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject togIcon_go;

    ///
    ///Name: togdes_txt
    ///Desc: 点选描述
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel togdes_txt;

    ///
    ///Name: dontBtn_go
    ///Desc: 不花钻
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject dontBtn_go;

    ///
    ///Name: dontBtnDes_txt
    ///Desc: 不花钻OnClick
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel dontBtnDes_txt;

    ///
    ///Name: sureBtn_go
    ///Desc: 去购买
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject sureBtn_go;

    ///
    ///Name: sureBtnDes_txt
    ///Desc: 去购买OnClick
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel sureBtnDes_txt;

    ///
    ///Name: Bgcollider_go
    ///Desc: Bgcollider_go
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject Bgcollider_go;


        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);

            // Tile_txt is first bound to the root-level label here. It is reassigned below to
            // Tips_go/Tile_txt, so after OnAwake the field refers to the label inside Tips_go. The
            // root label is then not reachable through any field.
            Tile_txt = mTransform.Find("Tile_txt").GetComponent<UILabel>();
            guWuDes_txt = mTransform.Find("guWuDes_txt").GetComponent<UILabel>();
            // guWuNum_txt is a child of guWuDes_txt, and attNum_txt is a child of attDes_txt.
            // Hiding a description label also hides its number.
            guWuNum_txt = mTransform.Find("guWuDes_txt/guWuNum_txt").GetComponent<UILabel>();
            attDes_txt = mTransform.Find("attDes_txt").GetComponent<UILabel>();
            attNum_txt = mTransform.Find("attDes_txt/attNum_txt").GetComponent<UILabel>();
            connetDes_txt = mTransform.Find("connetDes_txt").GetComponent<UILabel>();
            goldOnceDes_txt = mTransform.Find("goldOnceDes_txt").GetComponent<UILabel>();
            // The icon and number for a single boost are nested under goldOnceDes_txt. The ones
            // for the full boost are nested under goldAllDes_txt.
            goldOnceIcon_sp = mTransform.Find("goldOnceDes_txt/goldOnceIcon_sp").GetComponent<UISprite>();
            goldOnceNum_txt = mTransform.Find("goldOnceDes_txt/goldOnceNum_txt").GetComponent<UILabel>();
            goldAllDes_txt = mTransform.Find("goldAllDes_txt").GetComponent<UILabel>();
            goldAllIcon_sp = mTransform.Find("goldAllDes_txt/goldAllIcon_sp").GetComponent<UISprite>();
            goldAllNum_txt = mTransform.Find("goldAllDes_txt/goldAllNum_txt").GetComponent<UILabel>();
            OnceBtn_go = mTransform.Find("OnceBtn_go").gameObject;
            OnceBtnDes_txt = mTransform.Find("OnceBtn_go/OnceBtnDes_txt").GetComponent<UILabel>();
            AllBtn_go = mTransform.Find("AllBtn_go").gameObject;
            AllBtnDes_txt = mTransform.Find("AllBtn_go/AllBtnDes_txt").GetComponent<UILabel>();
            // Tips_go holds the diamond prompt. Every lookup from here down to Bgcollider_go is a
            // descendant of it, so deactivating Tips_go hides all of them at once.
            Tips_go = mTransform.Find("Tips_go").gameObject;
            // This second assignment replaces the value set at the top of the method. It must run
            // after the Tips_go lookup only in the sense that both paths must exist. The later
            // binding is the one that remains.
            Tile_txt = mTransform.Find("Tips_go/Tile_txt").GetComponent<UILabel>();
            Content_txt = mTransform.Find("Tips_go/Content_txt").GetComponent<UILabel>();
            // The money icon and count sit under an intermediate "money" node, and the tog widgets
            // sit under "tog". These containers are not bound to fields, but their names are part
            // of the paths.
            moneyIcon_sp = mTransform.Find("Tips_go/money/moneyIcon_sp").GetComponent<UISprite>();
            moneyNum_txt = mTransform.Find("Tips_go/money/moneyNum_txt").GetComponent<UILabel>();
            togBg_go = mTransform.Find("Tips_go/tog/togBg_go").gameObject;
            togIcon_go = mTransform.Find("Tips_go/tog/togIcon_go").gameObject;
            togdes_txt = mTransform.Find("Tips_go/tog/togdes_txt").GetComponent<UILabel>();
            dontBtn_go = mTransform.Find("Tips_go/dontBtn_go").gameObject;
            dontBtnDes_txt = mTransform.Find("Tips_go/dontBtn_go/dontBtnDes_txt").GetComponent<UILabel>();
            sureBtn_go = mTransform.Find("Tips_go/sureBtn_go").gameObject;
            sureBtnDes_txt = mTransform.Find("Tips_go/sureBtn_go/sureBtnDes_txt").GetComponent<UILabel>();
            // Bgcollider_go is inside Tips_go, so it is only active while the prompt is active.
            Bgcollider_go = mTransform.Find("Tips_go/Bgcollider_go").gameObject;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            // Tile_txt is nulled twice because it was bound twice. The second assignment has no
            // further effect.
            Tile_txt = null;
            guWuDes_txt = null;
            guWuNum_txt = null;
            attDes_txt = null;
            attNum_txt = null;
            connetDes_txt = null;
            goldOnceDes_txt = null;
            goldOnceIcon_sp = null;
            goldOnceNum_txt = null;
            goldAllDes_txt = null;
            goldAllIcon_sp = null;
            goldAllNum_txt = null;
            OnceBtn_go = null;
            OnceBtnDes_txt = null;
            AllBtn_go = null;
            AllBtnDes_txt = null;
            Tips_go = null;
            Tile_txt = null;
            Content_txt = null;
            moneyIcon_sp = null;
            moneyNum_txt = null;
            togBg_go = null;
            togIcon_go = null;
            togdes_txt = null;
            dontBtn_go = null;
            dontBtnDes_txt = null;
            sureBtn_go = null;
            sureBtnDes_txt = null;
            Bgcollider_go = null;
        }

    }
