using System;
using UnityEngine;
using UI;

   ///
   ///AUTO GENERATED ONCE BY TOOL
   ///
public class CrossBossBattleUIPanel : PanelBase
{
    ///
    ///Name: VS_go
    ///Desc: VS
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject VS_go;

    ///
    ///Name: leftInfo_go
    ///Desc: leftInfo_go
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject leftInfo_go;

    ///
    ///Name: leftUIIcon_go
    ///Desc: 左边头像
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject leftUIIcon_go;

    ///
    ///Name: leftVIP_sp
    ///Desc: VIP_sp
    ///Type: UISprite
    ///
    [HideInInspector]
    public UISprite leftVIP_sp;

    ///
    ///Name: leftRedFlash_sp
    ///Desc: leftRedFlash_sp
    ///Type: UISprite
    ///
    [HideInInspector]
    public UISprite leftRedFlash_sp;

    ///
    ///Name: leftBGAlpha_go
    ///Desc: leftBGAlpha_go
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject leftBGAlpha_go;

    ///
    ///Name: leftIconList_grd
    ///Desc: 英雄列表
    ///Type: UIGrid
    ///
    [HideInInspector]
    public UIGrid leftIconList_grd;

    ///
    ///Name: leftIcon00_go
    ///Desc: leftIcon00_go
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject leftIcon00_go;

    ///
    ///Name: leftIcon01_go
    ///Desc: leftIcon01_go
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject leftIcon01_go;

    ///
    ///Name: leftIcon02_go
    ///Desc: leftIcon02_go
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject leftIcon02_go;

    ///
    ///Name: leftIcon03_go
    ///Desc: leftIcon03_go
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject leftIcon03_go;

    ///
    ///Name: leftSliderDown_go
    ///Desc: 底部滑动 正3
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject leftSliderDown_go;

    ///
    ///Name: leftSliderUp_sp
    ///Desc: 底部滑动 血条
    ///Type: UISprite
    ///
    [HideInInspector]
    public UISprite leftSliderUp_sp;

    ///
    ///Name: leftFollow_sp
    ///Desc: 底部滑动 跟随物体
    ///Type: UISprite
    ///
    [HideInInspector]
    public UISprite leftFollow_sp;

    ///
    ///Name: leftLV_txt
    ///Desc: leftLV_txt
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel leftLV_txt;

    ///
    ///Name: leftroleName_txt
    ///Desc: leftroleName_txt
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel leftroleName_txt;

    ///
    ///Name: leftSLName_txt
    ///Desc: leftSLName_txt
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel leftSLName_txt;

    ///
    ///Name: leftAttDes_txt
    ///Desc: 文本描述 攻击
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel leftAttDes_txt;

    ///
    ///Name: leftAttNum_txt
    ///Desc: 文本数值 攻击
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel leftAttNum_txt;

    ///
    ///Name: leftDeHpNum_go
    ///Desc: 掉血区域
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject leftDeHpNum_go;

    ///
    ///Name: leftHPBG_go
    ///Desc: 数字底图
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject leftHPBG_go;

    ///
    ///Name: leftjiantou_go
    ///Desc: 箭头
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject leftjiantou_go;

    ///
    ///Name: leftHpDe_txt
    ///Desc: leftHpDe_txt
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel leftHpDe_txt;

    ///
    ///Name: lefteff_ps
    ///Desc: 获取英雄粒子
    ///Type: UnityEngine.ParticleSystem
    ///
    [HideInInspector]
    public UnityEngine.ParticleSystem lefteff_ps;

    ///
    ///Name: leftBoomEff_ps
    ///Desc: 气泡值爆表粒子
    ///Type: UnityEngine.ParticleSystem
    ///
    [HideInInspector]
    public UnityEngine.ParticleSystem leftBoomEff_ps;

    ///
    ///Name: rightInfo_go
    ///Desc: rightInfo_go
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject rightInfo_go;

    ///
    ///Name: rightUIIcon_go
    ///Desc: 右边头像
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject rightUIIcon_go;

    ///
    ///Name: rightVIP_sp
    ///Desc: VIP_sp
    ///Type: UISprite
    ///
    [HideInInspector]
    public UISprite rightVIP_sp;

    ///
    ///Name: rightRedFlash_sp
    ///Desc: rightRedFlash_sp
    ///Type: UISprite
    ///
    [HideInInspector]
    public UISprite rightRedFlash_sp;

