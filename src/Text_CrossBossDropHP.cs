/*
 * Shows a floating damage number on the boss screen. SetFile reads the hit's slot type, damage,
 * name and side, then waits a random delay of up to one second if requested. After the wait it
 * writes the labels, aims two position tweens along a jittered direction chosen by the slot, times
 * the fade to end with the movement, and restarts every tween. The unit registers with AllUpdate
 * when it starts playing and is removed in Death or OnDestroy. MoveScale is given the collected
 * timings and Death as its final argument.
 */
using UnityEngine;
using System.Collections.Generic;


//全服BossUI：战斗中扣血得到提示
public class Text_CrossBossDropHP : JSTextUnit, IZUpdate
{
    public const string PrefabName = "UI/CrossBossUI/CrossBossDropHPPrefab.prefab";

    private TweenAlpha twAlpha;
    private TweenPosition[] twPostionArr;
    private TweenScale[] twScaleArr;

    /// <summary>
    /// Filled in OnAwake with 0 through 7, one entry per start position.
    /// </summary>
    public List<int> ID = new List<int>();

    /// <summary>
    /// initPosList and angleList are parallel lists. The type argument of SetFile indexes both, so
    /// valid types are 0 to 7.
    /// </summary>
    public List<Vector3> initPosList = new List<Vector3>();
    public List<float> angleList = new List<float>(); //与象限角度

    private UILabel Num_txt;
    private UILabel name_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Num_txt = mTransform.Find("Num_txt").GetComponent<UILabel>();
        name_txt = mTransform.Find("Num_txt/name_txt").GetComponent<UILabel>();
        twPostionArr = Num_txt.GetComponents<TweenPosition>();
        twScaleArr = Num_txt.GetComponents<TweenScale>();
        twAlpha = Num_txt.GetComponent<TweenAlpha>();

        initPosList.Add(new Vector3(-620, -188, 0));
        initPosList.Add(new Vector3(-760, 45, 0));
        initPosList.Add(new Vector3(-529, 170, 0));
        initPosList.Add(new Vector3(-423, 344, 0));
        initPosList.Add(new Vector3(-226, 250, 0));
        initPosList.Add(new Vector3(-50, 86, 0));
        initPosList.Add(new Vector3(7, 60, 0));
        initPosList.Add(new Vector3(-100, -185, 0));

        angleList.Add(0f);
        angleList.Add(30f);
        angleList.Add(50f);
        angleList.Add(75f);

        angleList.Add(90f);
        angleList.Add(115f);
        angleList.Add(140f);
        angleList.Add(170f);

        for (int i = 0; i < initPosList.Count; i++)
        {
            ID.Add(i);
        }
    }

    public override void OnDestroy()
    {
        AllUpdate.RemoveUpdate(this);
        Num_txt = null;
        name_txt = null;
        twPostionArr = null;
        twScaleArr = null;
        base.OnDestroy();
    }

    public override void Init()
    {
    }

    public override void Death()
    {
        AllUpdate.RemoveUpdate(this);
        base.Death();
    }

    public override void SetFile(params object[] args)
    {
        // These defaults are used if a cast throws. Values cast before the failing one are kept,
        // so a short args array still uses its leading entries.
        int type = 4;
        int hurtNum = -1;
        string roleName = "";

        string roleFigure = "";
        bool isOneSocation = false; //是否为同一个势力阵营的成员
        bool isRand = true;//是否要随机性延迟
        try
        {
            type = (int)args[0];
            hurtNum = (int)args[1];
            roleName = (string)args[2];
            roleFigure = (string)args[3];
            isOneSocation = (bool)args[4];
            isRand = (bool)args[5];
        }
        catch (System.Exception e)
        {
            EDebug.LogError(e);
        }

        // With isRand false the range is 0 to 0, so the body runs without a random wait.
        BehaviourUtil.DelayCall(Random.Range(0f, isRand == true ? 1f : 0f), () =>
        {
            // NGUI colour tags: the name is green for a member of the same side and red otherwise,
            // and [-] closes the tag.
            string color = isOneSocation ? "[00ff00]" : "[ff0000]";
            name_txt.text = color + roleName + "[-]";
            Num_txt.text = "-" + hurtNum.ToString();

            Vector3 delta = new Vector3(UnityEngine.Random.Range(-50f, 50f), UnityEngine.Random.Range(-50f, 50f),
                UnityEngine.Random.Range(-50f, 50f));
            twPostionArr[0].from = initPosList[type] + delta;

            //计算结束位置:
            //求出上下左右方向
            Vector3 dir = Quaternion.Euler(0, 0, -((angleList[type]) + Random.Range(-30f, 30f))) * new Vector3(-1, 0, 0);
            dir = dir.normalized;
            // The first tween moves 30 to 50 units along dir. The second continues from there to a
            // point 200 to 400 units from the same start, so twPostionArr must hold at least two
            // tweens.
            Vector3 to = dir * UnityEngine.Random.Range(30f, 50f) + twPostionArr[0].from;
            twPostionArr[0].to = to;
            twPostionArr[1].from = to;
            twPostionArr[1].to = dir * UnityEngine.Random.Range(200, 400) + twPostionArr[0].from;

            // max is the latest end time (delay + duration) among the position tweens. A
            // one-second fade that starts at max - 1 ends exactly then: delay 0.2 and duration 1.5
            // give a fade from 0.7 to 1.7.
            float max = 0.0f;
            for (int i = 0; i < twPostionArr.Length; i++)
            {
                if (twPostionArr[i].delay + twPostionArr[i].duration > max)
                {
                    max = twPostionArr[i].delay + twPostionArr[i].duration;
                }
            }

            twAlpha.duration = 1f;
            twAlpha.delay = max - 1f;

            // Reset before Compare gathers the largest duration and the largest delay over the
            // fade, position and scale tweens. The two maxima can come from different tweens.
            maxDuration = 0f;
            maxDelay = 0f;
            Compare(twAlpha);

            for (int i = 0; i < twPostionArr.Length; i++)
            {
                Compare(twPostionArr[twPostionArr.Length - 1 - i]);
            }
            for (int i = 0; i < twScaleArr.Length; i++)
            {
                Compare(twScaleArr[twScaleArr.Length - 1 - i]);
            }
            //2.动画时间加长动画后播放
            MoveScale(1f, 1f, maxDuration, maxDelay, Death);
            AllUpdate.AddUpdate(this);
            Play();
        });

    }

    float maxDuration;
    float maxDelay;

    /// <summary>
    /// Besides raising the maxima, this rewinds the tweener and re-enables it, so it plays again
    /// from its start.
    /// </summary>
    public void Compare(UITweener tw)
    {
        if (tw.duration > maxDuration)
        {
            maxDuration = tw.duration;
        }
        if (tw.delay > maxDelay)
        {
            maxDelay = tw.delay;
        }
        tw.ResetToBeginning();
        ResetStart(tw);
    }

    public void ResetStart(UITweener tw)
    {
        tw.enabled = true;
    }

    public void ZUpdate()
    {
    }
}
