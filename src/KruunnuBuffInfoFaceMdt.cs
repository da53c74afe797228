/*
 * Runs a panel where the player spends stars on buffs. OnOpen wires the finish, system and close
 * buttons, subscribes to the buff-update and list events, and requests the buff list. The list
 * arrives in SetData(ZEvent), which clones a template row for each buff and records each buff's
 * cost. Clicking a row takes its cost from the shared star count and adds its ID to PlaybuffIds.
 * The finish and close paths send these IDs through one of two requests, chosen by IsLineProcess,
 * which SetData(params object[]) sets from its first argument.
 */
using CEvent;
using System.Collections.Generic;
using UnityEngine;
using ZMG;

public class KruunnuBuffInfoFaceMdt : UI.MediatorBase<KruunuBuffInfoFaceView>
{
    /// <summary>
    /// When true, picks are sent with Req12019 and the sweep-count label is left empty. When false,
    /// they are sent with Req12025.
    /// </summary>
    private bool IsLineProcess = true;

    /// <summary>
    /// Maps buff ID to its row object for buffs not yet picked. OnBtn_Item removes an entry once
    /// its buff is picked, so OnBtn_Close only looks at the rows that remain.
    /// </summary>
    private Dictionary<uint, GameObject> itemBuffDic = new Dictionary<uint, GameObject>();
    private int minStar = 10000;

    /// <summary>
    /// Maps buff ID as a string, which matches the row object's name, to that buff's star cost.
    /// OnBtn_Item looks up the cost by the clicked object's name.
    /// </summary>
    private Dictionary<string, int> buffIds = new Dictionary<string, int>();

    private List<object> PlaybuffIds = new List<object>();
    /// <summary>
    /// Set by the system button, so that UpdateData raises the follow-up event when sweep times
    /// reach zero.
    /// </summary>
    private bool IsSystemSelect = false;

