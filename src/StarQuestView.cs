/*
 * Builds the board view of the star quest panel from GameObjects that the base panel exposes.
 * OnAwake caches the NGUI components it needs and collects one sprite per child of choicePage_go.
 * It then walks the board hierarchy and wraps every point object in a StarQuestPointItem. Each
 * item is stored twice: by its GameObject in starPointDic and in creation order in starPointList.
 * OnDestroy drops the cached component references and empties the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class StarQuestView : StarQuestUIPanel
{
    public MScrollView boardScroll;
    public UIGrid boardGrid;
    public UISprite[] choiceSprite;
    public TweenPosition playerTween;

    public MUIWrapContent grid_PrizePool_warp;
    public UIScrollView panel_PrizePool_sv;

    public MUIWrapContent grid_Reward_warp;
    public MUIWrapContent grid_Rank_warp;

    public UIScrollView Panel_reward_sv;
    public UIScrollView Panel_Rank_sv;

    /// <summary>
    /// Lets code that holds a board point's GameObject look up its item without searching
    /// starPointList.
    /// </summary>
    public Dictionary<GameObject, StarQuestPointItem> starPointDic = new Dictionary<GameObject, StarQuestPointItem>();
    public List<StarQuestPointItem> starPointList = new List<StarQuestPointItem>();

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        boardScroll = Button_MScroll_go.GetComponent<MScrollView>();
        boardGrid = Obj_Board_go.GetComponent<UIGrid>();
        playerTween = RankAndReward_go.GetComponent<TweenPosition>();

        grid_PrizePool_warp = Grid_PrizePool_warp.GetComponent<MUIWrapContent>();
        panel_PrizePool_sv = Panel_PrizePool_pn.GetComponent<UIScrollView>();

        grid_Reward_warp = Grid_Reward_warp.GetComponent<MUIWrapContent>();
        grid_Rank_warp = Grid_Rank_warp.GetComponent<MUIWrapContent>();

        Panel_reward_sv = Panel_reward_pn.GetComponent<UIScrollView>();
        Panel_Rank_sv = Panel_Rank_pn.GetComponent<UIScrollView>();

        // One slot per child of choicePage_go, in sibling order. A child without a UISprite leaves
        // a null entry, because Unity's GetComponent returns null.
        choiceSprite = new UISprite[this.choicePage_go.transform.childCount];
        for (int i = 0; i < this.choicePage_go.transform.childCount; i++)
        {
            choiceSprite[i] = this.choicePage_go.transform.GetChild(i).GetComponent<UISprite>();
        }

        // The board is read as two levels: each direct child of Obj_Board_go is a board, and each
        // of its children is a point. index counts 1-based across all boards, while boardIndex is
        // the 1-based board number. For example, boards with 3 and 2 points give indexes 1–3 with
        // boardIndex 1, then 4–5 with boardIndex 2.
        for (int i = 0; i < this.Obj_Board_go.transform.childCount; i++)
        {
            for (int j = 0; j < this.Obj_Board_go.transform.GetChild(i).childCount; j++)
            {
                var starPointItem = new StarQuestPointItem();
                starPointItem.OnAwake(this.Obj_Board_go.transform.GetChild(i).GetChild(j).gameObject);

                starPointItem.index = this.starPointList.Count + 1;
                starPointItem.boardIndex = i + 1;

                // Dictionary.Add throws when a key already exists, so this loop must run only once
                // for a given set of board objects.
                this.starPointDic.Add(this.Obj_Board_go.transform.GetChild(i).GetChild(j).gameObject, starPointItem);
                this.starPointList.Add(starPointItem);
            }
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        boardScroll = null;
        boardGrid = null;
        playerTween = null;
        choiceSprite = null;

        grid_Reward_warp = null;
        grid_Rank_warp = null;

        Panel_reward_sv = null;
        Panel_Rank_sv = null;

        grid_PrizePool_warp = null;
        panel_PrizePool_sv = null;

        this.starPointList.Clear();
    }
}
