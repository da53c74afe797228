/*
 * Shows a kill announcement: a background sprite and text taken from a KillerInfo, plus particle
 * effects. OnAwake maps each name in crossBossData.effPrefabName to the particle systems under
 * eff/<name>. SetFile restarts either the effect the killer names or, when none is named, the
 * first four listed effects, then rewinds the label and sprite tweens. Init fades the unit out
 * after 2.2 seconds and passes Death to MovePosition.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 击杀提示，每个被势力绑定的特效都不相同
/// </summary>
public class Text_CrossBossKillTips : JSTextUnit
{
    [SerializeField]
    private UILabel LabelFile;
    [SerializeField]
    private UISprite SpriteDitu;

    private TweenScale SpriteTs;
    private TweenScale LableTs;
    private TweenAlpha SpriteTa;

    //动画的播放时间
    public const float duration = 0.4f;
    //动画的播放延时
    public const float delay = 2.2f;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        LabelFile = mTransform.Find("Label").GetComponent<UILabel>();
        SpriteDitu = mTransform.Find("Sprite").GetComponent<UISprite>();
        
        LableTs = LabelFile.GetComponent<TweenScale>();
        SpriteTs = SpriteDitu.GetComponent<TweenScale>();
        SpriteTa = SpriteDitu.GetComponent<TweenAlpha>();

        //效果引用的初始化
        List<string> effPrefabNameList = ALDAREX.GameDataMgr.crossBossData.effPrefabName;
        for (int i = 0; i < effPrefabNameList.Count; i++)
        {
            string path = "eff/" + effPrefabNameList[i];
            // Dictionary.Add throws on a repeated key, so the name list must not contain
            // duplicates.
            effTypeDic.Add(effPrefabNameList[i], mTransform.Find(path).GetComponentsInChildren<ParticleSystem>());
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        LabelFile = null;
        SpriteDitu = null;
        LableTs = null;
        SpriteTs = null;
        SpriteTa = null;
        effTypeDic.Clear();
    }

    public override void Init()
    {
        SpriteTa.delay = delay;
        SpriteTa.duration = duration;
        MoveAlpha(1, 0, duration, delay);
        // Start and end are the same, so nothing moves. The call carries Death as its final
        // argument, over a 2.2-second delay plus about 0.8 seconds.
        MovePosition(mTransform.localPosition, mTransform.localPosition, 0.79999995f, delay, Death);
    }

    private Dictionary<string, ParticleSystem[]> effTypeDic = new Dictionary<string, ParticleSystem[]>();

    public override void SetFile(params object[] args)
    {
        try
        {
            KillerInfo killerInfo = (KillerInfo)args[0];
            SpriteDitu.spriteName = killerInfo.killSpriteName;
            LabelFile.text = killerInfo.tipConnet;

            if (!string.IsNullOrEmpty(killerInfo.killEffName))
            {
                // A name with no matching key plays no effect.
                if (effTypeDic.ContainsKey(killerInfo.killEffName))
                {
                    for (int i = 0; i < effTypeDic[killerInfo.killEffName].Length; i++)
                    {
                        effTypeDic[killerInfo.killEffName][i].Clear();
                        effTypeDic[killerInfo.killEffName][i].Play();
    
                    }
                }
            }else
            {
                List<string> effPrefabNameList = ALDAREX.GameDataMgr.crossBossData.effPrefabName;
                foreach (var item in effTypeDic)
                {
                    // The keys come from this same list, so this picks the effects at list
                    // positions 0 to 3.
                    if (effPrefabNameList.IndexOf(item.Key)<4)
                    {
                        for (int i = 0; i < item.Value.Length; i++)
                        {
                            item.Value[i].Clear();
                            item.Value[i].Play();
                        }
                    }
                }
            }

        }
        catch (Exception e)
        {
            // Errors are only logged. Play and the tween restarts below still run with whatever
            // fields were already set.
            EDebug.LogError(e);
        }

        Play();
        LableTs.ResetToBeginning();
        LableTs.enabled = true;
        SpriteTs.ResetToBeginning();
        SpriteTs.enabled = true;
        SpriteTa.ResetToBeginning();
        SpriteTa.enabled = true;
    }
}
