using System;
using UnityEngine;
using UI;

   ///
   ///AUTO GENERATED ONCE BY TOOL
   ///
public class CrossArena5V5UIPanel : PanelBase
{
    ///
    ///Name: bg_go
    ///Desc: 按钮打开
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject bg_go;

    ///
    ///Name: EnemyList_grd
    ///Desc: 敌方英雄列表
    ///Type: UIGrid
    ///
    [HideInInspector]
    public UIGrid EnemyList_grd;

    ///
    ///Name: OneGroup_tog
    ///Desc: 一组
    ///Type: UIToggle
    ///
    [HideInInspector]
    public UIToggle OneGroup_tog;

    ///
    ///Name: TwoGroup_tog
    ///Desc: 二组
    ///Type: UIToggle
    ///
    [HideInInspector]
    public UIToggle TwoGroup_tog;

    ///
    ///Name: OneKeyFight_go
    ///Desc: 一键战斗
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject OneKeyFight_go;

    ///
    ///Name: FightInfo_go
    ///Desc: 战斗详情
    ///Type: UnityEngine.GameObject
    ///
    [HideInInspector]
    public GameObject FightInfo_go;

    ///
    ///Name: OneKeyFightInfoLeft_txt
    ///Desc: 一键战斗胜利信息
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel OneKeyFightInfoLeft_txt;

    ///
    ///Name: OneKeyFightInfoRight_txt
    ///Desc: 一键战斗失败信息
    ///Type: UILabel
    ///
    [HideInInspector]
    public UILabel OneKeyFightInfoRight_txt;


        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);

            // Each path is relative to mTransform and is not a recursive search, so renaming or
            // reparenting a node in the prefab makes Find return null. The following .gameObject
            // or GetComponent call then throws a NullReferenceException. bg_go sits under BGGo,
            // unlike the other nodes, which are direct children.
            bg_go = mTransform.Find("BGGo/bg_go").gameObject;
            // GetComponent returns null, without throwing, when the node exists but lacks a
            // UIGrid. The failure then shows up only when the field is first used.
            EnemyList_grd = mTransform.Find("EnemyList_grd").GetComponent<UIGrid>();
            OneGroup_tog = mTransform.Find("OneGroup_tog").GetComponent<UIToggle>();
            TwoGroup_tog = mTransform.Find("TwoGroup_tog").GetComponent<UIToggle>();
            OneKeyFight_go = mTransform.Find("OneKeyFight_go").gameObject;
            FightInfo_go = mTransform.Find("FightInfo_go").gameObject;
            OneKeyFightInfoLeft_txt = mTransform.Find("OneKeyFightInfoLeft_txt").GetComponent<UILabel>();
            OneKeyFightInfoRight_txt = mTransform.Find("OneKeyFightInfoRight_txt").GetComponent<UILabel>();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            // These references are cleared after base.OnDestroy has run, so the base teardown can
            // still reach them. Any code that runs after this point must expect null.
            bg_go = null;
            EnemyList_grd = null;
            OneGroup_tog = null;
            TwoGroup_tog = null;
            OneKeyFight_go = null;
            FightInfo_go = null;
            OneKeyFightInfoLeft_txt = null;
            OneKeyFightInfoRight_txt = null;
        }

    }
