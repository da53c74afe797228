/*
 * Shows a confirmation panel for the recovery action picked in ALDAREX.GameDataMgr.recoveryData,
 * and sends the matching request when the player confirms. OnInit must run before OnOpen, because
 * it creates PropList and wires the three buttons. OnOpen reads recoveryType to set the title, the
 * info labels and the gold row. It then calls RefreshProp, which loads a prefab asynchronously and
 * fills the grid from GetPreviewList. PropList is shared by RefreshProp, OnClose and OnDestroy,
 * each of which passes it to ItemBase.ClearItemBase. OnSureClick branches on the same
 * recoveryType, sends one request per type and then closes the panel.
 */
using CEvent;
using Ixlarel.Asset;
using System;
using System.Collections.Generic;
using UI;
using UnityEngine;
using ZMG;

public class PreviewFaceMdt : MediatorBase<PreviewFaceView>
{
    /// <summary>
    /// Holds the preview item widgets built in RefreshProp's load callback. Entries still present
    /// when the callback runs are reused by index instead of being instantiated again.
    /// </summary>
    public List<ItemBase> PropList;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.PreviewFace);
        }
    }

    /// <summary>
    /// Uses the same cleanup call that OnDestroy and RefreshProp make on PropList.
    /// </summary>
    public override void OnClose()
    {
        ItemBase.ClearItemBase(this.PropList);
    }

    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }

    public override void OnOpen()
    {
        // Places the preview panel one depth above the panel on the view's root transform.
        // RefreshProp later sets the depth again from view.depth through ResetPreviewItemPanle.
        UIPanel screenPanel = this.view.mTransform.GetComponent<UIPanel>();
        this.view.Panel_PreviewItem_pn.depth = screenPanel.depth + 1;
        // Hides the down-info label and the gold row first, because the switch only turns them on
        // for some types. A type with no case here leaves both hidden and the title and info text
        // unchanged.
        this.view.Label_downInfo_txt.gameObject.SetActive(false);
        this.view.Obj_Gold_go.SetActive(false);
        // Defaults the ingot label to 50, the same amount that OnSureClick checks with
        // IsGoldFulfil. Only the LoyaltyRebron case replaces it, using LoyaltyIngots.
        this.view.Label_Ingots_txt.text = EString.EFormat("{0}", new object[]
        {
            50
        });
        // The cases fall into two shapes. Equip, GodEquip, Hallows, LoyaltyProps and ArmsBookDe
        // use strings 40112/2220 and show the down-info label only when their high-quality check
        // returns true. Treasure, Hero, EquipReborn, Beauty, LoyaltyRebron and ArmsBooksRe use
        // 40113/2224 and show the gold row. The two pet cases have titles of their own.
        switch (ALDAREX.GameDataMgr.recoveryData.recoveryType)
        {
            case RecoveryData.RecoveryType.Equip:
                this.view.title_txt.text = JSUtil.FormatUIString(40112, new object[0]);
                this.view.Label_upInfo_txt.text = JSUtil.FormatUIString(2220, new object[0]);
                this.view.Label_downInfo_txt.gameObject.SetActive(ALDAREX.GameDataMgr.recoveryData.isHaveHighEquip());
                break;
            case RecoveryData.RecoveryType.Treasure:
                this.view.title_txt.text = JSUtil.FormatUIString(40113, new object[0]);
                this.view.Label_upInfo_txt.text = JSUtil.FormatUIString(2224, new object[0]);
                this.view.Obj_Gold_go.SetActive(true);
                break;
            case RecoveryData.RecoveryType.Hero:
                this.view.title_txt.text = JSUtil.FormatUIString(40113, new object[0]);
                this.view.Label_upInfo_txt.text = JSUtil.FormatUIString(2224, new object[0]);
                this.view.Obj_Gold_go.SetActive(true);
                break;
            case RecoveryData.RecoveryType.Pet_resolve:
                this.view.title_txt.text = JSUtil.FormatUIString(5323, new object[0]);
                this.view.Label_upInfo_txt.text = JSUtil.FormatUIString(2220, new object[0]);
                this.view.Obj_Gold_go.SetActive(false);
                break;
            case RecoveryData.RecoveryType.Pet_beReborn:
                this.view.title_txt.text = JSUtil.FormatUIString(5341, new object[0]);
                this.view.Label_upInfo_txt.text = JSUtil.FormatUIString(2224, new object[0]);
                this.view.Obj_Gold_go.SetActive(true);
                break;
            case RecoveryData.RecoveryType.GodEquip:
                this.view.title_txt.text = JSUtil.FormatUIString(40112, new object[0]);
                this.view.Label_upInfo_txt.text = JSUtil.FormatUIString(2220, new object[0]);
                this.view.Label_downInfo_txt.gameObject.SetActive(ALDAREX.GameDataMgr.recoveryData.isHaveHighGodEquip());
                break;
            case RecoveryData.RecoveryType.EquipReborn:
                this.view.title_txt.text = JSUtil.FormatUIString(40113, new object[0]);
                this.view.Label_upInfo_txt.text = JSUtil.FormatUIString(2224, new object[0]);
                this.view.Obj_Gold_go.SetActive(true);
                break;
            case RecoveryData.RecoveryType.Hallows:
                this.view.title_txt.text = JSUtil.FormatUIString(40112, new object[0]);
                this.view.Label_upInfo_txt.text = JSUtil.FormatUIString(2220, new object[0]);
                this.view.Label_downInfo_txt.gameObject.SetActive(ALDAREX.GameDataMgr.hallowsData.IsHaveHighQualityHallows());
                break;
            case RecoveryData.RecoveryType.Beauty:
                this.view.title_txt.text = JSUtil.FormatUIString(40113, new object[0]);
                this.view.Label_upInfo_txt.text = JSUtil.FormatUIString(2224, new object[0]);
                this.view.Obj_Gold_go.SetActive(true);
                break;
            case RecoveryData.RecoveryType.LoyaltyProps:
                this.view.title_txt.text = JSUtil.FormatUIString(40112, new object[0]);
                this.view.Label_upInfo_txt.text = JSUtil.FormatUIString(2220, new object[0]);
                this.view.Label_downInfo_txt.gameObject.SetActive(ALDAREX.GameDataMgr.loyaltySoulData.IsHaveHighQualityLoyaltySoul());
                break;
            case RecoveryData.RecoveryType.LoyaltyRebron:
                this.view.title_txt.text = JSUtil.FormatUIString(40113, new object[0]);
                this.view.Label_upInfo_txt.text = JSUtil.FormatUIString(2224, new object[0]);
                this.view.Obj_Gold_go.SetActive(true);
                this.view.Label_Ingots_txt.text = ALDAREX.GameDataMgr.recoveryData.LoyaltyIngots.ToString();
                break;
            case RecoveryData.RecoveryType.ArmsBookDe:
                this.view.title_txt.text = JSUtil.FormatUIString(40112, new object[0]);
                this.view.Label_upInfo_txt.text = JSUtil.FormatUIString(2220, new object[0]);
                this.view.Label_downInfo_txt.gameObject.SetActive(ALDAREX.GameDataMgr.armsCourtData.IsHaveHighQualityArmsBook());
                break;
            case RecoveryData.RecoveryType.ArmsBooksRe:
                this.view.title_txt.text = JSUtil.FormatUIString(40113, new object[0]);
                this.view.Label_upInfo_txt.text = JSUtil.FormatUIString(2224, new object[0]);
                this.view.Obj_Gold_go.SetActive(true);
                break;
        }
        // Runs after the labels are set, so the grid is built for the same recoveryType the labels
        // describe.
        this.RefreshProp();
    }

    public override void OnInit()
    {
        // Must exist before RefreshProp, OnClose or OnDestroy use it, since all three dereference
        // it.
        this.PropList = new List<ItemBase>();
        UIEventListener.Get(this.view.Button_Close_btn.gameObject).onClick += new Action<GameObject>(this.OnCloseClick);
        UIEventListener.Get(this.view.Button_Sure_btn.gameObject).onClick += new Action<GameObject>(this.OnSureClick);
        UIEventListener.Get(this.view.Button_Cancel_btn.gameObject).onClick += new Action<GameObject>(this.OnCancelClick);
    }

    public override void OnDestroy()
    {
        ItemBase.ClearItemBase(this.PropList);
    }

    /// <summary>
    /// Cancel does the same thing as the close button: it closes the panel and sends nothing.
    /// </summary>
    private void OnCancelClick(GameObject go)
    {
        ALDAREX.FaceCenter.ClosePreviewFace();
    }

    private void OnSureClick(GameObject go)
    {
        // Every branch that sends a request also dispatches RECOVERY_WAIT right after it. Types
        // that show the gold row send only when IsGoldFulfil(50u) passes; the other types send
        // with no gold check.
        switch (ALDAREX.GameDataMgr.recoveryData.recoveryType)
        {
            case RecoveryData.RecoveryType.Equip:
                {
                    // Types with no gold check play sound 255 before sending. The gold-checked
                    // types and the pet resolve path play 254, and only once a request is actually
                    // sent.
                    SoundMgr.PlaySound(255);
                    MsgRecovery.Instance.ReqEquipRecovery(ALDAREX.GameDataMgr.recoveryData.GetCurSeleteEquipList());
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("RECOVERY_WAIT", false));
                    break;
                }
            case RecoveryData.RecoveryType.Treasure:
                // When IsGoldFulfil returns false, nothing is sent and no event fires, but the
                // panel still closes at the end of this method.
                if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil(50u))
                {
                    SoundMgr.PlaySound(254);
                    MsgRecovery.Instance.ReqTreasureRecovery(ALDAREX.GameDataMgr.recoveryData.CurSeleteTreasureID);
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("RECOVERY_WAIT", false));
                }
                break;
            case RecoveryData.RecoveryType.Hero:
                if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil(50u))
                {
                    SoundMgr.PlaySound(254);
                    MsgRecovery.Instance.ReqHeroRecovery(ALDAREX.GameDataMgr.recoveryData.CurSeleteHeroID);
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("RECOVERY_WAIT", false));
                }
                break;
            case RecoveryData.RecoveryType.Pet_resolve:
                {
                    // Scans the selected pets and stops at the first one whose cfg.intel is 3 or
                    // more. For example, pets with intel 1, 4, 2 set the flag at the second pet.
                    // An empty list leaves the flag false, so the request is sent at once.
                    List<string> curSeleteResolvePetList = ALDAREX.GameDataMgr.recoveryData.GetCurSeleteResolvePetList();
                    bool hasHighIntelPet = false;
                    for (int i = 0; i < curSeleteResolvePetList.Count; i++)
                    {
                        if (ALDAREX.GameDataMgr.petsData.GetPetUnit(curSeleteResolvePetList[i]).cfg.intel >= 3)
                        {
                            hasHighIntelPet = true;
                            break;
                        }
                    }
                    if (hasHighIntelPet)
                    {
                        ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(5330, new object[0]), DialogType.None, new Action[]
                        {
                            new Action(this.OnSureResolvePet)
                        }, new string[]
                        {
                            JSUtil.FormatUIString(24, new object[0]),
                            JSUtil.FormatUIString(23, new object[0])
                        }, false, false, 0, 0, false);
                    }
                    else
                    {
                        this.OnSureResolvePet();
                    }
                    break;
                }
            case RecoveryData.RecoveryType.Pet_beReborn:
                if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil(50u))
                {
                    SoundMgr.PlaySound(254);
                    MsgPet.Instance.ReqPetBeReborn(ALDAREX.GameDataMgr.recoveryData.CurSeleteBeRebornPetId);
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("RECOVERY_WAIT", false));
                }
                break;
            case RecoveryData.RecoveryType.GodEquip:
                {
                    SoundMgr.PlaySound(255);
                    // Sound 255 plays before the selection is read, so it plays even when the list
                    // is empty.
                    List<GodEquipReUnit> curSeleteGodEquipList = ALDAREX.GameDataMgr.recoveryData.GetCurSeleteGodEquipList();
                    // Copies each selected unit's id into an object array, because
                    // ReqGodEquipRecovery takes ids, not units. Two selected units give a
                    // two-element array in list order.
                    object[] godEquipIds = new object[curSeleteGodEquipList.Count];
                    for (int j = 0; j < godEquipIds.Length; j++)
                    {
                        godEquipIds[j] = curSeleteGodEquipList[j].id;
                    }
                    MsgRecovery.Instance.ReqGodEquipRecovery(godEquipIds);
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("RECOVERY_WAIT", false));
                    break;
                }
            case RecoveryData.RecoveryType.EquipReborn:
                if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil(50u))
                {
                    SoundMgr.PlaySound(254);
                    MsgRecovery.Instance.ReqEquipRebornRecovery(ALDAREX.GameDataMgr.recoveryData.CurSeleteEquipRebornID);
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("RECOVERY_WAIT", false));
                }
                break;
            case RecoveryData.RecoveryType.Hallows:
                {
                    SoundMgr.PlaySound(255);
                    List<string> curSelectResolveHallowsList = ALDAREX.GameDataMgr.recoveryData.GetCurSelectResolveHallowsList();
                    // Copies the selected hallow ids into a fresh string array of the same length
                    // and order for ResRecoveryHallows.
                    string[] hallowIds = new string[curSelectResolveHallowsList.Count];
                    for (int k = 0; k < hallowIds.Length; k++)
                    {
                        hallowIds[k] = curSelectResolveHallowsList[k];
                    }
                    MsgRecovery.Instance.ResRecoveryHallows(hallowIds);
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("RECOVERY_WAIT", false));
                    break;
                }
            case RecoveryData.RecoveryType.Beauty:
                if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil(50u))
                {
                    SoundMgr.PlaySound(254);
                    MsgHarem.Instance.ReqBeautyRebirth(ALDAREX.GameDataMgr.recoveryData.CurSelectBeautyId);
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("RECOVERY_WAIT", false));
                }
                break;
            case RecoveryData.RecoveryType.LoyaltyProps:
                {
                    SoundMgr.PlaySound(255);
                    List<string> curSelectResolveLoyaltyPropsList = ALDAREX.GameDataMgr.recoveryData.GetCurSelectResolveLoyaltyPropsList();
                    // Same copy as the hallows branch, here for the loyalty prop ids sent to
                    // ReqRecoveryLoyaltySoul.
                    string[] loyaltyPropIds = new string[curSelectResolveLoyaltyPropsList.Count];
                    for (int l = 0; l < loyaltyPropIds.Length; l++)
                    {
                        loyaltyPropIds[l] = curSelectResolveLoyaltyPropsList[l];
                    }
                    MsgRecovery.Instance.ReqRecoveryLoyaltySoul(loyaltyPropIds);
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("RECOVERY_WAIT", false));
                    break;
                }
            case RecoveryData.RecoveryType.LoyaltyRebron:
                if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil(50u))
                {
                    SoundMgr.PlaySound(254);
                    MsgRecovery.Instance.ReqReBornLoyaltySoul(ALDAREX.GameDataMgr.recoveryData.CurSelectLoyaltyReBornID);
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("RECOVERY_WAIT", false));
                }
                break;
            case RecoveryData.RecoveryType.ArmsBookDe:
                SoundMgr.PlaySound(255);
                // Passes the selection list straight through, with no copy into an array.
                MsgArmsCourt.Instance.ReqBreakDowmArmsBook(ALDAREX.GameDataMgr.recoveryData.GetCurSelectResolveArmsBookPropsList());
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("RECOVERY_WAIT", false));
                break;
            case RecoveryData.RecoveryType.ArmsBooksRe:
                if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil(50u))
                {
                    SoundMgr.PlaySound(254);
                    MsgArmsCourt.Instance.ReqRebirthArmsBook(ALDAREX.GameDataMgr.recoveryData.CurSelectArmsBookReID);
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("RECOVERY_WAIT", false));
                }
                break;
        }
        // Runs after every branch, including a failed gold check and the pet case that has only
        // opened a confirmation dialog.
        ALDAREX.FaceCenter.ClosePreviewFace();
    }

    private void OnCloseClick(GameObject go)
    {
        ALDAREX.FaceCenter.ClosePreviewFace();
    }

    /// <summary>
    /// Resets the scroll panel, takes the preview list, clears PropList, then fills the grid once
    /// the prefab has loaded.
    /// </summary>
    public void RefreshProp()
    {
        this.ResetPreviewItemPanle();
        // Read once, before the asynchronous load starts, so the callback uses this list even if
        // the preview data changes while the load is pending.
        List<PropUnit> previewList = ALDAREX.GameDataMgr.recoveryData.GetPreviewList();
        ItemBase.ClearItemBase(this.PropList);
        // The callback may run after this method returns, so the widgets appear only once the
        // prefab has loaded.
        AssetMgr.LoadAssetAsync("UI/RecoveryUI/PreviewPropItem.prefab", delegate(ABLoadOperation.AssetOperation ao)
        {
            GameObject asset = (GameObject)ao.GetAsset();
            for (int i = 0; i < previewList.Count; i++)
            {
                // Creates a widget only for indices past PropList's current count. With 3 entries
                // and 5 previews, indices 0 to 2 are re-initialised and 3 and 4 are instantiated.
                // With 5 entries and 3 previews, entries 3 and 4 are not touched here.
                if (i >= this.PropList.Count)
                {
                    GameObject gameObject = NGUITools.AddChild(this.view.Grid_propItem_grd.gameObject, asset);
                    PreviewPropItem previewPropItem = new PreviewPropItem();
                    previewPropItem.OnAwake(gameObject);
                    this.PropList.Add(previewPropItem);
                }
                (this.PropList[i] as PreviewPropItem).Init(previewList[i]);
            }
            // Makes the NGUI grid lay out its children again, since they were added or
            // reinitialised after the grid's last layout.
            this.view.Grid_propItem_grd.repositionNow = true;
        });
    }

    /// <summary>
    /// Puts the preview scroll view back at its start, so a new preview does not open at the
    /// previous scroll offset.
    /// </summary>
    private void ResetPreviewItemPanle()
    {
        // Depth is taken from view.depth here, overriding the value OnOpen derived from the root
        // UIPanel.
        this.view.Panel_PreviewItem_pn.depth = this.view.depth + 1;
        this.view.Panel_PreviewItem_pn.clipOffset = Vector2.zero;
        this.view.Panel_PreviewItem_pn.transform.localPosition = Vector3.zero;
        // Sets a SpringPanel's target to zero when one is attached, so that NGUI's spring motion
        // does not move the panel back to its earlier scroll position.
        SpringPanel springPanel = this.view.Panel_PreviewItem_pn.GetComponent<SpringPanel>();
        if (springPanel != null)
        {
            springPanel.target = Vector3.zero;
        }
    }

    /// <summary>
    /// Called directly when no selected pet reaches intel 3, or by the confirmation dialog
    /// otherwise. It reads the CurSeleteResolvePetList property at the moment it runs, not the list
    /// that was scanned earlier.
    /// </summary>
    private void OnSureResolvePet()
    {
        SoundMgr.PlaySound(254);
        MsgPet.Instance.ReqPetResolve(ALDAREX.GameDataMgr.recoveryData.CurSeleteResolvePetList);
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("RECOVERY_WAIT", false));
    }
}
