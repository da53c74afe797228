/*
 * Fills one text row of the handbook for the tab held in curSeleteToggle. Init maps the row number
 * to a card-type config and writes the header and attribute lines from it. It then tints the
 * attribute line green when an enabled entry of that tab has reached the row's level.
 */
using UnityEngine;
using UI;
public class HandBookTextem : ItemBase
{
    public const string NAME = "UI/HandBookUI/HandBookTextem.prefab";

    [HideInInspector]
    public UILabel jiban_down_txt;
    [HideInInspector]
    public UILabel jiban_up_txt;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        jiban_down_txt = mTransform.Find("jiban_down_txt").GetComponent<UILabel>();
        jiban_up_txt = mTransform.Find("jiban_up_txt").GetComponent<UILabel>();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        jiban_down_txt = null;
        jiban_up_txt = null;
    }
    public void Init(int id)
    {
        // Rows arrive zero-based; from here on id is one-based, so the first row is id 1.
        id += 1;
        HandBookData data = ALDAREX.GameDataMgr.handBookData;
        int index = GetID(id, (int)(data.curSeleteToggle));
        JSCCardTypeCfg cfg = CfgMgr.Instance.GetCardTypeCfg(index);
        if (id == 1)
        {
            string name = "";
            // Row 1 instead lists the name of every card in curSeleteList, each followed by a
            // full-width comma, including the last.
            for (int i = 0; i < data.curSeleteList.Count; i++)
            {
                name = name + data.curSeleteList[i].namenot + "，";
            }
            jiban_up_txt.text = JSUtil.FormatUIString(600055) + name;

        }
        else
        {
            jiban_up_txt.text = JSUtil.FormatUIString(600062, cfg.all_card_lv);
        }
        jiban_down_txt.text = JSUtil.FormatUIString(600056, JSUtil.GetAttributeName(cfg.att_key_1), cfg.att_value_1, JSUtil.GetAttributeName(cfg.att_key_2), cfg.att_value_2, JSUtil.GetAttributeName(cfg.att_key_3), cfg.att_value_3, JSUtil.GetAttributeName(cfg.att_key_4), cfg.att_value_4);
        if (ALDAREX.GameDataMgr.handBookData.AllHBList==null) return;
        for (int i = 0; i < ALDAREX.GameDataMgr.handBookData.AllHBList.Length; i++)
        {
            // Only entries of the current tab with a nonzero enadbled count. The first such entry
            // whose handBookIDListLevel is at least the row id turns the text green and stops the
            // loop; otherwise the text ends white.
            if (ALDAREX.GameDataMgr.handBookData.AllHBList[i].handBookType == (int)(data.curSeleteToggle)&&ALDAREX.GameDataMgr.handBookData.AllHBList[i].enadbled!=0)
            {
                if (ALDAREX.GameDataMgr.handBookData.AllHBList[i].handBookIDListLevel >= id )
                {
                    jiban_down_txt.color = Color.green;
                    return;
                }
                else
                {
                    jiban_down_txt.color = Color.white;
                }
            }
            else
            {
                jiban_down_txt.color = Color.white;
            }

        }
    }
    private int GetID(int id, int toggle)
    {
        int index = 0;
        int rowsPerTab = ALDAREX.GameDataMgr.handBookData.GetTextMaxNum(1);
        // Tabs are laid out back to back with rowsPerTab rows each: with 5 rows per tab, tab 2 row
        // 3 gives 2*5-5+3 = 8.
        index =toggle*rowsPerTab-rowsPerTab+id ;
        return index;
    }


}
