/*
 * Shows the level's three star objectives and refreshes them every frame. OnAwake finds the labels
 * and star sprites, caches the friendly NPC list and registers with AllUpdate, which then calls
 * ZUpdate until OnDestroy unregisters. ZUpdate colours each star and label by whether GameMgr
 * reports that grade met, then rebuilds each label from the checkpoint's lose text, whose leading
 * number picks how SetMainMission formats it. The task button slides the objective panel forward
 * or back.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;
using DRARIRO;

public class MainMissionItem : PanelBase,IZUpdate
{
    #region UIConfig
    [HideInInspector]
    public UISprite MainMission_sp;// Sprite    Panel 
    [HideInInspector]
    public UILabel MainMission1_txt;// Label    Panel 
    [HideInInspector]
    public UILabel MainMission2_txt;// Label    Panel 
    [HideInInspector]
    public UILabel MainMission3_txt;// Label    Panel 
    [HideInInspector]
    public GameObject Button_task_go;
    public UISprite star1_sp;
    public UISprite star2_sp;
    public UISprite star3_sp;




    #endregion

    /// <summary>
    /// Whether the objective panel is tweened forward; flipped on each task button click.
    /// </summary>
    private bool isTask = false;
    /// <summary>
    /// Taken once in OnAwake, so later NPCs are not picked up; objective n reads the n-th friend
    /// NPC for its health figures.
    /// </summary>
    private List<CombatEntity> friendNpcs;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        MainMission_sp = mTransform.Find("MainMission_sp").GetComponent<UISprite>();
        MainMission1_txt = mTransform.Find("MainMission_sp/Star1/MainMission1_txt").GetComponent<UILabel>();
        MainMission2_txt = mTransform.Find("MainMission_sp/Star2/MainMission2_txt").GetComponent<UILabel>();
        MainMission3_txt = mTransform.Find("MainMission_sp/Star3/MainMission3_txt").GetComponent<UILabel>();
        star1_sp = mTransform.Find("MainMission_sp/Star1").GetComponent<UISprite>();
        star2_sp = mTransform.Find("MainMission_sp/Star2").GetComponent<UISprite>();
        star3_sp = mTransform.Find("MainMission_sp/Star3").GetComponent<UISprite>();
        Button_task_go = mTransform.Find("Button_task_go").gameObject;
        UIEventListener.Get(Button_task_go).onClick = OnClick_Task;

        friendNpcs = NpcMgr.instance.GetAllFriendNpc();
        AllUpdate.AddUpdate(this);
    }

    public void SetData()
    {

    }



    public void ZUpdate()
    {
        // A met grade gets a green label and JSUtil.SetNotHui on its star, an unmet one a grey
        // label and JSUtil.SetHui.
        if (GameMgr.instance.IsGradeStar1())
        {
            MainMission1_txt.color = Color.green;
            JSUtil.SetNotHui(star1_sp);
        }
        else
        {
            MainMission1_txt.color = Color.gray;
            JSUtil.SetHui(star1_sp);
        }
        if (GameMgr.instance.IsGradeStar2())
        {
            MainMission2_txt.color = Color.green;
            JSUtil.SetNotHui(star2_sp);
        }
        else
        {
            MainMission2_txt.color = Color.gray;
            JSUtil.SetHui(star2_sp);
        }
        if (GameMgr.instance.IsGradeStar3())
        {
            MainMission3_txt.color = Color.green;
            JSUtil.SetNotHui(star3_sp);
        }
        else
        {
            MainMission3_txt.color = Color.gray;
            JSUtil.SetHui(star3_sp);
        }

        gradeText = "";
        // The config text is split on '_': the first piece parses as the type and the rest are
        // joined without underscores, e.g. "1_Kill {0}_ foes" gives type 1 and "Kill {0} foes";
        // int.Parse throws if the first piece is not a number.
        grads = ALDAREX.LevelMgr.checkPointCfg.gradetext1_lose.Split('_');
        gradeType = (int.Parse(grads[0]));
        int gradeValue;
        for (int i = 1; i < grads.Length; i++)
        {
            gradeText += grads[i];
        }
        gradeValue = 0;
        gradeValue = ALDAREX.LevelMgr.checkPointCfg.gradeValue1;
        if (gradeType == 1)
        {
            // For type 1 the kill count is capped at the target, e.g. target 10 with 13 kills
            // shows 10.
            gradeValue = HeroMgr.instance.killMonsterCount >= ALDAREX.LevelMgr.checkPointCfg.gradeValue1 ? ALDAREX.LevelMgr.checkPointCfg.gradeValue1 : HeroMgr.instance.killMonsterCount;
        }
        // Uses the first friend NPC if there is one; without it a type 2 objective shows 0 and 0.
        SetMainMission(MainMission1_txt, gradeText, gradeType, gradeValue, friendNpcs.Count > 0 ? friendNpcs[0] : null);

        gradeText = "";
        grads = ALDAREX.LevelMgr.checkPointCfg.gradetext2_lose.Split('_');
        gradeType = (int.Parse(grads[0]));
        for (int i = 1; i < grads.Length; i++)
        {
            gradeText += grads[i];
        }
        gradeValue = ALDAREX.LevelMgr.checkPointCfg.gradeValue2;
        if (gradeType == 1)
        {
            gradeValue = HeroMgr.instance.killMonsterCount >= ALDAREX.LevelMgr.checkPointCfg.gradeValue2 ? ALDAREX.LevelMgr.checkPointCfg.gradeValue2 : HeroMgr.instance.killMonsterCount;
        }
        SetMainMission(MainMission2_txt, gradeText, gradeType, gradeValue, friendNpcs.Count > 1 ? friendNpcs[1] : null);

        gradeText = "";
        grads = ALDAREX.LevelMgr.checkPointCfg.gradetext3_lose.Split('_');
        gradeType = (int.Parse(grads[0]));
        for (int i = 1; i < grads.Length; i++)
        {
            gradeText += grads[i];
        }
        gradeValue = ALDAREX.LevelMgr.checkPointCfg.gradeValue3;
        if (gradeType == 1)
        {
            gradeValue = HeroMgr.instance.killMonsterCount >= ALDAREX.LevelMgr.checkPointCfg.gradeValue3 ? ALDAREX.LevelMgr.checkPointCfg.gradeValue3 : HeroMgr.instance.killMonsterCount;
        }
        SetMainMission(MainMission3_txt, gradeText, gradeType, gradeValue, friendNpcs.Count > 2 ? friendNpcs[2] : null);
    }

    private void SetMainMission(UILabel lable, string text, int type, int value = 0, CombatEntity entity = null)
    {
        // Types outside 0 to 3 leave the label text unchanged.
        switch (type)
        {
            case 0:
                {
                    lable.text = text;
                    break;
                }
            case 1:
                {
                    // Type 1 fills {0} with the value, which is the capped kill count or the
                    // configured grade value.
                    lable.text = string.Format(text, value);
                    break;
                }
            case 2:
                {
                    if (entity != null)
                    {
                        // Type 2 fills {0} and {1} with the NPC's current and max health,
                        // truncated to int.
                        lable.text = string.Format(text, (int)entity.hp, (int)entity.maxHp);
                    }
                    else
                    {
                        lable.text = string.Format(text, 0, 0);
                    }
                    break;
                }
            case 3:
                {
                    // Type 3 treats value as a limit: remaining = value - maxTime + time, floored
                    // at 0, e.g. value 60, maxTime 180, time 150 gives 30.
                    int Time = value - GameMgr.instance.maxTime + GameMgr.instance.time;
                    Time = Time > 0 ? Time : 0;
                    // The {0} placeholder is dropped and the number is put in front of the text
                    // instead.
                    text = text.Replace("{0}", "");
                    // Above 10 the whole text is green, at 0 it stays plain, and from 1 to 10 the
                    // number is red with green text after it; the label colour is then set to
                    // white.
                    if (Time > 10)
                    {
                        lable.text = JSUtil.GetGreenTxt(Time.ToString() + text); ;
                    }
                    else if (Time <= 0)
                    {
                        lable.text = Time + text;
                    }
                    else
                    {
                        lable.text = JSUtil.GetRedTxt(Time.ToString()) + JSUtil.GetGreenTxt(text);
                    }

                    lable.color = Color.white;
                    break;
                }
        }
    }

    private void GetGradeText(string text, int type)
    {
        string[] grads = text.Split('_');
        type = (int.Parse(grads[0]));
        text = string.Empty;
        for (int i = 1; i < grads.Length; i++)
        {
            text += grads[i];
        }
    }

    /// <summary>
    /// Scratch fields reused by ZUpdate for each of the three objectives, reset before each one.
    /// </summary>
    private string gradeText = "";
    private int gradeType;
    private string[] grads;

    private void OnClick_Task(GameObject obj)
    {
        isTask = !isTask;
        // Expects a TweenPosition on MainMission_sp.
        TweenPosition tp = MainMission_sp.GetComponent<TweenPosition>();
        float angle = 0f;
        if (isTask)
        {
            tp.PlayForward();
            angle = 180f;
        }
        else
        {
            tp.PlayReverse();
        }
        // The button turns 180 degrees around Y while the panel is forward and back to 0 when
        // reversed.
        Button_task_go.transform.rotation = Quaternion.Euler(new Vector3(0, angle, 0));

    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        #region UIConfig
        MainMission_sp = null;
        MainMission1_txt = null;
        MainMission2_txt = null;
        MainMission3_txt = null;
        Button_task_go = null;
        star1_sp = null;
        star2_sp = null;
        star3_sp = null;
        #endregion
        // Stops AllUpdate from calling ZUpdate after the fields above are cleared.
        AllUpdate.RemoveUpdate(this);
    }
}