    public override int needPanelNum
    {
        get
        {
            return 10;
        }
    }

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.KruunnuBuffInfo);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        itemBuffDic.Clear();
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("KRUUNU_UpdateInfo_Buff", UpdateData);
        ZEventCenter.RemoveEventListener("KRUUNU_UpdateInfo_12009", SetData);
    }

    public override void OnInit()
    {
        view.Item1_go.gameObject.SetActive(false);
    }

    public override void SetData(params object[] datas)
    {
        IsSystemSelect = false;
        if (datas != null && datas.Length > 0)
        {
            IsLineProcess = (bool)datas[0];
        }
    }
    public override void OnOpen()
    {
        UIEventListener.Get(view.FinishBtn_sp.gameObject).onClick = (GameObject go) =>
        {
            if (IsLineProcess)
            {
                MsgKruunu.Instance.Req12019(PlaybuffIds.ToArray());
            }
            else
            {
                MsgKruunu.Instance.Req12025(PlaybuffIds.ToArray());
            }

            buffIds.Clear();
            ALDAREX.FaceCenter.CloseKruunnuBuffInfoFaceMdt();
        };

        UIEventListener.Get(view.SystemBtn_sp.gameObject).onClick = (GameObject go) =>
        {
            IsSystemSelect = true;
            // Sends 0 for the line process and 1 otherwise, together with the buffs picked so far.
            MsgKruunu.Instance.Req12031(IsLineProcess ? 0 : (uint)1, PlaybuffIds.ToArray());
        };
        UIEventListener.Get(view.Close_sp.gameObject).onClick = OnBtn_Close;

        ZEventCenter.AddEventListener("KRUUNU_UpdateInfo_Buff", UpdateData);
        ZEventCenter.AddEventListener("KRUUNU_UpdateInfo_12009", SetData);

        PlaybuffIds.Clear();

        MsgKruunu.Instance.Req12009();
    }

    void UpdateData(ZEvent e)
    {
        view.CurrentCountStar_txt.text = JSUtil.FormatUIString(50008, ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.star);
        view.num_txt.text = IsLineProcess ? string.Empty : JSUtil.FormatUIString(50528, ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.sweepBuffTimes);
        // When no sweep times remain the panel closes itself; the follow-up event is raised only
        // if the system button led to this update.
        if (ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.sweepBuffTimes <= 0)
        {
            ALDAREX.FaceCenter.CloseKruunnuBuffInfoFaceMdt();
            if (IsSystemSelect)
            {
                ZEventCenter.DispatchEvent(new ZEvent("KRUUNU_OpenShuXingJiaCheng"));
            }
        }
    }

    public void OnBtn_Close(GameObject obj)
    {
        //检查是否要退出
        if (itemBuffDic.Count > 0)
        {
            // Finds the cheapest buff still unpicked. If the player has more stars than that, a
            // confirm dialog opens before the panel submits and closes. For example, with
            // remaining costs 5 and 8, minStar is 5: 6 stars opens the dialog, while 5 stars does
            // not, because the test is strictly greater.
            minStar = 10000;
            var enumerator = itemBuffDic.GetEnumerator();
            while (enumerator.MoveNext())
            {
                JSCTowerbuffCfg item = CfgMgr.Instance.GetTowerbuffCfg((int)enumerator.Current.Key);
                if (minStar > item.cost) { minStar = item.cost; }
            }
            if (ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.star > minStar)
            {
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(50013), DialogType.Cancel_Sure, new System.Action[] { () =>
                {
                    if (IsLineProcess)
                    {
                        MsgKruunu.Instance.Req12019(PlaybuffIds.ToArray());
                    }
                    else
                    {
                        MsgKruunu.Instance.Req12025(PlaybuffIds.ToArray());
                    }
                    buffIds.Clear();
                    ALDAREX.FaceCenter.CloseKruunnuBuffInfoFaceMdt();
                } });
                return;
            }
        }

        if (IsLineProcess)
        {
            MsgKruunu.Instance.Req12019(PlaybuffIds.ToArray());
        }
        else
        {
            MsgKruunu.Instance.Req12025(PlaybuffIds.ToArray());
        }

        buffIds.Clear();
        ALDAREX.FaceCenter.CloseKruunnuBuffInfoFaceMdt();
    }

    void SetData(ZEvent ev)
    {
        List<AttrBuffData> mData = (List<AttrBuffData>)ev.arg;
        itemBuffDic.Clear();
        for (int i = 0; i < mData.Count; i++)
        {
            JSCTowerbuffCfg JSCTowerBuffCfg = CfgMgr.Instance.GetTowerbuffCfg((int)mData[i].buffID);
            // Each row is a clone of the hidden template, given the template's parent, position
            // and scale. Its name is set to the buff ID further down, so that a click can be
            // traced back to the buff.
            var CurGameObj1 = GameObject_Instantiate.Instantiate(view.Item1_go);
            CurGameObj1.transform.parent = view.Item1_go.transform.parent;
            CurGameObj1.transform.localPosition = view.Item1_go.transform.localPosition;
            CurGameObj1.transform.localScale = view.Item1_go.transform.localScale;

            CurGameObj1.SetActive(true);

            UISprite buffIconSprite1 = CurGameObj1.transform.Find("icon1_sp").GetComponent<UISprite>();
            UILabel buffName1_txt = CurGameObj1.transform.Find("name1_txt").GetComponent<UILabel>();
            UILabel buffValue1_txt = CurGameObj1.transform.Find("value1_txt").GetComponent<UILabel>();
            // The picked marker starts at zero scale and is set to full scale when the buff is
            // picked.
            CurGameObj1.transform.Find("state1_sp").localScale = Vector3.zero;
            UILabel xiaohao1_txt = CurGameObj1.transform.Find("xiaohao1_txt").GetComponent<UILabel>();

            if (!buffIds.ContainsKey(mData[i].buffID.ToString()))
            {
                buffIds.Add(mData[i].buffID.ToString(), JSCTowerBuffCfg.cost);
            }

            CurGameObj1.name = mData[i].buffID.ToString();

            buffIconSprite1.spriteName = JSCTowerBuffCfg.icon;
            buffName1_txt.text = JSCTowerBuffCfg.buff_name;

            // When value1 is positive it is shown divided by 100 with a percent sign, so 1500
            // shows as 15%; otherwise fixed_value1 is shown.
            buffValue1_txt.text = JSCTowerBuffCfg.value1 > 0 ? JSUtil.FormatUIString(50040, JSCTowerBuffCfg.value1 / 100) + "%" : JSUtil.FormatUIString(50040, JSCTowerBuffCfg.fixed_value1);
            xiaohao1_txt.text = JSUtil.FormatUIString(50012, JSCTowerBuffCfg.cost);

            UIEventListener.Get(CurGameObj1).onClick = OnBtn_Item;

            if (!itemBuffDic.ContainsKey(mData[i].buffID))
            {
                itemBuffDic.Add(mData[i].buffID, CurGameObj1);
            }
        }

        view.Grid_go.GetComponent<UIGrid>().repositionNow = true;

        view.CurrentCountStar_txt.text = JSUtil.FormatUIString(50008, ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.star);
        view.num_txt.text = IsLineProcess ? string.Empty : JSUtil.FormatUIString(50528, ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.sweepBuffTimes);
    }

    public void OnBtn_Item(GameObject buffGo)
    {
        // Cost is checked before repeats. With 5 stars, a buff that costs 3 brings the count to 2
        // and marks its row; clicking it again shows a different float text and takes no more
        // stars.
        if (buffIds[buffGo.name] <= ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.star)
        {
            uint buffId = uint.Parse(buffGo.name);
            if (!PlaybuffIds.Contains(buffId))
            {
                PlaybuffIds.Add(buffId);

                // Stars are taken from the shared data right away, before any request is sent, so
                // later clicks and the close check see the lower count.
                ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.star -= (uint)buffIds[buffGo.name];

                view.CurrentCountStar_txt.text = JSUtil.FormatUIString(50008, ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.star);
                view.num_txt.text = IsLineProcess ? string.Empty : JSUtil.FormatUIString(50528, ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.sweepBuffTimes);

                if (itemBuffDic.ContainsKey(buffId))
                {
                    buffGo.transform.Find("state1_sp").localScale = Vector3.one;
                    itemBuffDic.Remove(buffId);
                }
            }
            else
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DUIHUAN, 0, JSUtil.FormatUIString(50035));
            }
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DUIHUAN, 0, JSUtil.FormatUIString(50027));
        }
    }
}
