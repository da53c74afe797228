/*
 * Shows a tip icon that flies from its start point to a target object, then plays an activation
 * effect, hides itself and calls back. Init binds the target, animation type and callback, loads
 * the icon's atlas asynchronously and builds or reuses the tweens on the moving object, and Play
 * starts them. The position tween's finish runs PlayFinish, which schedules Reste 0.25 s later to
 * hide the item, rewind the tweens and invoke the callback. Init must run before Play, because
 * Play only starts tweens that Init has added. Clear stops the two pending delayed calls.
 */
using UI;
using UnityEngine;
using System.Collections.Generic;
using System;


public class FunctionOpenTip :ItemBase {

    /// <summary>
    /// Move tweens wait MOVE_DELAY_TIME before starting and then run for MOVE_TIME, so with these
    /// values the icon sits still for 1 s and then travels for 0.5 s.
    /// </summary>
    public const float MOVE_TIME = 0.5f;
    public const float MOVE_DELAY_TIME = 1.0f;
    public const float BJ_ALPHA = 1.0f;

    private GameObject objMove;
    private UISprite spriteIcon;
    private UILabel labelTip;

    private GameObject objZhedangBj;

    private GameObject effect_bj;
    private ParticleSystem effect_active;
    private TweenColor tweenZhedang;


    //目标位置
    private GameObject objTarge;

    //动画方式
    private int animaitonType;

    //回调
    private Action callbackFunction;

    /// <summary>
    /// Tweens for animation type 1, holding only a position tween.
    /// </summary>
    private List<UITweener> tweenList1 = new List<UITweener>();
    /// <summary>
    /// Tweens for any other animation type, holding a position tween followed by a scale tween.
    /// Index 0 is the position tween, and AddTweenList2 relies on that when it reuses the list.
    /// </summary>
    private List<UITweener> tweenList2 = new List<UITweener>();

    /// <summary>
    /// Handle from BehaviourUtil.DelayCall, kept so that Clear can stop the pending Reste call.
    /// </summary>
    private uint delayId;
    /// <summary>
    /// Handle for the pending HideBjEffect call, also stopped by Clear.
    /// </summary>
    private uint delayEffectId;

