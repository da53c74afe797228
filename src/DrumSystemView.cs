/*
 * Holds the two star strips of the drum panel and colors them for a given level. It also remembers
 * where the current star sits, so the level-up effect can play there. Sprite lists are filled from
 * child order in OnAwake, and index i on the second strip stands for star i+10.
 */
using System.Collections.Generic;
using UnityEngine;

public class DrumSystemView : DrumSystemUIPanel
{
    public List<UISprite> beforTenSpList = new List<UISprite>();
    public List<UISprite> lastTenSpList = new List<UISprite>();
    public UIScrollView attitudeScrollView;
    private Vector3 teXiaoPosition;

    private string UnActiveStarSpName = "B_dian3";
    private string ActiveBefoeTenStarSpName = "B_dian2";
    private string ActiveLastTenStarSpName = "B_dian1";
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        attitudeScrollView = AttitudeAddList_pn.GetComponent<UIScrollView>();
        for (int i = 0; i < ForwardStarLevelList_go.transform.childCount; i++)
        {
            beforTenSpList.Add(ForwardStarLevelList_go.transform.GetChild(i).GetComponent<UISprite>());
        }

        for (int i = 0; i < LastStarLevelList_go.transform.childCount; i++)
        {
            lastTenSpList.Add(LastStarLevelList_go.transform.GetChild(i).GetComponent<UISprite>());
        }
        teXiaoPosition = Vector3.zero;
    }

    /// <summary>
    /// The star index is i on the first strip and i+10 on the second. Stars below level are
    /// reached, and the one at level-1 also stores its world position. The star at index level gets
    /// the next sprite, and the rest are inactive. Example: level 12 marks second-strip i 0 and 1
    /// reached, stores i 1, and marks i 2 as next.
    /// </summary>
    public void SetStarView(int level, bool isBeforeTen)
    {
        List<UISprite> spList = isBeforeTen ? beforTenSpList : lastTenSpList;
        for (int i = 0; i < spList.Count; i++)
        {
            if ((isBeforeTen ? i : (i + 10)) <= level - 1)
            {
                if ((isBeforeTen ? i : (i + 10)) == (level - 1))
                {
                    // teXiaoPosition keeps its previous value when no star on the chosen strip has
                    // index level-1, such as at level 0.
                    teXiaoPosition = spList[i].transform.position;
                }
                spList[i].spriteName = ActiveBefoeTenStarSpName;
            }
            else
            {
                if ((isBeforeTen ? i : (i + 10)) == level)
                {
                    spList[i].spriteName = ActiveLastTenStarSpName;
                }
                else
                {
                    spList[i].spriteName = UnActiveStarSpName;
                }
            }
        }
    }

    public void PlayPS()
    {
        // Toggling the effect off then on restarts it at the stored position even if it is already
        // active.
        UI_shenjiang_feisheng_boom_go.transform.position = teXiaoPosition;
        UI_shenjiang_feisheng_boom_go.SetActive(false);
        UI_shenjiang_feisheng_boom_go.SetActive(true);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        beforTenSpList.Clear();
        lastTenSpList.Clear();
        attitudeScrollView = null;
    }
}
