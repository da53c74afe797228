/*
 * Prepares the boss ready screen. On awake it creates one reward item for each entry of the
 * personal and Sociaty reward config dictionaries inside two grids and asks both grids to
 * reposition. It then caches the attack button parts and fills labels, including the open time
 * from CrossBossData. The Sociaty reward header is moved according to how many rows the personal
 * grid holds.
 */
using UnityEngine;

public class CrossBossReadyFaceView : CrossBossReadyUIPanel
{
    public int bossNameSpacingY;

    public BoxCollider Button_Att_BoxCollider;
    public UISprite Button_Att_Sp;


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        //显示奖励物品
        var personIt = CfgMgr.Instance.GetCrossBossRewardGerenCfgDic().GetEnumerator();
        while (personIt.MoveNext())
        {
            GameObject tempgo = GameObject_Instantiate.Instantiate(BossRewardItem_go);
            GameObject_Hierarchy.ChangeParent(tempgo, personRanking_grd.gameObject);
            tempgo.SetActive(true);
            CrossBossPropItem itemClass = new CrossBossPropItem();
            itemClass.OnAwake(tempgo);
            itemClass.InitView(personIt.Current.Value);
        }

        var sociatyIt = CfgMgr.Instance.GetCrossBossRewardShiliCfgDic().GetEnumerator();
        while (sociatyIt.MoveNext())
        {
            GameObject tempgo = GameObject_Instantiate.Instantiate(BossRewardItem_go);
            GameObject_Hierarchy.ChangeParent(tempgo, sociatyRanking_grd.gameObject);
            tempgo.SetActive(true);
            CrossBossPropItem itemClass = new CrossBossPropItem();
            itemClass.OnAwake(tempgo);
            itemClass.InitView(sociatyIt.Current.Value);
        }

        // Both enumerators are disposed once both loops have finished.
        personIt.Dispose();
        sociatyIt.Dispose();

        // The repositionNow flag asks each grid to lay out its new children.
        personRanking_grd.repositionNow = true;
        sociatyRanking_grd.repositionNow = true;

        InitUIView();
    }

    public override void OnDestroy()
    {
        // Here the base teardown runs before the fields are cleared, the reverse order of the
        // other views.
        base.OnDestroy();

        Button_Att_BoxCollider = null;
        Button_Att_Sp = null;
    }

    private void InitUIView()
    {
        bossNameSpacingY = monsterName_txt.spacingY;

        Button_Att_BoxCollider = Button_Att_go.GetComponent<BoxCollider>();
        Button_Att_Sp = Button_Att_go.GetComponent<UISprite>();

        RewardDes_txt.text = JSUtil.FormatUIString(200102);
        personReward_txt.text = JSUtil.FormatUIString(200103);
        sociatyReward_txt.text = JSUtil.FormatUIString(200105);

        personDes_txt.text = JSUtil.FormatUIString(200104);
        sociatyDes_txt.text = JSUtil.FormatUIString(200106);

        CrossBossOpenTimeDes_txt.text = CrossBossData.bossOpenTimeTxt();

        // The header moves by (1 - childCount) * cellHeight. With 3 personal rows and a cellHeight
        // of 40, it moves by -80, two cells downward. childCount also counts any child already
        // under the grid before awake.
        sociatyReward_txt.transform.localPosition += new Vector3(0, (1 - personRanking_grd.transform.childCount) * personRanking_grd.cellHeight, 0);
    }
}
