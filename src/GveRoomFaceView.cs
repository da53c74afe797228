/*
 * On wake, creates one GveTogItem per difficulty under Tog_warp and caches the tweens on Info_go.
 * For each child of the Radio_go grid, it stores that child's first child's TweenPosition and
 * TweenAlpha in RadioTwDic, adding either component if it is missing. It then precomputes
 * readioFrom from the grid's cell height and caches the invitation sprite and collider. On
 * destroy, it clears the pool and the lookup and drops the cached references.
 */
using UI;
using UnityEngine;

public class GveRoomFaceView : GveRoomUIPanel
{
    public UISprite TeamInvitaion_sp;
    public BoxCollider TeamInvitaion_box;

    public TweenPosition twPos;
    public TweenAlpha twAplha;

    public UIGrid radioGrid;
    public Vector3 readioFrom;

    /// <summary>
    /// Holds the position and alpha tween of one radio entry.
    /// </summary>
    public class Tw
    {
        public TweenPosition twPos;
        public TweenAlpha twAplha;
    }

    /// <summary>
    /// Keyed by child index of radioGrid, from 0 to childCount - 1.
    /// </summary>
    public System.Collections.Generic.Dictionary<int, Tw> RadioTwDic = new System.Collections.Generic.Dictionary<int, Tw>();

    public System.Collections.Generic.Dictionary<GameObject, GveTogItem> _togDic = new System.Collections.Generic.Dictionary<GameObject, GveTogItem>();

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        for (int i = 0; i < ALDAREX.GameDataMgr.gveData.MaxTogNum; i++)
        {
            GameObject go = NGUITools.AddChild(Tog_warp.gameObject, TogItem_go);
            GveTogItem item = new GveTogItem();
            item.OnAwake(go);
            // Difficulties are numbered from 1, matching the loop index plus one.
            item.difficuteType = i + 1;
            _togDic.Add(go, item);
        }

        twAplha = Info_go.GetComponent<TweenAlpha>();
        twPos = Info_go.GetComponent<TweenPosition>();

        radioGrid = Radio_go.GetComponent<UIGrid>();
        for (int i = 0; i < radioGrid.transform.childCount; i++)
        {
            Tw tw = new Tw();
            // Every grid child must have at least one child, because the tweens live on
            // GetChild(0). A missing tween is added, so each entry ends up with both.
            TweenPosition tp = radioGrid.transform.GetChild(i).GetChild(0).GetComponent<TweenPosition>();
            if (tp == null)
            {
                tw.twPos = radioGrid.transform.GetChild(i).GetChild(0).gameObject.AddComponent<TweenPosition>();
            }
            else
            {
                tw.twPos = tp;
            }

            TweenAlpha ta = radioGrid.transform.GetChild(i).GetChild(0).GetComponent<TweenAlpha>();
            if (ta == null)
            {
                tw.twAplha = radioGrid.transform.GetChild(i).GetChild(0).gameObject.AddComponent<TweenAlpha>();
            }
            else
            {
                tw.twAplha = ta;
            }

            RadioTwDic.Add(i, tw);
        }

        // Offset of one cell per entry plus one, downward. Example: cellHeight 40 with 3 entries
        // gives (0, -160, 0).
        readioFrom = new Vector3(0, -radioGrid.cellHeight * (RadioTwDic.Count + 1), 0);

        TeamInvitaion_sp = TeamInvitaion_go.GetComponent<UISprite>();
        TeamInvitaion_box = TeamInvitaion_go.GetComponent<BoxCollider>();
    }


    public override void OnDestroy()
    {
        base.OnDestroy();
        UI.ItemBase.ClearItemBase(_togDic);
        // Clears the lookup only; the tween components added in OnAwake stay on their objects.
        RadioTwDic.Clear();
        TeamInvitaion_sp = null;
        TeamInvitaion_box = null;

        twPos = null;
        twAplha = null;

        radioGrid = null;
        readioFrom = Vector3.zero;
    }
}
