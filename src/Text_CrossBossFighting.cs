/*
 * Animates a damage counter for a boss fight. SetFile takes the old and new values, a delay, a
 * per-step duration and a step count. ZUpdate then counts the shown number from 0 up to their
 * absolute difference over boomCount × onceDurtion seconds, drawing each digit with a sprite named
 * "n" plus the digit. The scale tween on Scale_go restarts on every call, and the sound plays only
 * if the previous call was more than half a second ago. AllUpdate drives ZUpdate from OnInit until
 * Death or OnDestroy removes it, and Death comes 0.3 seconds after the count ends.
 */
using UnityEngine;

public class Text_CrossBossFighting : JSTextUnit, IZUpdate
{
    public const string PrefabName = "UI/CrossBossUI/CrossBossFightingPrefab.prefab";
    //数字精灵
    private UISprite[] numSprite;

    private UITexture[] numTex;

    private TweenPosition[] tp;

    private int beforNum;
    private int curNum;
    private int n;
    private int playIndex;
    private float playTime;
    private int endIndex;
    private float endTime;

    UISprite arrow;
    private float upRate;

    private float oneNumTime;

    System.Collections.Generic.List<int> hurtNumList = new System.Collections.Generic.List<int>();

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        numSprite = mTransform.Find("Scale_go/AllNum").GetComponentsInChildren<UISprite>();
        tp = mTransform.Find("Scale_go/AllNum").GetComponentsInChildren<TweenPosition>();
        numTex = mTransform.Find("Scale_go/AllUV").GetComponentsInChildren<UITexture>();
        arrow = mTransform.Find("Scale_go/Arrows_go/Arrows").GetComponent<UISprite>();
        boomTw = mTransform.Find("Scale_go").GetComponent<TweenScale>();
        redBGTf = mTransform.Find("Scale_go/leftHPBG_tf");
    }

    public override void OnDestroy()
    {
        AllUpdate.RemoveUpdate(this);
        base.OnDestroy();
        numSprite = null;
        tp = null;
        numTex = null;
        arrow = null;
        boomTw = null;
        redBGTf = null;
    }

    public override void Init()
    {
    }

    public override void Death()
    {
        AllUpdate.RemoveUpdate(this);
        base.Death();
    }

    float time;
    TweenScale boomTw;
    Transform redBGTf;
    float delay;
    float onceDurtion;
    int boomCount;
    float countDurtion;

    public override void SetFile(params object[] args)
    {
        try
        {
            beforNum = (int)args[0];
            curNum = (int)args[1];
            delay = (float)args[2];
            onceDurtion = (float)args[3];
            boomCount = (int)args[4];
        }
        catch (System.Exception e)
        {
            EDebug.LogError(e);

            // Fallback values if any cast throws. They replace every field, including values that
            // were already read.
            beforNum = 0;
            curNum = -1;
            delay = 0f;
            onceDurtion = 0.15f;
            boomCount = 3;
        }
        // A step count of 1 or 2 is raised to 3. A count of 0 or below is kept and leaves
        // hurtNumList empty, so ZUpdate draws no digits.
        if (boomCount == 1 || boomCount == 2)
        {
            boomCount = 3;
        }
        countDurtion = boomCount * onceDurtion;
        boomTw.duration = onceDurtion;

        //爆几个数字就生成几个
        hurtNumList.Clear();

        for (int i = 1; i <= boomCount; i++)
        {
            // Evenly spaced totals that end at the full difference: going from 1000 to 400 in 3
            // steps gives 200, 400 and 600. ZUpdate reads only the last entry.
            hurtNumList.Add(i * Mathf.Abs(beforNum - curNum) / boomCount);
        }
  
        // A call within half a second of the previous one skips the sound and the reset. time is
        // updated on every call, so a steady stream of hits keeps skipping them.
        if (Time.time - time > 0.5f)
        {
            ZMG.SoundMgr.PlaySound(228);

            ResetToBeginning();
        }
        time = Time.time;
        upRate = curNum > beforNum ? -1 : 1;
        OnInit();
    }

    public void OnInit()
    {
        // Restarts the count. T drives ZUpdate's progress, and all digit sprites are hidden so
        // that a shorter number does not keep old digits visible.
        T = 0d;
        boomIndex = 0;
        AllUpdate.AddUpdate(this);

        if (curNum > beforNum)
        {
            arrow.spriteName = "jianhao";
        }
        else
        {
            arrow.spriteName = "jianhao";
        }
        for (int i = 0; i < numSprite.Length; i++)
        {
            numSprite[i].gameObject.SetActive(false);
        }

        boomTw.ResetToBeginning();
        boomTw.enabled = true;

        Play();
    }

    /// <summary>
    /// Returns the digit at place n counted from the right, where 1 is the units. For 345, n = 3
    /// gives 3, n = 2 gives 4 and n = 1 gives 5.
    /// </summary>
    public int GetPlaceNum(int num, int n)
    {
        int rate = (int)System.Math.Pow(10, n);
        return (num - ((num / rate) * rate)) * 10 / rate;
    }

    int boomIndex;
    double T;
    //只播放数字
    public void ZUpdate()
    {
        T += Time.deltaTime;
        if (T <= countDurtion)
        {
            if (hurtNumList.Count > 0)
            {
                // A linear ramp: halfway through countDurtion, with a final total of 600, it shows
                // 300.
                int curHurtNumIndex = (int)(T / countDurtion * hurtNumList[hurtNumList.Count - 1]);
                int digit = curHurtNumIndex.ToString().Length;

                for (int i = 0; i < digit; i++)
                {
                    if (i < numSprite.Length)
                    {
                        numSprite[i].gameObject.SetActive(true);
                        // digit - i runs from the most significant place down to 1, so sprite i
                        // shows the i-th digit from the left.
                        numSprite[i].spriteName = "n" + GetPlaceNum(curHurtNumIndex, digit - i);
                        // The background moves 12 units per extra digit, for example 24 for a
                        // three-digit number.
                        redBGTf.localPosition = new Vector3(cellMoveWidth * (digit - 1), 0, 0);
                    }
                    else
                    {
                        EDebug.LogError("长度溢出：" + digit);
                    }
                }
            }
            if (T >= (boomIndex * onceDurtion))
            {
                boomIndex++;
            }
        }
        else
        {
            // After the count, the final total is drawn, the root scale is set to the tween's
            // start value and the tween is stopped.
            boomTw.transform.localScale = Vector3.one;
            if (hurtNumList.Count > 0)
            {
                int digit = hurtNumList[hurtNumList.Count - 1].ToString().Length;

                for (int i = 0; i < digit; i++)
                {
                    numSprite[i].gameObject.SetActive(true);
                    numSprite[i].spriteName = "n" + GetPlaceNum(hurtNumList[hurtNumList.Count - 1], digit - i);
                    redBGTf.localPosition = new Vector3(cellMoveWidth * (digit - 1), 0, 0);
                }
            }
            mTransform.localScale = boomTw.from;
            boomTw.enabled = false;
        }
        // The final number stays up for 0.3 seconds after the count before Death.
        if (T >= (countDurtion + 0.3f))
        {
            Death();
        }
    }

    int cellMoveWidth = 12;
}
