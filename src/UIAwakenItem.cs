/*
 * A row that shows one special attribute unlocked by awakening: its name, up to two attribute
 * bonuses, and the awakening level it requires. OnAwake must run first, because it caches the
 * three labels and the tip label's starting position. The PetUnit overload colours the row green
 * once the pet's awakeLv reaches the required level and muted brown below it. The config-only
 * overload always uses the muted colour. OnDestroy destroys the row's own GameObject.
 */
using UnityEngine;
using UI;

public class UIAwakenItem:ItemBase
{
    UILabel labelName;
    UILabel labelAtt;
    UILabel labelTermTip1;
    Vector3 tipInitPos;

    /// <summary>
    /// Pure green marks an attribute the pet has reached. The second colour is built from 0–255
    /// channel values scaled into Unity's 0–1 range.
    /// </summary>
    Color activeCor = new Color(0, 1, 0);
    Color unActiveCor = new Color(133 / 255f, 115 / 255f, 107 / 255f);

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        labelName = mTransform.Find("Label_Awakename").GetComponent<UILabel>();
        labelAtt = mTransform.Find("Label_Awakeatt").GetComponent<UILabel>();
        labelTermTip1 = mTransform.Find("Label_Awaketerm_tip1").GetComponent<UILabel>();
        // Stored so that each update can put the tip back at its original x and y, with z forced
        // to 0.
        tipInitPos = labelTermTip1.transform.localPosition;
    }

    public void UpdateAwakenItem(PetUnit pet, JSCPetSpecailAttCfg cfg)
    {
        mTransform.gameObject.SetActive(true);
        labelName.text = EString.EFormat("【{0}】", cfg.name);
        // The first bonus ends with two spaces, so a second bonus follows it on the same line.
        string att = "";
        if (!string.IsNullOrEmpty(cfg.att_key1))
        {
            att += EString.EFormat("{0}: +{1}  ", JSUtil.GetAttributeName(cfg.att_key1), cfg.att_value1);
        }
        if (!string.IsNullOrEmpty(cfg.att_key2))
        {
            if(cfg.att_key2 == "damage_reduce" || cfg.att_key2 == "damage_bonus")   //显示中的特殊属性
            {
                // These two keys are shown as percentages, with the stored value divided by 100.
                // For example, a value of 1500 shows as "+15%".
                att += EString.EFormat("{0}: +{1}%", JSUtil.GetAttributeName(cfg.att_key2), cfg.att_value2/100f);
            }
            else
            {
                att += EString.EFormat("{0}: +{1}", JSUtil.GetAttributeName(cfg.att_key2), cfg.att_value2);
            }
        }
        labelAtt.text = att;

        // The required awakening level is derived from the attribute id and the pet config's
        // intel.
        int levelCount = ALDAREX.GameDataMgr.petsData.AwakeningSpecailAtt(cfg.id,pet.cfg.intel);
        labelTermTip1.text = JSUtil.FormatUIString(500062, levelCount); ;       //觉醒等级
        labelTermTip1.transform.localPosition = new Vector3(tipInitPos.x , tipInitPos.y, 0);
        // Only a level strictly below the requirement is inactive. For example, awakeLv 3 against
        // levelCount 3 is green.
        if (pet.awakeLv < levelCount)
        {
            labelName.color = unActiveCor;
            labelAtt.color = unActiveCor;
            labelTermTip1.color = unActiveCor;
        }
        else
        {
            labelName.color = activeCor;
            labelAtt.color = activeCor;
            labelTermTip1.color = activeCor;
        }
    }
    public void UpdateAwakenItem(JSCPetsCfg pet, JSCPetSpecailAttCfg cfg)
    {
        mTransform.gameObject.SetActive(true);
        labelName.text = EString.EFormat("【{0}】", cfg.name);
        string att = "";
        if (!string.IsNullOrEmpty(cfg.att_key1))
        {
            att += EString.EFormat("{0}: +{1}  ", JSUtil.GetAttributeName(cfg.att_key1), cfg.att_value1);
        }
        if (!string.IsNullOrEmpty(cfg.att_key2))
        {
            if (cfg.att_key2 == "damage_reduce" || cfg.att_key2 == "damage_bonus")   //显示中的特殊属性
            {
                att += EString.EFormat("{0}: +{1}%", JSUtil.GetAttributeName(cfg.att_key2), cfg.att_value2 / 100f);
            }
            else
            {
                att += EString.EFormat("{0}: +{1}", JSUtil.GetAttributeName(cfg.att_key2), cfg.att_value2);
            }
        }
        labelAtt.text = att;

        int levelCount = ALDAREX.GameDataMgr.petsData.AwakeningSpecailAtt(cfg.id, pet.intel);
        labelTermTip1.text = JSUtil.FormatUIString(500062, levelCount); ;       //觉醒等级
        labelTermTip1.transform.localPosition = new Vector3(tipInitPos.x, tipInitPos.y, 0);

        // With no owned pet to compare against, this overload always shows the attribute as not
        // reached.
        labelName.color = unActiveCor;
        labelAtt.color = unActiveCor;
        labelTermTip1.color = unActiveCor;
    }

    public override void OnDestroy()
    {
        // Destroys the row's GameObject before the base cleanup and before the label references
        // are cleared.
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
        labelName = null;
        labelAtt = null;
        labelTermTip1 = null;
    }
}
