/*
 * A mediator for a panel that lists a pet's awaken-training talents, one row per training config,
 * and highlights the row that matches the pet's current domesticate level. SetDate must be called
 * before OnOpen, because OnOpen reads the stored pet's ItemId to fetch the config list. Rows are
 * cached in talentList and reused across openings. New rows are cloned from the template only when
 * the list outgrows the cache, and surplus rows are hidden. The close button hands off to
 * FaceCenter.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;

public class Pet_TalentLookFaceMdt : MediatorBase<Pet_TalentPreview_UIPanel>
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.OpenPetTalentLookFace);
        }
    }
    PetUnit pet;

    public void SetDate(PetUnit pet)
    {
        this.pet = pet;
    }

    public override int needPanelNum
    {
        get { return 2; }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go.gameObject).onClick = OnClickClose;
    }

    public override void OnOpen()
    {
        // Sets the list panel one depth above the view so the talent list draws on top of the
        // window.
        view.Panel_TalentLook_pn.depth = view.depth + 1;

        PetAwakeTrainCfgList = ALDAREX.GameDataMgr.petsData.GetJSCPetAwakeTrainCfgList(pet.ItemId);

        for (int i = 0; i < PetAwakeTrainCfgList.Count; i++)
        {
            // A row is cloned only when the cache is shorter than the config list. For example, 3
            // configs with 2 cached rows clones exactly one new row.
            if (i >= talentList.Count)
            {
                GameObject go = NGUITools.AddChild(view.Table_Talent_go.gameObject, view.TalentItem_go);
                go.transform.localScale = view.TalentItem_go.transform.localScale;
                TalentItem talentItem = new TalentItem();
                talentItem.OnAwake(go);
                go.SetActive(true);
                talentList.Add(talentItem);
            }
            talentList[i].mTransform.gameObject.SetActive(true);
            talentList[i].UpdataTalent(PetAwakeTrainCfgList[i].level, PetAwakeTrainCfgList[i].skillID, pet);
        }
        // Rows left over from a longer list are hidden rather than destroyed. For example, 5
        // cached rows with 3 configs hides indices 3 and 4.
        for (int i = PetAwakeTrainCfgList.Count; i < talentList.Count; i++)
        {
            talentList[i].mTransform.gameObject.SetActive(false);
        }

        // This runs after every row has been shown or hidden, so the table lays out the final set
        // and the scroll view resets to its start.
        view.Table_Talent_go.GetComponent<UITable>().repositionNow = true;
        view.Panel_TalentLook_pn.GetComponent<UIScrollView>().ResetPosition();
    }
    void OnClickClose(GameObject go)
    {
        ALDAREX.FaceCenter.ClosePetTalentLookFace();
    }
    public override void OnClose()
    {
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        // Drops the references to the cached rows.
        talentList.Clear();
    }

    private List<JSCPetAwakeTrainCfg> PetAwakeTrainCfgList = new List<JSCPetAwakeTrainCfg>();
    List<TalentItem> talentList = new List<TalentItem>();
    public class TalentItem : ItemBase
    {
        UILabel Label_Talent_txt;
        JSCSkillCfg skillCfg;
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            Label_Talent_txt = mTransform.Find("Label_Talent_txt").GetComponent<UILabel>();
        }

        public void UpdataTalent(int trainingLV, int skillID, PetUnit pet)
        {
            skillCfg = CfgMgr.Instance.GetSkillCfg(skillID);
            Label_Talent_txt.text = JSUtil.FormatUIString(500098, skillCfg.name, skillCfg.SkillDes, trainingLV);
            // The row whose training level equals the pet's domesticateLv is green. Every other
            // row is white.
            Label_Talent_txt.color = pet.domesticateLv == trainingLV ? Color.green : Color.white;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            Label_Talent_txt = null;
        }
    }
}
