/*
 * Shows floating texts for battle bonuses: a title line followed by one line per bonus, each
 * animated by position and alpha tweens after a delay. Callers pass either a list whose first
 * entry is the title or separate strings; both paths build a ReinAddAttUnit and hand it to
 * ShowReinAtt, which spawns one ReinAddAttItem per line under the ReinAddAtt container and records
 * it in GOList. The shared time field sets each item's start delay and grows with every line
 * shown, so groups added before a Clear play one after another. Clear destroys all spawned items
 * and resets that delay.
 */
using System;
using UI;
using UnityEngine;

public class CombatInfoMgr
{
    GameObject CombatInfoGo;
    GameObject ReinAddAtt;

    System.Collections.Generic.List<ItemBase> GOList;   //重击加血或加攻击 %用列表保存，让攻击和加血可以一起出现
    float time;    //进度条动画再2秒后开始
    UIPanel ReinAddAttPanel;

    /// <summary>
    /// ReinAddAtt is always null in a new instance, so the constructor always creates a fresh
    /// container with its own clipping UIPanel (depth 10000, hard clip) under CombatInfoGo, while
    /// CombatInfoGo itself is reused if an object with that name already exists in the scene.
    /// </summary>
    public CombatInfoMgr()
    {
        if (CombatInfoGo == null)
        {
            CombatInfoGo = GameObject.Find("CombatInfoGo");
        }

        if (CombatInfoGo == null)
        {
            CombatInfoGo = new GameObject("CombatInfoGo");
        }

        GameObject_Hierarchy.ChangeParent(CombatInfoGo, GameObject.Find("UI Root"), true);

        if (ReinAddAtt == null)									//重击加血或加攻击 %
        {
            ReinAddAtt = new GameObject("ReinAddAtt");
            GameObject_Hierarchy.ChangeParent(ReinAddAtt, CombatInfoGo, true);
            ReinAddAtt.transform.localPosition = new Vector3(-950, 100, 0);
            if (ReinAddAttPanel == null)
            {
                ReinAddAttPanel = ReinAddAtt.GetComponent<UIPanel>();
                if (ReinAddAttPanel == null)
                {
                    ReinAddAttPanel = ReinAddAtt.AddComponent<UIPanel>();
                    ReinAddAttPanel.depth = 10000;
                    ReinAddAttPanel.clipping = UIDrawCall.Clipping.HardClip;
                    ReinAddAttPanel.SetRect(300f, -100, 624f, 1080f);
                }
            }
        }

        GOList = new System.Collections.Generic.List<ItemBase>();
        time = 2;
    }

    /// <summary>
    /// 添加 攻击力或者生命值飘入字符串  postion=1为普通关卡，位置在左边；postion=2为战役关卡，位置处于中心位置；postion=3为擂台赛顶部中心偏下
    /// </summary>
    /// <param name="str"></param>
    /// <param name="panelType"></param>
    public void AddShowAddAtt(System.Collections.Generic.List<string> str, int panelType)
    {
        if (ZMG.CameraShotMgr.isCameraShotRunning)
            return;
        // At least a title and one bonus line are required.
        if (str.Count < 2) { return; }

        string tips = str[0];
        // Types 1 and 3 use the same position (-950, 100); type 2 moves the container to (-760,
        // 100); any other value keeps the last position used.
        if (panelType == 1)
        {
            ReinAddAtt.transform.localPosition = new Vector3(-950, 100, 0);
        }
        else if (panelType == 2)
        {
            ReinAddAtt.transform.localPosition = new Vector3(-760, 100, 0);
        }
        else if (panelType == 3)
        {
            ReinAddAtt.transform.localPosition = new Vector3(-950, 100, 0);
        }
        //巅峰挑战和爬塔的天赋属性加成会被缩放，这里根据HeroEmbattle在枚举类中的位置进行特别处理
        SpitStringAttr(str);
        // Removes the title from the caller's own list, which is then passed on and kept by
        // reference in the ReinAddAttUnit.
        str.RemoveAt(0);
        AddShowAddAtt(tips, str);
    }


    /// <summary>
    /// 对战力加成字符串进行处理（特殊情况）
    /// </summary>
    /// <param name="str"></param>
    public void SpitStringAttr(System.Collections.Generic.List<string> str)
    {
        // Applies only when the title equals UI string 4402 and the player has VIP gift type 2;
        // otherwise the list is left untouched.
        if (str[0] == JSUtil.FormatUIString(4402))
        {
            bool isGrow = ALDAREX.GameDataMgr.vipData.IsHaveGifg(VipGiftType.Gift_2);
            if (isGrow)
            {
                float addtionHpRate = CfgMgr.Instance.GetHeroEmbattleCfg(5).attPlus / 10000f;
                float addtionHpRate_T = CfgMgr.Instance.GetHeroEmbattleCfg(5).attPlus_T / 10000f;

                for (int i = 1; i < str.Count; i++)
                {
                    string[] attAdd = str[i].Split(new char[] { '+' });
                    // Each line must read name+integer, or int.Parse throws. The value is divided
                    // by attPlus/10000, multiplied by attPlus_T/10000 and floored: with attPlus
                    // 5000 and attPlus_T 2500, attack+500 becomes 500 / 0.5 * 0.25 = attack+250.
                    str[i] = attAdd[0] + "+" + Mathf.FloorToInt(int.Parse(attAdd[1]) / addtionHpRate * addtionHpRate_T);
                }
            }
        }
    }


