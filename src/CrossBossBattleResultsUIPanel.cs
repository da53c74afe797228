using System;
using UnityEngine;
using UI;

   ///
   ///AUTO GENERATED ONCE BY TOOL
   ///
public class CrossBossBattleResultsUIPanel : PanelBase
{
    ///
    ///Name: Button_back_go
    ///Desc: 返回
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject Button_back_go;

    ///
    ///Name: Win_go
    ///Desc: 胜利
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject Win_go;

    ///
    ///Name: score_txt
    ///Desc: 获得积分
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel score_txt;

    ///
    ///Name: haveBossDes_txt
    ///Desc: 文字描述
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel haveBossDes_txt;

    ///
    ///Name: Fail_go
    ///Desc: 失败
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject Fail_go;

    ///
    ///Name: Common_go
    ///Desc: 结果
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject Common_go;

    ///
    ///Name: selfName_txt
    ///Desc: 自己的名字
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel selfName_txt;

    ///
    ///Name: otherName_txt
    ///Desc: 对手名字
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel otherName_txt;

    ///
    ///Name: damage_txt
    ///Desc: 造成BOSS伤害
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel damage_txt;

    ///
    ///Name: VS_sp
    ///Desc: 胜利加载图片
    ///Type: UISprite
    ///
    [HideInInspector]
    public UISprite VS_sp;


        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);

            // Button_back_go is looked up under TextureBG, not at the root like Win_go and
            // Fail_go. Moving either node in the prefab breaks this path.
            Button_back_go = mTransform.Find("TextureBG/Button_back_go").gameObject;
            Win_go = mTransform.Find("Win_go").gameObject;
            // score_txt and haveBossDes_txt are children of Win_go, so they are hidden whenever
            // Win_go is inactive.
            score_txt = mTransform.Find("Win_go/score_txt").GetComponent<UILabel>();
            haveBossDes_txt = mTransform.Find("Win_go/haveBossDes_txt").GetComponent<UILabel>();
            Fail_go = mTransform.Find("Fail_go").gameObject;
            Common_go = mTransform.Find("Common_go").gameObject;
            // The labels and VS_sp live under Common_go, so they stay visible whether Win_go or
            // Fail_go is shown.
            selfName_txt = mTransform.Find("Common_go/selfName_txt").GetComponent<UILabel>();
            otherName_txt = mTransform.Find("Common_go/otherName_txt").GetComponent<UILabel>();
            damage_txt = mTransform.Find("Common_go/damage_txt").GetComponent<UILabel>();
            VS_sp = mTransform.Find("Common_go/VS_sp").GetComponent<UISprite>();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            // These fields are nulled only after base.OnDestroy has finished, so the base teardown
            // still sees the live widgets.
            Button_back_go = null;
            Win_go = null;
            score_txt = null;
            haveBossDes_txt = null;
            Fail_go = null;
            Common_go = null;
            selfName_txt = null;
            otherName_txt = null;
            damage_txt = null;
            VS_sp = null;
        }

    }
