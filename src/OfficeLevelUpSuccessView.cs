/*
 * Collects the children of jiantouOne_go and jiantouTwo_go into two lists. SetJianTouOneActive and
 * SetJianTouTwoActive then show only the first count children of each.
 */
using System.Collections.Generic;
using UnityEngine;

public class OfficeLevelUpSuccessView : OfficeLevelUpSuccessUIPanel
{
    List<GameObject> jiantouOneList = new List<GameObject>();

    List<GameObject> jiantouTwoList = new List<GameObject>();

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // Cleared first so that a repeated OnAwake does not add the children twice.
        jiantouOneList.Clear();
        jiantouTwoList.Clear();

        for (int n = 0;n < jiantouOne_go.transform.childCount; n++)
        {
            jiantouOneList.Add(jiantouOne_go.transform.GetChild(n).gameObject);
        }

        for (int n = 0; n < jiantouTwo_go.transform.childCount; n++)
        {
            jiantouTwoList.Add(jiantouTwo_go.transform.GetChild(n).gameObject);
        }
    }

    public void SetJianTouOneActive(int count)
    {
        for (int n = 0 ;n < jiantouOneList.Count; n ++)
        {
            // With 5 children and count 3, children 0 to 2 show and 3 to 4 hide. A count of 0 or
            // less hides all of them.
            jiantouOneList[n].SetActive(n < count);
        }
    }

    public void SetJianTouTwoActive(int count)
    {
        for (int n = 0; n < jiantouTwoList.Count; n++)
        {
            jiantouTwoList[n].SetActive(n < count);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        jiantouOneList.Clear();
        jiantouTwoList.Clear();
    }
}