    ///
    ///Name: rightBGAlpha_go
    ///Desc: rightBGAlpha_go
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject rightBGAlpha_go;

    ///
    ///Name: rightIconList_grd
    ///Desc: 英雄列表
    ///Type: UIGrid
    ///
    [HideInInspector]
    public UIGrid rightIconList_grd;

    ///
    ///Name: rightIcon00_go
    ///Desc: rightIcon00_go
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject rightIcon00_go;

    ///
    ///Name: rightIcon01_go
    ///Desc: rightIcon01_go
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject rightIcon01_go;

    ///
    ///Name: rightIcon02_go
    ///Desc: rightIcon02_go
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject rightIcon02_go;

    ///
    ///Name: rightIcon03_go
    ///Desc: rightIcon03_go
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject rightIcon03_go;

    ///
    ///Name: rightLV_txt
    ///Desc: rightLV_txt
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel rightLV_txt;

    ///
    ///Name: rightroleName_txt
    ///Desc: rightroleName_txt
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel rightroleName_txt;

    ///
    ///Name: rightSLName_txt
    ///Desc: rightSLName_txt
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel rightSLName_txt;

    ///
    ///Name: rightAttNum_txt
    ///Desc: 文本数值 攻击
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel rightAttNum_txt;

    ///
    ///Name: rightAttDes_txt
    ///Desc: 文本描述 攻击
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel rightAttDes_txt;

    ///
    ///Name: rightSliderDown_go
    ///Desc: 底部滑动 正3
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject rightSliderDown_go;

    ///
    ///Name: rightSliderUp_sp
    ///Desc: 底部滑动 血条
    ///Type: UISprite
    ///
    [HideInInspector]
    public UISprite rightSliderUp_sp;

    ///
    ///Name: rightFollow_sp
    ///Desc: 底部滑动 跟随物体
    ///Type: UISprite
    ///
    [HideInInspector]
    public UISprite rightFollow_sp;

    ///
    ///Name: rightDeHpNum_go
    ///Desc: 掉血区域
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject rightDeHpNum_go;

    ///
    ///Name: rightHPBG_go
    ///Desc: 数字底图
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject rightHPBG_go;

    ///
    ///Name: rightjiantou_go
    ///Desc: 箭头
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject rightjiantou_go;

    ///
    ///Name: rightHpDe_txt
    ///Desc: rightHpDe_txt
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel rightHpDe_txt;

    ///
    ///Name: righteff_ps
    ///Desc: 获取英雄粒子
    ///Type: UnityEngine.ParticleSystem
    ///
    [HideInInspector]
    public UnityEngine.ParticleSystem righteff_ps;