    /// <summary>
    /// 建立加成内容
    /// </summary>
    /// <param name="tipsStr">属性名</param>
    /// <param name="str">加成str   attribute.attack/attribute.HP/attribute.Critical</param>
    public void AddShowAddAtt(string tipsStr, System.Collections.Generic.List<string> str)
    {
        // An empty title or a null list shows nothing.
        if (string.IsNullOrEmpty(tipsStr) || str == null)
        {
            return;
        }

        ReinAddAttUnit unit = new ReinAddAttUnit(tipsStr, str); //信息封存

        ShowReinAtt(unit);  //信息展示
    }

    /// <summary>
    /// 建立加成内容
    /// </summary>
    /// <param name="tipsStr">属性名   关卡战力加成/战前爆击加成</param>
    /// <param name="info01">属性加成   attribute.attack/attribute.HP/attribute.Critical</param>
    /// <param name="info02"></param>
    /// <param name="info03"></param>
    /// <param name="info04"></param>
    public void AddShowAddAtt(string tipsStr, string info01 = "", string info02 = "", string info03 = "", string info04 = "")
    {
        // Only non-empty info strings are kept, in argument order; with all four empty, just the
        // title line is shown.
        System.Collections.Generic.List<string> strList = new System.Collections.Generic.List<string>();
        if (!string.IsNullOrEmpty(info01))
        {
            strList.Add(info01);
        }
        if (!string.IsNullOrEmpty(info02))
        {
            strList.Add(info02);
        }
        if (!string.IsNullOrEmpty(info03))
        {
            strList.Add(info03);
        }
        if (!string.IsNullOrEmpty(info04))
        {
            strList.Add(info04);
        }

        ReinAddAttUnit unit = new ReinAddAttUnit(tipsStr, strList); //信息封存

        ShowReinAtt(unit);  //信息展示
    }

    /// <summary>
    /// 信息展示
    /// </summary>
    /// <param name="unit"></param>
    public void ShowReinAtt(ReinAddAttUnit unit)
    {
        GameObject tipsItemGo = Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/CombatUI/CombatShare/ReinAddAttTipsItem.prefab");
        GameObject attItemGo = Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/CombatUI/CombatShare/ReinAddAttInfoItem.prefab");

        System.Collections.Generic.List<TweenPosition> buildTweenList = new System.Collections.Generic.List<TweenPosition>();

        // Info lines stack downward from y = -50 in steps of 45: -50, -95, -140 and so on.
        int move = -50;
        //添加Tips
        GameObject tipsGo = NGUITools.AddChild(ReinAddAtt, tipsItemGo);
        ReinAddAttItem tipsItem = new ReinAddAttItem();
        tipsItem.OnAwake(tipsGo);
        tipsItem.SetData(unit.tipsStr, time);
        GOList.Add(tipsItem);

        //添加Info
        for (int i = 0; i < unit.infoStr.Count; i++)
        {
            GameObject infoGo = NGUITools.AddChild(ReinAddAtt, attItemGo);
            infoGo.transform.localPosition = new Vector3(0, move, 0);
            ReinAddAttItem infoItem = new ReinAddAttItem();
            infoItem.OnAwake(infoGo);
            time += 0.2f;
            infoItem.SetData(unit.infoStr[i], time);
            GOList.Add(infoItem);

            move -= 45;
        }

        time += 3.5f;
    }

    /// <summary>
    /// 清理
    /// </summary>
    public void Clear()
    {
        // Does nothing while a camera shot is running, leaving the items and the delay as they
        // are.
        if (ZMG.CameraShotMgr.isCameraShotRunning)
            return;
        for (int i = 0; i < GOList.Count; i++)
        {
            // The game object is destroyed before the item drops its references through OnDestroy.
            UnityEngine.Object.Destroy(GOList[i].mTransform.gameObject);
            GOList[i].OnDestroy();
        }
        GOList.Clear();
        // After a clear the next title waits 3 s, one second longer than right after construction.
        time = 3f;
    }

    public void Reset()
    {
        Clear();
    }
}

/// <summary>
/// Wraps one spawned text prefab whose child named Label carries the label, a position tween and an
/// alpha tween.
/// </summary>
public class ReinAddAttItem : ItemBase
{
    [HideInInspector]
    public UILabel label;
    [HideInInspector]
    public TweenPosition tp;
    [HideInInspector]
    public TweenAlpha ta;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // mTransform is read only after base.OnAwake(viewGO) has run; each lookup needs a child
        // named Label.
        label = mTransform.Find("Label").GetComponent<UILabel>();
        tp = mTransform.Find("Label").GetComponent<TweenPosition>();
        ta = mTransform.Find("Label").GetComponent<TweenAlpha>();
    }

    public void SetData(string str, float time)
    {
        label.text = str;

        tp.delay = time;
        // Both tweens are rewound and played forward with the same delay, so position and alpha
        // start together.
        tp.ResetToBeginning();
        tp.PlayForward();

        ta.delay = time;
        ta.ResetToBeginning();
        ta.PlayForward();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        label = null;
        tp = null;
        ta = null;
    }
}

/// <summary>
/// Stores the title and the bonus list; the list is held by reference.
/// </summary>
public class ReinAddAttUnit
{
    public string tipsStr;  //属性名
    public System.Collections.Generic.List<string> infoStr; //属性加成内容

    public ReinAddAttUnit(string tips, System.Collections.Generic.List<string> info)
    {
        this.tipsStr = tips;
        this.infoStr = info;
    }
}
