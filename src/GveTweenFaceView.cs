/*
 * Collects the tween components that animate the dungeon result panel and drops them again when
 * the panel is destroyed. OnAwake calls the base setup first and then reads each group's scale,
 * alpha and position tweens from its objects. The begin group merges tweens from two objects into
 * one array per tween type. Every other group comes from a single object. OnDestroy also clears
 * the reward box lists.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;
/// <summary>
/// 副本结算界面动画
/// </summary>
public class GveTweenFaceView : GveTweenUIPanel {
    public override void OnAwake(GameObject viewGO) {
        base.OnAwake(viewGO);
        // Each begin array is built from two lookups, one on Begin_sp and one on BeginDes_txt.
        var beginTsArray1 = Begin_sp.GetComponents<TweenScale>();
        var beginTaArray1 = Begin_sp.GetComponents<TweenAlpha>();
        var beginTpArray1 = Begin_sp.GetComponents<TweenPosition>();

        var beginTsArray2 = BeginDes_txt.GetComponents<TweenScale>();
        var beginTaArray2 = BeginDes_txt.GetComponents<TweenAlpha>();
        var beginTpArray2 = BeginDes_txt.GetComponents<TweenPosition>();

        // Sized as the sum of both lookups. For example, 2 scale tweens on Begin_sp and 1 on
        // BeginDes_txt give a length of 3.
        beginTs = new TweenScale[beginTsArray1.Length + beginTsArray2.Length];
        beginTa = new TweenAlpha[beginTaArray1.Length + beginTaArray2.Length];
        beginTp = new TweenPosition[beginTpArray1.Length + beginTpArray2.Length];

        for(int i = 0; i < beginTsArray1.Length; i++) {
            beginTs[i] = beginTsArray1[i];
        }
        // The second object's tweens start at an offset equal to the first array's length. In the
        // example above, BeginDes_txt's tween lands at index 2.
        for(int i = 0; i < beginTsArray2.Length; i++) {
            beginTs[beginTsArray1.Length + i] = beginTsArray2[i];
        }

        for(int i = 0; i < beginTaArray1.Length; i++) {
            beginTa[i] = beginTaArray1[i];
        }
        for(int i = 0; i < beginTaArray2.Length; i++) {
            beginTa[beginTaArray1.Length + i] = beginTaArray2[i];
        }

        for(int i = 0; i < beginTpArray1.Length; i++) {
            beginTp[i] = beginTpArray1[i];
        }
        for(int i = 0; i < beginTpArray2.Length; i++) {
            beginTp[beginTpArray1.Length + i] = beginTpArray2[i];
        }

        // Single-object groups store the GetComponents result directly, with no merging.
        teamtipTs = teamtips_sp.GetComponents<TweenScale>();
        teamtipTa = teamtips_sp.GetComponents<TweenAlpha>();
        teamtipTp = teamtips_sp.GetComponents<TweenPosition>();

        endTs = Win_sp.GetComponents<TweenScale>();
        endTa = Win_sp.GetComponents<TweenAlpha>();
        endTp = Win_sp.GetComponents<TweenPosition>();

        freeTs = freeDes_go.GetComponents<TweenScale>();
        freeTa = freeDes_go.GetComponents<TweenAlpha>();
        freeTp = freeDes_go.GetComponents<TweenPosition>();

        moneyTs = moneyDes_go.GetComponents<TweenScale>();
        moneyTa = moneyDes_go.GetComponents<TweenAlpha>();
        moneyTp = moneyDes_go.GetComponents<TweenPosition>();
    }

    public override void OnDestroy() {
        base.OnDestroy();
        boxParentList.Clear();
        // Box items are handed to ItemBase.ClearItemBase, while parent objects are only removed
        // from their list.
        ItemBase.ClearItemBase<GveRewardBoxItem>(boxList);
        // Nulling the arrays drops this view's references to the tween components.
        beginTs = null;
        beginTa = null;
        beginTp = null;

        teamtipTs = null;
        teamtipTa = null;
        teamtipTp = null;

        endTs = null;
        endTa = null;
        endTp = null;

        freeTs = null;
        freeTa = null;
        freeTp = null;

        moneyTs = null;
        moneyTa = null;
        moneyTp = null;
    }

    public TweenScale[] beginTs;
    public TweenAlpha[] beginTa;
    public TweenPosition[] beginTp;

    public TweenScale[] teamtipTs;
    public TweenAlpha[] teamtipTa;
    public TweenPosition[] teamtipTp;

    public TweenScale[] endTs;
    public TweenAlpha[] endTa;
    public TweenPosition[] endTp;

    public TweenScale[] freeTs;
    public TweenAlpha[] freeTa;
    public TweenPosition[] freeTp;
    public List<GameObject> boxParentList = new List<GameObject>();
    public List<GveRewardBoxItem> boxList = new List<GveRewardBoxItem>();
    /// <summary>
    /// Left at 0, so the default free alpha range is 0 to 1.
    /// </summary>
    public float freeFromAplha;
    public float freeToAplha = 1.0f;
    public Vector3 freeFromScale = Vector3.one * 0.9f;
    public Vector3 freeToScale = Vector3.one * 1.1f;
    /// <summary>
    /// The free position pair differs only in y, from -619 to -430.
    /// </summary>
    public Vector3 freeFromPos = new Vector3(0, -619f);
    public Vector3 freeToPos = new Vector3(0, -430f);

    public TweenScale[] moneyTs;
    public TweenAlpha[] moneyTa;
    public TweenPosition[] moneyTp;
    public float moneyFromAplha;
    public float moneyToAplha = 1.0f;
    public Vector3 moneyFromScale = Vector3.one * 0.9f;
    public Vector3 moneyToScale = Vector3.one * 1.1f;
    /// <summary>
    /// The money position pair differs only in x, from 1700 to 0, and shares the free pair's end
    /// position.
    /// </summary>
    public Vector3 moneyFromPos = new Vector3(1700f, -430f);
    public Vector3 moneyToPos = new Vector3(0, -430f);
}