    ///
    ///Name: rightBoomEff_ps
    ///Desc: 气泡值爆表粒子
    ///Type: UnityEngine.ParticleSystem
    ///
    [HideInInspector]
    public UnityEngine.ParticleSystem rightBoomEff_ps;


        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);

            // The left and right sides are not mirror images. On the left, roleName, SLName and
            // AttDes are nested under leftLV_txt, and AttNum is nested under AttDes. On the right,
            // the matching labels are direct children of rightInfo_go. A path copied from one side
            // does not work for the other.
            VS_go = mTransform.Find("VS_go").gameObject;
            leftInfo_go = mTransform.Find("leftInfo_go").gameObject;
            // leftVIP_sp and leftRedFlash_sp are children of leftUIIcon_go, so deactivating the
            // icon also hides them.
            leftUIIcon_go = mTransform.Find("leftInfo_go/leftUIIcon_go").gameObject;
            leftVIP_sp = mTransform.Find("leftInfo_go/leftUIIcon_go/leftVIP_sp").GetComponent<UISprite>();
            leftRedFlash_sp = mTransform.Find("leftInfo_go/leftUIIcon_go/leftRedFlash_sp").GetComponent<UISprite>();
            leftBGAlpha_go = mTransform.Find("leftInfo_go/leftBGAlpha_go").gameObject;
            leftIconList_grd = mTransform.Find("leftInfo_go/leftIconList_grd").GetComponent<UIGrid>();
            // Exactly four slots, 00 to 03, are bound per side. Any extra children of the grid are
            // not reachable through these fields.
            leftIcon00_go = mTransform.Find("leftInfo_go/leftIconList_grd/leftIcon00_go").gameObject;
            leftIcon01_go = mTransform.Find("leftInfo_go/leftIconList_grd/leftIcon01_go").gameObject;
            leftIcon02_go = mTransform.Find("leftInfo_go/leftIconList_grd/leftIcon02_go").gameObject;
            leftIcon03_go = mTransform.Find("leftInfo_go/leftIconList_grd/leftIcon03_go").gameObject;
            // leftSliderUp_sp and leftFollow_sp are both children of leftSliderDown_go, so
            // deactivating it hides both.
            leftSliderDown_go = mTransform.Find("leftInfo_go/leftSliderDown_go").gameObject;
            leftSliderUp_sp = mTransform.Find("leftInfo_go/leftSliderDown_go/leftSliderUp_sp").GetComponent<UISprite>();
            leftFollow_sp = mTransform.Find("leftInfo_go/leftSliderDown_go/leftFollow_sp").GetComponent<UISprite>();
            // Deactivating leftLV_txt also hides leftroleName_txt, leftSLName_txt, leftAttDes_txt
            // and leftAttNum_txt, because they are nested beneath it.
            leftLV_txt = mTransform.Find("leftInfo_go/leftLV_txt").GetComponent<UILabel>();
            leftroleName_txt = mTransform.Find("leftInfo_go/leftLV_txt/leftroleName_txt").GetComponent<UILabel>();
            leftSLName_txt = mTransform.Find("leftInfo_go/leftLV_txt/leftSLName_txt").GetComponent<UILabel>();
            leftAttDes_txt = mTransform.Find("leftInfo_go/leftLV_txt/leftAttDes_txt").GetComponent<UILabel>();
            leftAttNum_txt = mTransform.Find("leftInfo_go/leftLV_txt/leftAttDes_txt/leftAttNum_txt").GetComponent<UILabel>();
            // leftHPBG_go, leftjiantou_go and leftHpDe_txt share the parent leftDeHpNum_go, so
            // showing or hiding that parent toggles the whole group.
            leftDeHpNum_go = mTransform.Find("leftInfo_go/leftDeHpNum_go").gameObject;
            leftHPBG_go = mTransform.Find("leftInfo_go/leftDeHpNum_go/leftHPBG_go").gameObject;
            leftjiantou_go = mTransform.Find("leftInfo_go/leftDeHpNum_go/leftjiantou_go").gameObject;
            leftHpDe_txt = mTransform.Find("leftInfo_go/leftDeHpNum_go/leftHpDe_txt").GetComponent<UILabel>();
            // These particle paths run through effect prefab nodes whose names include spaces and
            // parenthesised suffixes, such as "eff (1)". The path must match those names character
            // for character. Renaming an effect node in the scene makes Find return null, and the
            // call throws here.
            lefteff_ps = mTransform.Find("leftInfo_go/eff (1)/leftEff/ui_Boss_zhengduo_renwu2/ui_Boss_zhengduo/lefteff_ps").GetComponent<UnityEngine.ParticleSystem>();
            // The left boom effect lives under "eff (2)" on the left side. The right side uses
            // "eff (2)" for its hero effect instead, so the indices do not line up between the
            // sides.
            leftBoomEff_ps = mTransform.Find("leftInfo_go/eff (2)/leftEff/ui_Boss_zhengduo_renwu3/ui_Boss_zhengduo/leftBoomEff_ps").GetComponent<UnityEngine.ParticleSystem>();
            rightInfo_go = mTransform.Find("rightInfo_go").gameObject;
            rightUIIcon_go = mTransform.Find("rightInfo_go/rightUIIcon_go").gameObject;
            rightVIP_sp = mTransform.Find("rightInfo_go/rightUIIcon_go/rightVIP_sp").GetComponent<UISprite>();
            rightRedFlash_sp = mTransform.Find("rightInfo_go/rightUIIcon_go/rightRedFlash_sp").GetComponent<UISprite>();
            rightBGAlpha_go = mTransform.Find("rightInfo_go/rightBGAlpha_go").gameObject;
            rightIconList_grd = mTransform.Find("rightInfo_go/rightIconList_grd").GetComponent<UIGrid>();
            rightIcon00_go = mTransform.Find("rightInfo_go/rightIconList_grd/rightIcon00_go").gameObject;
            rightIcon01_go = mTransform.Find("rightInfo_go/rightIconList_grd/rightIcon01_go").gameObject;
            rightIcon02_go = mTransform.Find("rightInfo_go/rightIconList_grd/rightIcon02_go").gameObject;
            rightIcon03_go = mTransform.Find("rightInfo_go/rightIconList_grd/rightIcon03_go").gameObject;
            // Unlike the left side, these right labels hang directly off rightInfo_go. Hiding
            // rightLV_txt does not hide the name or attack labels.
            rightLV_txt = mTransform.Find("rightInfo_go/rightLV_txt").GetComponent<UILabel>();
            rightroleName_txt = mTransform.Find("rightInfo_go/rightroleName_txt").GetComponent<UILabel>();
            rightSLName_txt = mTransform.Find("rightInfo_go/rightSLName_txt").GetComponent<UILabel>();
            rightAttNum_txt = mTransform.Find("rightInfo_go/rightAttNum_txt").GetComponent<UILabel>();
            rightAttDes_txt = mTransform.Find("rightInfo_go/rightAttDes_txt").GetComponent<UILabel>();
            // rightSliderUp_sp and rightFollow_sp are children of rightSliderDown_go.
            rightSliderDown_go = mTransform.Find("rightInfo_go/rightSliderDown_go").gameObject;
            rightSliderUp_sp = mTransform.Find("rightInfo_go/rightSliderDown_go/rightSliderUp_sp").GetComponent<UISprite>();
            rightFollow_sp = mTransform.Find("rightInfo_go/rightSliderDown_go/rightFollow_sp").GetComponent<UISprite>();
            rightDeHpNum_go = mTransform.Find("rightInfo_go/rightDeHpNum_go").gameObject;
            rightHPBG_go = mTransform.Find("rightInfo_go/rightDeHpNum_go/rightHPBG_go").gameObject;
            rightjiantou_go = mTransform.Find("rightInfo_go/rightDeHpNum_go/rightjiantou_go").gameObject;
            rightHpDe_txt = mTransform.Find("rightInfo_go/rightDeHpNum_go/rightHpDe_txt").GetComponent<UILabel>();
            // This path uses "eff (2)" and renwu1, while the boom path below uses "eff (3)" and
            // "renwu3 (1)". Each one must match its own node names in the prefab exactly.
            righteff_ps = mTransform.Find("rightInfo_go/eff (2)/rightEff/ui_Boss_zhengduo_renwu1/ui_Boss_zhengduo/righteff_ps").GetComponent<UnityEngine.ParticleSystem>();
            rightBoomEff_ps = mTransform.Find("rightInfo_go/eff (3)/rightEff/ui_Boss_zhengduo_renwu3 (1)/ui_Boss_zhengduo/rightBoomEff_ps").GetComponent<UnityEngine.ParticleSystem>();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            // These references are released only after base.OnDestroy, so the base cleanup can
            // still use them. Nothing should read these fields after this point.
            VS_go = null;
            leftInfo_go = null;
            leftUIIcon_go = null;
            leftVIP_sp = null;
            leftRedFlash_sp = null;
            leftBGAlpha_go = null;
            leftIconList_grd = null;
            leftIcon00_go = null;
            leftIcon01_go = null;
            leftIcon02_go = null;
            leftIcon03_go = null;
            leftSliderDown_go = null;
            leftSliderUp_sp = null;
            leftFollow_sp = null;
            leftLV_txt = null;
            leftroleName_txt = null;
            leftSLName_txt = null;
            leftAttDes_txt = null;
            leftAttNum_txt = null;
            leftDeHpNum_go = null;
            leftHPBG_go = null;
            leftjiantou_go = null;
            leftHpDe_txt = null;
            lefteff_ps = null;
            leftBoomEff_ps = null;
            rightInfo_go = null;
            rightUIIcon_go = null;
            rightVIP_sp = null;
            rightRedFlash_sp = null;
            rightBGAlpha_go = null;
            rightIconList_grd = null;
            rightIcon00_go = null;
            rightIcon01_go = null;
            rightIcon02_go = null;
            rightIcon03_go = null;
            rightLV_txt = null;
            rightroleName_txt = null;
            rightSLName_txt = null;
            rightAttNum_txt = null;
            rightAttDes_txt = null;
            rightSliderDown_go = null;
            rightSliderUp_sp = null;
            rightFollow_sp = null;
            rightDeHpNum_go = null;
            rightHPBG_go = null;
            rightjiantou_go = null;
            rightHpDe_txt = null;
            righteff_ps = null;
            rightBoomEff_ps = null;
        }

    }
