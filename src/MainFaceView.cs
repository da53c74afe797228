/*
 * Caches tween and widget references for the main screen panel after the base panel wakes.
 * Fourteen TweenPosition components are fetched from buttons grouped under three containers: eight
 * under Obj_left_down_go, three under Obj_left_go and three under Obj_right_down_go. It also keeps
 * the red-bag count label and the sprite on Button_superGift_go. OnDestroy runs base teardown and
 * then clears every cached reference.
 */
using UnityEngine;
using CEvent;

public class MainFaceView : MainUIPanel
{
    public TweenPosition Button_bag_tp;   //背包
    public TweenPosition Button_team_tp;  //队伍
    public TweenPosition Button_recruit_tp;
    public TweenPosition Button_hero_tp;
    public TweenPosition Button_dustbin_tp;
    public TweenPosition Button_sweep_tp;
    public TweenPosition Button_union_tp;
    public TweenPosition Button_train_tp;
    public TweenPosition Button_task_tp;
    public TweenPosition Button_email_tp;
    public TweenPosition Button_more_tp;
    public TweenPosition Button_pvp_tp;
    public TweenPosition Button_challenge_tp;
    public TweenPosition Button_level_tp;
    public UILabel hongBaoShuLiang;
    public UISprite superGift_sp;

    public override void OnAwake(GameObject viewGO)
    {
        // Runs before the lookups below, which read mTransform and Button_superGift_go.
        base.OnAwake(viewGO);

        // Transform.Find returns null for a missing path, so a renamed or moved child makes the
        // chained GetComponent call throw, and the remaining assignments never run.
        Button_bag_tp = mTransform.Find("Obj_left_down_go/Button_bag_go").GetComponent<TweenPosition>();
        Button_team_tp = mTransform.Find("Obj_left_down_go/Button_team_go").GetComponent<TweenPosition>();
        Button_recruit_tp = mTransform.Find("Obj_left_down_go/Button_recruit_go").GetComponent<TweenPosition>();
        Button_hero_tp = mTransform.Find("Obj_left_down_go/Button_hero_go").GetComponent<TweenPosition>();
        Button_dustbin_tp = mTransform.Find("Obj_left_down_go/Button_dustbin_go").GetComponent<TweenPosition>();
        Button_sweep_tp = mTransform.Find("Obj_left_down_go/Button_sweep_go").GetComponent<TweenPosition>();
        Button_union_tp = mTransform.Find("Obj_left_down_go/Button_union_go").GetComponent<TweenPosition>();
        Button_train_tp = mTransform.Find("Obj_left_down_go/Button_train_go").GetComponent<TweenPosition>();
        Button_task_tp = mTransform.Find("Obj_left_go/Button_task_go").GetComponent<TweenPosition>();
        Button_email_tp = mTransform.Find("Obj_left_go/Button_email_go").GetComponent<TweenPosition>();
        Button_more_tp = mTransform.Find("Obj_left_go/Button_more_go").GetComponent<TweenPosition>();
        Button_pvp_tp = mTransform.Find("Obj_right_down_go/Button_pvp_go").GetComponent<TweenPosition>();
        Button_challenge_tp = mTransform.Find("Obj_right_down_go/Button_challenge_go").GetComponent<TweenPosition>();
        Button_level_tp = mTransform.Find("Obj_right_down_go/Button_level_go").GetComponent<TweenPosition>();
        // The label sits two levels inside the red-bag button and holds the count text.
        hongBaoShuLiang = mTransform.Find("Button_redBags_go/Obj_HongBaoShuLiang_go/Label").GetComponent<UILabel>();
        // Takes the sprite straight from the Button_superGift_go object instead of a path lookup
        // under mTransform.
        superGift_sp = Button_superGift_go.GetComponent<UISprite>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // The fields are public, so any code that reads them after destruction gets null rather
        // than a reference to a destroyed component.
        Button_bag_tp = null;
        Button_team_tp = null;
        Button_recruit_tp = null;
        Button_hero_tp = null;
        Button_dustbin_tp = null;
        Button_sweep_tp = null;
        Button_union_tp = null;
        Button_train_tp = null;
        Button_task_tp = null;
        Button_email_tp = null;
        Button_more_tp = null;
        Button_pvp_tp = null;
        Button_challenge_tp = null;
        Button_level_tp = null;
        hongBaoShuLiang = null;
        superGift_sp = null;
    }
}