    public override void OnAwake(GameObject viewGO)
    {
        //绑定panel
        base.OnAwake(viewGO);
        objMove = mTransform.Find("Obj_move").gameObject;
        spriteIcon = mTransform.Find("Obj_move/Sprite_icon").GetComponent<UISprite>();
        labelTip = mTransform.Find("Obj_move/Label_tip").GetComponent<UILabel>();
        effect_bj = mTransform.Find("Obj_effect_bj").gameObject;
        effect_active = mTransform.Find("Obj_move/Obj_effect_active/ui_kaiqi_xingongneng_guang2").GetComponent<ParticleSystem>();

        objZhedangBj = mTransform.Find("Sprite_zhedang").gameObject;

        spriteIcon.gameObject.SetActive(false);
        // Sets the cover texture to an alpha of 1/255, the same colour that tweenZhedang uses as
        // both its from and to values.
        objZhedangBj.GetComponent<UITexture>().color = new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f/255.0f);

    }
    /// <summary>
    /// An ani value of 1 only moves the icon, and any other value also shrinks it to zero. The
    /// width and height size the icon once its atlas has loaded.
    /// </summary>
    public void Init(GameObject targe, string atlasName, string icon, int width, int height, int ani, System.Action callback)
    {
        objTarge = targe;
        animaitonType = ani;
        callbackFunction = callback;

        labelTip.text = "";
        // The atlas loads asynchronously, so the icon stays hidden from OnAwake until this
        // callback sets the atlas, sprite and size. An empty icon name keeps the previous sprite
        // name.
        Ixlarel.Asset.AssetMgr.LoadAssetAsync("Assets/Res/UI/" + atlasName + ".prefab", (ao) =>
        {
            spriteIcon.atlas = (ao.GetAsset() as GameObject).GetComponent<UIAtlas>();
            if(!string.IsNullOrEmpty(icon))
            {
                spriteIcon.spriteName = icon;
            }
            spriteIcon.SetDimensions(width, height);
            spriteIcon.gameObject.SetActive(true);
        });

        // These add components only on the first call. Later calls reuse them, and for the move
        // tweens they recompute the endpoints from the current positions.
        AddTweenZhedang();

        if(ani == 1)
        {
            AddTweenList1();
        }
        else
        {
            AddTweenList2();
        }

        mTransform.gameObject.SetActive(true);
        effect_bj.SetActive(true);
        // Turns the background effect off 1 s after Init.
        delayEffectId = BehaviourUtil.DelayCall(1f, HideBjEffect);
        effect_active.gameObject.SetActive(false);

    }

    public void Play()
    {
        if (animaitonType == 1)
        {
            for(int i = 0; i < tweenList1.Count; i++)
            {
                tweenList1[i].PlayForward();
            }
        }
        else
        {
            for (int i = 0; i < tweenList2.Count; i++)
            {
                tweenList2[i].PlayForward();
            }
        }
    }

    private void HideBjEffect()
    {
        effect_bj.SetActive(false);
    }

    /// <summary>
    /// Created only once. It starts after MOVE_DELAY_TIME and runs for 0.4 s (MOVE_TIME * 0.8).
    /// </summary>
    private void AddTweenZhedang()
    {
        if(null == tweenZhedang)
        {
            tweenZhedang = objZhedangBj.AddComponent<TweenColor>();
            tweenZhedang.from = new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f / 255.0f);
            tweenZhedang.to = new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f / 255.0f);
            tweenZhedang.delay = MOVE_DELAY_TIME;
            tweenZhedang.duration = MOVE_TIME*0.8f;
        }
    }

    private void AddTweenList1()
    {
        // On reuse, only the first tween's endpoints are refreshed; its duration, delay and finish
        // handler stay as they were first set.
        if(tweenList1.Count > 0)
        {
            for(int i = 0; i < tweenList1.Count; i++)
            {
                if(i == 0)
                {
                    TweenPosition tweenPos = tweenList1[i] as TweenPosition;
                    tweenPos.from = objMove.transform.localPosition;
                    tweenPos.to = (objTarge.transform.localPosition * objTarge.transform.parent.localScale.x) + objTarge.transform.parent.localPosition;
                }
            }
            return;
        }

        TweenPosition tweenPosition = objMove.AddComponent<TweenPosition>();
        tweenPosition.from = objMove.transform.localPosition;
        // Maps the target into the space above its parent by scaling its local position by the
        // parent's x scale and adding the parent's local position. For example, local position
        // (100,0,0) with parent scale 0.5 and parent position (20,10,0) gives (70,10,0).
        tweenPosition.to = (objTarge.transform.localPosition*objTarge.transform.parent.localScale.x)+ objTarge.transform.parent.localPosition;//修改目标缩放对结果的影响
        tweenPosition.duration = MOVE_TIME;
        tweenPosition.delay = MOVE_DELAY_TIME;
        tweenPosition.SetOnFinished(PlayFinish);
        tweenList1.Add(tweenPosition);
    }


    private void AddTweenList2()
    {
        if (tweenList2.Count > 0)
        {
            for (int i = 0; i < tweenList2.Count; i++)
            {
                if (i == 0)
                {
                    TweenPosition tweenPos = tweenList2[i] as TweenPosition;
                    tweenPos.from = objMove.transform.localPosition;
                    tweenPos.to = (objTarge.transform.localPosition * objTarge.transform.parent.localScale.x) + objTarge.transform.parent.localPosition;
                }
            }
            return;
        }
       

        TweenPosition tweenPosition = objMove.AddComponent<TweenPosition>();
        tweenPosition.from = objMove.transform.localPosition;
        tweenPosition.to = (objTarge.transform.localPosition * objTarge.transform.parent.localScale.x) + objTarge.transform.parent.localPosition;//修改目标缩放对结果的影响
        tweenPosition.duration = MOVE_TIME;
        tweenPosition.delay = MOVE_DELAY_TIME;
        // Only the position tween reports finish. The scale tween shares its delay and duration,
        // so both end at the same time.
        tweenPosition.SetOnFinished(PlayFinish);
        tweenList2.Add(tweenPosition);

        TweenScale tweenScale = objMove.AddComponent<TweenScale>();
        tweenScale.from = Vector3.one;
        tweenScale.to = Vector3.zero;
        tweenScale.duration = MOVE_TIME;
        tweenScale.delay = MOVE_DELAY_TIME;
        tweenList2.Add(tweenScale);


    }

    /// <summary>
    /// Runs when the move ends. It shows and plays the activation effect, then schedules Reste 0.25
    /// s later so the effect is on screen before the item hides.
    /// </summary>
    private void PlayFinish()
    {
        effect_active.gameObject.SetActive(true);
        effect_active.Play();
        delayId = BehaviourUtil.DelayCall(0.25f, Reste);
    }

    private void Reste()
    {
        spriteIcon.gameObject.SetActive(false);
        mTransform.gameObject.SetActive(false);
        // Rewinds both lists whichever type was played. It also puts objMove back at the origin
        // with unit scale, so the next Init reads its start position from there.
        for (int i = 0; i < tweenList1.Count; i++)
        {
            tweenList1[i].ResetToBeginning();
        }
        for (int i = 0; i < tweenList2.Count; i++)
        {
            tweenList2[i].ResetToBeginning();
        }
        objMove.transform.localPosition = Vector3.zero;
        objMove.transform.localScale = Vector3.one;
        // The callback runs only after the item is hidden and its move tweens are rewound.
        if (null != callbackFunction)
        {
            callbackFunction();
        }
        tweenZhedang.ResetToBeginning();
    }

    public void Clear()
    {
        BehaviourUtil.StopCoroutine(delayId);
        delayId = 0;
        BehaviourUtil.StopCoroutine(delayEffectId);
        delayEffectId = 0;
    }

    //destory panel
    public override void OnDestroy()
    {
        base.OnDestroy();
        objMove = null;
        spriteIcon = null;
        labelTip = null;
        effect_bj = null;
        effect_active = null;
        objZhedangBj = null;
        tweenZhedang = null;
        tweenList1.Clear();
        tweenList2.Clear();
        objTarge = null;
        callbackFunction = null;
    }
}
