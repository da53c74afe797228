/*
 * Caches the TweenPosition components of five result text labels once the base panel has handled
 * the view object, so other code can animate those labels without repeated lookups. OnDestroy
 * drops the references before the base teardown runs.
 */
using UnityEngine;

public class CrossBossBattleResultsFaceView : CrossBossBattleResultsUIPanel
{
    public TweenPosition selfName_TwPos;
    public TweenPosition otherName_TwPos;
    public TweenPosition damage_TwPos;
    public TweenPosition score_TwPos;
    public TweenPosition haveBossDes_TwPos;

    public override void OnAwake(GameObject go)
    {
        base.OnAwake(go);

        // Each lookup yields null if that label carries no TweenPosition, so callers must allow
        // for a missing tween.
        selfName_TwPos = selfName_txt.GetComponent<TweenPosition>();
        otherName_TwPos = otherName_txt.GetComponent<TweenPosition>();
        damage_TwPos = damage_txt.GetComponent<TweenPosition>();
        score_TwPos = score_txt.GetComponent<TweenPosition>();
        haveBossDes_TwPos = haveBossDes_txt.GetComponent<TweenPosition>();
    }

    public override void OnDestroy()
    {
        selfName_TwPos = null;
        otherName_TwPos = null;
        damage_TwPos = null;
        score_TwPos = null;
        haveBossDes_TwPos = null;

        base.OnDestroy();
    }
}
