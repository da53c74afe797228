/*
 * Draws one row of a new-server ranking list. The row has a background chosen by whether it is the
 * player's, a rank shown as a sprite or a number, a name, a score, and a grid of reward icons.
 * SetRankView is the entry point: it fills the text part, then grows the reusable icon list to fit
 * the reward list. ResetTxtView reads the score caption from the shared new-server rank data,
 * keyed by the row config's days, so that entry must exist. Icons are cloned from a template child
 * into the grid and reused until OnDestroy clears them.
 */
using System.Collections.Generic;
using CEvent;
using UnityEngine;
using System;

public class NewServerRankRankItem : UI.ItemBase
{
    private GameObject mybg_go;
    private GameObject otherbg_go;
    private UISprite rankNum_sp;
    private UILabel rankNum_txt;
    private UILabel roleName_txt;
    private UILabel integralDes_txt;
    private UILabel integralNum_txt;
    private GameObject UIIcon_go;
    private UIGrid prop_grd;
    /// <summary>
    /// normalPosY is replaced in OnAwake by the score caption's layout position, while joinPosY
    /// stays a fixed offset used for join rows.
    /// </summary>
    private float normalPosY = 0;
    private float joinPosY = -19;

    /// <summary>
    /// The list only grows; when a later reward list is shorter, the extra entries are hidden
    /// rather than removed.
    /// </summary>
    private List<InstanceIconItem> iconList = new List<InstanceIconItem>();

    public override void OnAwake(GameObject go)
    {
        base.OnAwake(go);
        mybg_go = mTransform.Find("bg/mybg_go").gameObject;
        otherbg_go = mTransform.Find("bg/otherbg_go").gameObject;
        rankNum_sp = mTransform.Find("content/rankNum_sp").GetComponent<UISprite>();
        rankNum_txt = mTransform.Find("content/rankNum_txt").GetComponent<UILabel>();
        roleName_txt = mTransform.Find("content/roleName_txt").GetComponent<UILabel>();
        integralDes_txt = mTransform.Find("content/integralDes_txt").GetComponent<UILabel>();
        integralNum_txt = mTransform.Find("content/integralNum_txt").GetComponent<UILabel>();
        UIIcon_go = mTransform.Find("prop/UIIcon_go").gameObject;
        prop_grd = mTransform.Find("prop/prop_grd").GetComponent<UIGrid>();
        normalPosY = integralDes_txt.transform.localPosition.y;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        mybg_go = null;
        otherbg_go = null;
        rankNum_sp = null;
        rankNum_txt = null;
        roleName_txt = null;
        integralDes_txt = null;
        integralNum_txt = null;
        UIIcon_go = null;
        prop_grd = null;
        ClearItemBase(iconList);
    }

    public void SetRankView(NewServerRankInfo rankInfo)
    {
        if (rankInfo != null)
        {
            ResetTxtView(rankInfo);
            ResetPropView(rankInfo.rankRewardList);
        }
        else
        {
            EDebug.LogError("新服排名排行信息异常");
        }
    }

    private void ResetTxtView(NewServerRankInfo rankInfo)
    {
        if (rankInfo == null) return;
        mybg_go.SetActive(rankInfo.isMe);
        otherbg_go.SetActive(!rankInfo.isMe);
        integralDes_txt.text = ALDAREX.GameDataMgr.newServerRankData.togDic[(uint)rankInfo.cfg.days].bgCfg.integralDes + "：";
        if (!rankInfo.isJoinRanking)
        {
            // Ranks 1 to 3 use a sprite named after the number, and higher ranks use the label.
            // For example, minRank 2 shows sprite "2" and minRank 7 shows label "7". Both widgets
            // receive the text, but only one is visible.
            rankNum_sp.gameObject.SetActive(rankInfo.minRank <= 3);
            rankNum_txt.gameObject.SetActive(rankInfo.minRank > 3);
            rankNum_txt.text = rankNum_sp.spriteName = rankInfo.minRank.ToString();
            // A row counts as filled when it has a nonzero role ID and a name. Otherwise it shows
            // a placeholder name in red and the config's minimum score, or "0" when there is no
            // config.
            bool isMyInfo = rankInfo.roleID != 0 && !string.IsNullOrEmpty(rankInfo.roleName);
            if (isMyInfo)
            {
                roleName_txt.color = Color.green;
                roleName_txt.text = rankInfo.roleName;
                integralNum_txt.text = rankInfo.roleIntegral.ToString();
            }
            else
            {
                roleName_txt.color = Color.red;
                roleName_txt.text = JSUtil.FormatUIString(200382);
                integralNum_txt.text = rankInfo.cfg == null ? "0" : "≥" + rankInfo.cfg.needIntegral.ToString();
            }
            integralDes_txt.transform.localPosition = new Vector3(integralDes_txt.transform.localPosition.x, normalPosY);
            integralNum_txt.transform.localPosition = new Vector3(integralNum_txt.transform.localPosition.x, normalPosY);
        }
        else
        {
            // Join rows show a fixed sprite named by a string-table entry, an empty name and the
            // minimum score, with both score labels moved to joinPosY.
            rankNum_txt.gameObject.SetActive(false);
            rankNum_sp.gameObject.SetActive(true);
            rankNum_sp.spriteName = JSUtil.FormatUIString(200384);
            roleName_txt.text = "";
            integralNum_txt.text = rankInfo.cfg == null ? "0" : "≥" + rankInfo.cfg.needIntegral.ToString();
            integralDes_txt.transform.localPosition = new Vector3(integralDes_txt.transform.localPosition.x, joinPosY);
            integralNum_txt.transform.localPosition = new Vector3(integralNum_txt.transform.localPosition.x, joinPosY);
        }
        // This runs on both paths, because the sprite name may have changed and the widget is
        // resized to the new image.
        rankNum_sp.MakePixelPerfect();
    }

    private void ResetPropView(List<PropUnit> rewardList)
    {
        int iconListNumber = iconList.Count;
        // The loop starts at the current count, so only the shortfall is cloned. For example, 2
        // icons and 5 rewards add 3, while 6 icons and 4 rewards add none.
        for (int i = iconListNumber; i < rewardList.Count; i++)
        {
            GameObject icon_go = NGUITools.AddChild(prop_grd.gameObject, UIIcon_go);
            InstanceIconItem instanceIcon = new InstanceIconItem(icon_go, IconType.Icon_goods);
            iconList.Add(instanceIcon);
        }
        for (int i = 0; i < iconList.Count; i++)
        {
            iconList[i].mTransform.gameObject.SetActive(i < rewardList.Count);
            if (i < rewardList.Count)
            {
                // The index is passed to SetIconType and handed back to the callback, so the
                // callback does not read the loop variable i, which a C# for loop shares across
                // iterations.
                iconList[i].SetIconType(i, (ii) =>
                {
                    iconList[ii].GoodsIcon.Initialize(rewardList[ii].id);
                    iconList[ii].GoodsIcon.SetGoodNum(rewardList[ii].num);
                    iconList[ii].GoodsIcon.SetTipsFace(true);
                });
            }
        }
        // Asks the grid to lay out the icons again after their visibility has changed.
        prop_grd.repositionNow = true;
    }
}
