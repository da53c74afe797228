/*
 * Fills one row of a personal cross-server boss ranking from a ranking record. OnAwake must run
 * first: it finds the row's widgets and wraps the head sprite as a player icon. SetData shows the
 * rank as a medal or a number through SetUI, loads the head and frame, and highlights the local
 * player's own row. It also writes the level, name, power and score, plus an inspire bonus that
 * AddBuffPre sums from boss inspire config entries. The record is kept in info for OnBtnClick.
 */
using UnityEngine;

public class CrossBossPersionTopItem : TopItem
{
    [HideInInspector]
    public UISprite Icon_sp;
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
    [HideInInspector]
    public UILabel roleLv_txt;
    [HideInInspector]
    public UILabel roleName_txt;
    [HideInInspector]
    public UILabel InspireDes_txt;
    [HideInInspector]
    public UILabel InspireNum_txt;
    [HideInInspector]
    public UILabel sorceDes_txt;
    [HideInInspector]
    public UILabel sorceNum_txt;
    [HideInInspector]
    public UILabel powerDes_txt;
    [HideInInspector]
    public UILabel powerNum_txt;

    /// <summary>
    /// Set by SetData and read by OnBtnClick, so it is null until the first SetData call.
    /// </summary>
    TopData.FightingPower.RankInfo info;
    InstanceIconItem playerIcon;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
            Icon_sp = mTransform.Find("Icons/Icon_sp").GetComponent<UISprite>();
            Rank_sp = mTransform.Find("Rank_sp").GetComponent<UISprite>();
            RankLable_txt = mTransform.Find("Rank_sp/RankLable_txt").GetComponent<UILabel>();
            myBg_sp = mTransform.Find("myBg_sp").GetComponent<UISprite>();
            vip_sp = mTransform.Find("vip_sp").GetComponent<UISprite>();
            vip_txt = mTransform.Find("vip_sp/vip_txt").GetComponent<UILabel>();
            belongSp_go = mTransform.Find("belongSp_go").gameObject;
            roleLv_txt = mTransform.Find("roleLv_txt").GetComponent<UILabel>();
            roleName_txt = mTransform.Find("roleLv_txt/roleName_txt").GetComponent<UILabel>();
            InspireDes_txt = mTransform.Find("InspireDes_txt").GetComponent<UILabel>();
            InspireNum_txt = mTransform.Find("InspireDes_txt/InspireNum_txt").GetComponent<UILabel>();
            sorceDes_txt = mTransform.Find("sorceDes_txt").GetComponent<UILabel>();
            sorceNum_txt = mTransform.Find("sorceDes_txt/sorceNum_txt").GetComponent<UILabel>();
            powerDes_txt = mTransform.Find("powerDes_txt").GetComponent<UILabel>();
            powerNum_txt = mTransform.Find("powerDes_txt/powerNum_txt").GetComponent<UILabel>();
            // A player-type icon wrapper built on the Icons/Icon_sp object. SetData fills it
            // through SetIconType.
            playerIcon = new InstanceIconItem(Icon_sp.gameObject, IconType.Icon_player);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
            Icon_sp = null;
            Rank_sp = null;
            RankLable_txt = null;
            myBg_sp = null;
            vip_sp = null;
            vip_txt = null;
            belongSp_go = null;
            roleLv_txt = null;
            roleName_txt = null;
            InspireDes_txt = null;
            InspireNum_txt = null;
            sorceDes_txt = null;
            sorceNum_txt = null;
            powerDes_txt = null;
            powerNum_txt = null;
            playerIcon = null;
    }

    /// <summary>
    /// datas[0] must be a RankInfo. A null datas array leaves the row unchanged, and an empty one
    /// throws.
    /// </summary>
    public override void SetData(params object[] datas)
    {
        if (datas != null)
        {
            TopData.FightingPower.RankInfo dicData = (TopData.FightingPower.RankInfo)datas[0];
            info = dicData;
            int rank = int.Parse(dicData.rank.ToString());
            // Ranks 1 to 3 map to medal sprites with empty text. Other ranks disable the sprite
            // and show the number.
            switch (rank)
            {
                case 1:
                    SetUI(true,"no1icon","");
                    break;
                case 2:
                    SetUI(true,"no2icon", "");
                    break;
                case 3:
                    SetUI(true,"no3icon", "");
                    break;
                default:
                    SetUI(false, "", rank.ToString());
                    break;
             }

            // The callback sets the head and frame from the record's headID and headFrame.
            playerIcon.SetIconType(()=> {
                playerIcon.PlayerIcon.InitHeadOrFrame(dicData.headID, dicData.headFrame);
            });

            // The highlight background shows only when the record's roleID equals the local
            // player's ID.
            myBg_sp.gameObject.SetActive(dicData.roleID == ALDAREX.GameDataMgr.playerData.ID);

            roleLv_txt.text = JSUtil.FormatUIString(7, dicData.lv.ToString());
            roleName_txt.text = dicData.name.ToString();

            powerDes_txt.text = JSUtil.FormatUIString(3806);
            powerNum_txt.text = dicData.power.ToString();
            sorceDes_txt.text = JSUtil.FormatUIString(157);
            sorceNum_txt.text = dicData.score.ToString();

            InspireDes_txt.text = JSUtil.FormatUIString(200197);
            // The inspire count is converted to a total bonus by AddBuffPre, then formatted with
            // UI string 200201.
            InspireNum_txt.text = JSUtil.FormatUIString(200201, AddBuffPre((int)dicData.inspireCount));
        }

    }

    /// <summary>
    /// Adds guwu_up from the config entries for levels 1 up to inspireCount, then divides by 100
    /// and truncates. For example, entries of 150 and 200 for a count of 2 give 350, so 3.5 becomes
    /// 3. A count of 0 or less skips the loop and returns 0.
    /// </summary>
    private int AddBuffPre(int inspireCount)
    {
        int guwuUpSum = 0;
        for(int i= 1;i <= inspireCount; i++)
        {
            JSCCrossBossGuwuCfg cfg = CfgMgr.Instance.GetCrossBossGuwuCfg(i);
            guwuUpSum += cfg.guwu_up;
        }
        return (int)(guwuUpSum / 100.0f);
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
    /// Sends the stored record's roleID and rank to OpenUnionInfoFace.
    /// </summary>
    void OnBtnClick(GameObject obj)
    {
        ALDAREX.FaceCenter.OpenUnionInfoFace(new object[] { info.roleID,info.rank });
    }
}
