/*
 * One task row in the achievement panel. OnAwake finds the child widgets by path and prepares the
 * level-up tween. Init shows the task name, score progress, exp text and claim sprite, and it
 * plays the effect when the score level has risen since the previous Init. Clicking the claim
 * sprite requests this task's reward while its state is 1.
 */
using UI;
using UnityEngine;

public class AchievementItem : ItemBase
{
    /// <summary>
    /// Prefab path that the mediator loads asynchronously to create each row.
    /// </summary>
    public const string NAME = "UI/AchievementUI/AchievementItem.prefab";

    [HideInInspector]
    public UILabel Info_txt;
    [HideInInspector]
    public UILabel ProgressBar_txt;
    [HideInInspector]
    public UILabel AddExp_txt;
    [HideInInspector]
    public UISprite Reward_sp;
    [HideInInspector]
    public GameObject LvUp_go;

    /// <summary>
    /// The unit from the last Init call. It is null before the first Init, which is how the first
    /// fill skips the effect.
    /// </summary>
    private AchievementUnit unit;
    private uint delayID;
    /// <summary>
    /// Score level seen at the previous Init, compared with the new one to detect a level gain.
    /// </summary>
    private int beforLv;
    private TweenPosition tp;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        this.Info_txt = this.mTransform.Find("Info_txt").GetComponent<UILabel>();
        this.ProgressBar_txt = this.mTransform.Find("ProgressBar_txt").GetComponent<UILabel>();
        this.AddExp_txt = this.mTransform.Find("AddExp_txt").GetComponent<UILabel>();
        this.Reward_sp = this.mTransform.Find("Reward_sp").GetComponent<UISprite>();
        this.LvUp_go = this.mTransform.Find("UIEffect/LvUp_go").gameObject;

        // The tween starts at zero and runs for one second. Its end point is set on each play in
        // PlayEffect.
        tp = LvUp_go.GetComponent<TweenPosition>();
        tp.from = UnityEngine.Vector3.zero;
        tp.duration = 1;

        UIEventListener.Get(Reward_sp.gameObject).onClick = OnRewardClick;
    }

    void OnRewardClick(GameObject go)
    {
        // Only state 1, the state in which Init shows Reward_sp, sends a claim request for this
        // task's type.
        if (unit.state == 1)
        {
            MsgAchievement.Instance.ReqReward((uint)unit.Type);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Info_txt = null;
        ProgressBar_txt = null;
        AddExp_txt = null;
        Reward_sp = null;
        LvUp_go = null;
        tp = null;
        BehaviourUtil.StopCoroutine(delayID);
    }

    public void Init(AchievementUnit unit)
    {
        // The effect plays only on a refresh, not on the first fill. For example, beforLv 3 with a
        // new ScoreLv of 4 triggers it, while equal levels do not.
        if(this.unit!=null&&beforLv<unit.ScoreLv)
        {
            PlayEffect();
        }

        this.unit = unit;
        beforLv = unit.ScoreLv;

        Info_txt.text = unit.name;

        // Level 200 or more shows MAX. Otherwise a full score is wrapped in NGUI colour tags, for
        // example [00ff00]10/10[-].
        if (unit.ScoreLv >= 200)
            ProgressBar_txt.text = "MAX";
        else if(unit.ScoreNow>=unit.ScoreMax)
            ProgressBar_txt.text = EString.EFormat("[00ff00]{0}/{1}[-]", unit.ScoreNow, unit.ScoreMax);
        else
            ProgressBar_txt.text = EString.EFormat("{0}/{1}", unit.ScoreNow, unit.ScoreMax);
        AddExp_txt.text = JSUtil.FormatUIString(40880,unit.addExp);
        Reward_sp.gameObject.SetActive(unit.state == 1);
    }

    public void PlayEffect()
    {
        // The row's local y is subtracted from the target y, so rows at different heights aim at
        // the same vertical point.
        tp.to = new UnityEngine.Vector3(-930, -784-mTransform.localPosition.y, 1000);
        LvUp_go.SetActive(true);
        tp.ResetToBeginning();
        tp.PlayForward();
        // Hides the effect after the tween delay plus duration plus 0.4 s. With the one-second
        // duration from OnAwake, that is 1.4 s plus any delay.
        delayID = BehaviourUtil.DelayCall(tp.delay + tp.duration + 0.4f, PlayEffectEnd);
    }

    public void PlayEffectEnd()
    {
        LvUp_go.SetActive(false);
    }
}
