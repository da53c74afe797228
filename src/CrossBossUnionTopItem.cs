/*
 * Fills one row of a union cross-server boss ranking from a ranking record. OnAwake must run
 * first: it finds the row's widgets by fixed paths. SetData shows the rank as a medal or a number
 * through SetUI, sets the union icon sprite, and highlights the row of the local player's union.
 * It also puts the union level, union name and score in the labels. The record is kept in info for
 * OnBtnClick.
 */
using UnityEngine;

public class CrossBossUnionTopItem : TopItem
{
    [HideInInspector]
    public UISprite Icon_sp;
    [HideInInspector]
    public UILabel powerDes_txt;
    [HideInInspector]
    public UILabel powerNum_txt;
    [HideInInspector]
    public UILabel roleName_txt;
    [HideInInspector]
    public UILabel roleLv_txt;
    [HideInInspector]
    public UISprite Rank_sp;
    [HideInInspector]
    public UILabel RankLable_txt;
    [HideInInspector]
    public UISprite myBg_sp;
    [HideInInspector]
    public UISprite vip_sp;
    [HideInInspector]
    public UILabel vip_txt;
    [HideInInspector]
    public GameObject belongSp_go;
    /// <summary>
    /// Set by SetData and read by OnBtnClick, so it is null until SetData has run once.
    /// </summary>
    TopData.FightingPower.RankInfo info;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
            Icon_sp = mTransform.Find("Icons/Icon_sp").GetComponent<UISprite>();
            powerDes_txt = mTransform.Find("powerDes_txt").GetComponent<UILabel>();
            powerNum_txt = mTransform.Find("powerDes_txt/powerNum_txt").GetComponent<UILabel>();
            roleName_txt = mTransform.Find("roleName_txt").GetComponent<UILabel>();
            roleLv_txt = mTransform.Find("roleLv_txt").GetComponent<UILabel>();
            Rank_sp = mTransform.Find("Rank_sp").GetComponent<UISprite>();
            RankLable_txt = mTransform.Find("Rank_sp/RankLable_txt").GetComponent<UILabel>();
            myBg_sp = mTransform.Find("myBg_sp").GetComponent<UISprite>();
            vip_sp = mTransform.Find("vip_sp").GetComponent<UISprite>();
            vip_txt = mTransform.Find("vip_sp/vip_txt").GetComponent<UILabel>();
            belongSp_go = mTransform.Find("belongSp_go").gameObject;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
            Icon_sp = null;
            powerDes_txt = null;
            powerNum_txt = null;
            roleName_txt = null;
            roleLv_txt = null;
            Rank_sp = null;
            RankLable_txt = null;
            myBg_sp = null;
            vip_sp = null;
            vip_txt = null;
            belongSp_go = null;
    }

    /// <summary>
    /// datas[0] must be a RankInfo. A null datas array leaves every widget as it was.
    /// </summary>
    public override void SetData(params object[] datas)
    {
        if (datas != null)
        {
            TopData.FightingPower.RankInfo dicData = (TopData.FightingPower.RankInfo)datas[0];
            info = dicData;
            // int.Parse throws FormatException if the rank does not print as an integer.
            int rank = int.Parse(dicData.rank.ToString());
            // Ranks 1 to 3 get the no1icon to no3icon sprites with no text. Other ranks hide the
            // sprite and show the number.
            switch (rank)
            {
                case 1:
                    SetUI(true, "no1icon", "");
                    break;
                case 2:
                    SetUI(true, "no2icon", "");
                    break;
                case 3:
                    SetUI(true, "no3icon", "");
                    break;
                default:
                    SetUI(false, "", rank.ToString());
                    break;
            }
            // The record's icon string is used directly as the sprite name.
            Icon_sp.spriteName = dicData.icon;

            // The highlight shows when the row's unionID equals the local player's UnionID.
            myBg_sp.gameObject.SetActive(dicData.unionID == ALDAREX.GameDataMgr.playerData.UnionID);

            // The role level and name labels are reused here for the union's level and name.
            roleLv_txt.text = JSUtil.FormatUIString(7, dicData.unionLv.ToString());
            roleName_txt.text = dicData.unionName.ToString();

            // The power labels show the union's score under UI string 200196.
            powerDes_txt.text = JSUtil.FormatUIString(200196);
            powerNum_txt.text = dicData.score.ToString();
        }

    }

    /// <summary>
    /// Sets the medal sprite's enabled state, the sprite name and the rank text in one call.
    /// </summary>
    public void SetUI(bool rankSpState, string rankSpName, string rankNum)
    {
        Rank_sp.enabled = rankSpState;
        Rank_sp.spriteName = rankSpName;
        RankLable_txt.text = rankNum;
    }

    /// <summary>
    /// Passes the stored record's roleID and rank to OpenUnionInfoFace.
    /// </summary>
    void OnBtnClick(GameObject obj)
    {
        ALDAREX.FaceCenter.OpenUnionInfoFace(new object[] { info.roleID,info.rank});
    }
}
