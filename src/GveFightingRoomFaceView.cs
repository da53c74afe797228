/*
 * When the view wakes, caches the tween components found on Info_go and kill_sp in public fields
 * for other code to drive. On destroy, every cached reference is set to null. GetComponent leaves
 * a field null where that tween is not attached.
 */
using UnityEngine;

public class GveFightingRoomFaceView : GveFightingRoomUIPanel
{
    public TweenAlpha twAplha;
    public TweenPosition twPos;
    public TweenAlpha killTa;
    public TweenScale killTs;
    public TweenPosition killTp;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        twAplha = Info_go.GetComponent<TweenAlpha>();
        twPos = Info_go.GetComponent<TweenPosition>();
        killTa = kill_sp.GetComponent<TweenAlpha>();
        killTs = kill_sp.GetComponent<TweenScale>();
        killTp = kill_sp.GetComponent<TweenPosition>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        twAplha = null;
        twPos = null;
        killTa = null;
        killTs = null;
        killTp = null;
    }
}
