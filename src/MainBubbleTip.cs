/*
 * Shows a bubble tip on the main UI whose text, local position and rotation come from a guide tip
 * config chosen in OpenBubbleTip. OpenBubbleTip registers the item with AllUpdate, sets stage and
 * startShowTime, and stamps curTime; ZUpdate then drives the scale and alpha tweens on a timer
 * measured from curTime. Type 2 tips loop between shown and hidden, while type 1 tips wait, appear
 * once and stay up. CloseBubbleTip unregisters the item and plays both tweens in reverse.
 */
using CEvent;
using UnityEngine;

public class MainBubbleTip : UI.ItemBase, IZUpdate
{
    public const string PATH = "UI/MainUI/MainBubbleTip.prefab";
    /// <summary>
    /// Delay before the first appearance; OpenBubbleTip sets it to 10 for type 1 and 1 for type 2,
    /// and every deadline in ZUpdate adds it.
    /// </summary>
    private float startShowTime = 10;
    private float space = 14;
    private float showTime = 6;
    private float curTime;
    bool isPlay = false;
    TweenScale tweenScale;
    TweenAlpha tweenAlpha;
    UISprite spriteBg;
    UILabel labelFile;
    UISprite spriteTip;
    /// <summary>
    /// 0 waits to show, 1 is shown, 2 is hidden between repeats, -1 waits and then shows once
    /// without repeating.
    /// </summary>
    int stage = 0;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        tweenScale = mTransform.Find("Obj_targe").GetComponent<TweenScale>();
        tweenAlpha = mTransform.Find("Obj_targe").GetComponent<TweenAlpha>();
        spriteBg = mTransform.Find("Obj_targe/Sprite_bubbleTip").GetComponent<UISprite>();
        labelFile = mTransform.Find("Obj_targe/Sprite_bubbleTip/Label_bubbleTip").GetComponent<UILabel>();
        spriteTip = mTransform.Find("Obj_targe/Sprite_Tip").GetComponent<UISprite>();

        // Starts collapsed so the tip stays invisible until ZUpdate first plays the tweens
        // forward.
        tweenScale.transform.localScale = Vector3.zero;
    }

    public void OpenBubbleTip(FucMainBubbleTip fbt, bool isBubbleTip = true)
    {
        AllUpdate.AddUpdate(this);
        int id = 0;

        spriteTip.gameObject.SetActive(false);
        spriteTip.transform.position = fbt.pos;
        spriteBg.gameObject.SetActive(isBubbleTip);

        switch (fbt.mainIconType)
        {
            case 1: //上方

                //如果箱子已经有可领的了,只显示系数的
                if (ALDAREX.GameDataMgr.boxRewardData.IsHaveUnReceiveBox(BoxUIType.bt_check) 
                    || ALDAREX.GameDataMgr.boxRewardData.IsHaveUnReceiveBox(BoxUIType.bt_check_jindu)
                    || ALDAREX.GameDataMgr.boxRewardData.IsHaveUnReceiveBox(BoxUIType.bt_star))
                {
                    id = fbt.tipId_start;
                }
                else
                {
                    // The int overload of Random.Range excludes its upper bound, so the +1 makes
                    // tipId_end reachable; for example start 100 and end 103 picks 101, 102 or
                    // 103.
                    id = Random.Range(fbt.tipId_start + 1, fbt.tipId_end + 1);
                }

                startShowTime = 10f;
                // -1 sends ZUpdate to the one-shot branch.
                stage = -1;
                break;

            case 2://左右
                id = fbt.tipId_start;//个数只有1个,直接取固定值

                startShowTime = 1;
                stage = 0;
                break;

            // Unknown types leave id at 0 and keep stage and startShowTime from the previous call.
            default:
                EDebug.Log(EString.EFormat("主界面冒泡文字提示--没有类型为[{0}]的表现", fbt.mainIconType));
                break;
        }

        JSCGuideTipCfg cfg = CfgMgr.Instance.GetGuideTipCfg(id);
        labelFile.text = cfg.file;
        mTransform.localPosition = new Vector3(cfg.pos_x, cfg.pos_y, 0);
        spriteBg.transform.localRotation = Quaternion.Euler(new Vector3(cfg.rot_x, cfg.rot_y, 0));
        labelFile.transform.localRotation = Quaternion.Euler(new Vector3(cfg.rot_x, cfg.rot_y, 0));
        // Every ZUpdate deadline is measured from this timestamp.
        curTime = Time.time;
        isPlay = true;
    }

    public void CloseBubbleTip()
    {
        AllUpdate.RemoveUpdate(this);
        isPlay = false;
        tweenScale.PlayReverse();
        tweenAlpha.PlayReverse();
    }

    //内容出现 -> 持续 -> 内容消失 -> 间隔
    public void ZUpdate()
    {
        if (!isPlay)
        {
            return;
        }

        if (0 == stage)
        {
            if (Time.time >= curTime + startShowTime)
            {
                stage = 1;
                tweenScale.PlayForward();
                tweenAlpha.PlayForward();
            }
        }
        else if (1 == stage)
        {
            if (Time.time >= curTime + startShowTime + showTime)
            {
                stage = 2;
                tweenScale.PlayReverse();
                tweenAlpha.PlayReverse();
            }
        }
        else if (2 == stage)
        {
            if (Time.time >= curTime + startShowTime + showTime + space)
            {
                // Moving curTime back by startShowTime puts the stage 1 deadline showTime from
                // now; with the type 2 values (1, 6, 14) the tip shows at 1 s, hides at 7 s,
                // returns at 21 s, hides at 27 s, and then repeats every 20 s.
                curTime = Time.time - startShowTime;
                stage = 1;
                tweenScale.PlayForward();
                tweenAlpha.PlayForward();
            }
        }
        else
        {
            if (Time.time >= curTime + startShowTime)
            {
                stage = 1;
                // Later frames return early while the tip stays shown; the item remains registered
                // with AllUpdate until CloseBubbleTip.
                isPlay = false;
                tweenScale.PlayForward();
                tweenAlpha.PlayForward();
            }
        }
    }

    public override void OnDestroy()
    {
        // Destroys the view object before base teardown, then drops the cached component
        // references.
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
        tweenScale = null;
        spriteBg = null;
        labelFile = null;
        tweenAlpha = null;
        spriteTip = null;
    }
}
