/*
 * Mediator for a panel that shows summed gem attribute bonuses in two columns and, optionally, one
 * special gem's own attributes read from config. SetData must run before OnOpen, because OnOpen
 * builds every label from the list, prop id and title that SetData stored. OnClose clears a
 * selection field on the shared mingGeData.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;

public class GodGemTotalMdt : MediatorBase<GodGemTotalView>
{
    //滚动条问题
    public float space = 42;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.OpenGodGemTotalFace);
        }
    }

    private List<RuneAddAttribute> jcAttrList = new List<RuneAddAttribute>();
    private string tips;

    private int propId;
    /// <summary>
    /// datas[0] must be a List&lt;RuneAddAttribute&gt;, datas[1] an int config id and datas[2] any
    /// object whose ToString becomes the title. With null or empty datas, propId is 0 and the title
    /// is the default string, but jcAttrList keeps the list it held before.
    /// </summary>
    public override void SetData(params object[] datas)
    {
        // Resetting here keeps an earlier open's special gem from reappearing when the next call
        // passes only one item.
        propId = 0;
        tips = JSUtil.FormatUIString(501);
        if ((datas == null) || (datas.Length == 0))
            return;
        //////添加自定义属性///
        jcAttrList = (List<RuneAddAttribute>)datas[0];
        if (datas.Length > 1)
        {
            propId = (int)datas[1];
        }

        if (datas.Length > 2)
        {
            tips = datas[2].ToString();
        }
    }
    public override int needPanelNum
    {
        get { return 1; }
    }

    public override void OnInit()
    {

    }

    public override void OnOpen()
    {
        view.Title_txt.text = tips;
        UIEventListener.Get(view.CloseBtn_sp.gameObject).onClick = OnClick_Close;
        //////添加自定义属性///
        view.ItemScrollView_pn.depth = view.depth + 1;   //需要添加滚动条的设置
        string attStr = string.Empty;
        if (jcAttrList.Count > 0)
        {
            view.Label_CommonGem_txt.gameObject.SetActive(true);
            view.content_center_txt.text = string.Empty;
            string leftNameStr = "";
            string rightNameStr = "";
            for(int i = 0;i<jcAttrList.Count;i++)
            {
                RuneAddAttribute att = jcAttrList[i];
                // Entries alternate between columns: with five entries, items 0, 2 and 4 go left
                // and items 1 and 3 go right.
                if (i % 2 == 0)
                {
                    // Each row is the attribute name in a fixed colour, four spaces, then
                    // "+value", or "+value%" when isPer, followed by a newline.
                    leftNameStr += JSUtil.GetColorTxt(JSUtil.GetAttributeName(att.key), "F0DDBFFF") + "    " + JSUtil.GetColorTxt(att.isPer ? ("+" + att.value + "%") : "+" + att.value, 2) + "\n";
                }
                else
                {
                    rightNameStr += JSUtil.GetColorTxt(JSUtil.GetAttributeName(att.key), "F0DDBFFF")+ "    " + JSUtil.GetColorTxt(att.isPer ? ("+" + att.value + "%") : "+" + att.value, 2) + "\n";
                }
            }
            // Entries are split across two columns, so the count is compared rather than the rows:
            // 13 entries fill only 7 rows but still turn dragging on.
            view.Item_go.GetComponent<BoxCollider>().enabled = jcAttrList.Count >12;  //12行之后有滑动的
            // Drops the trailing newline of the last row; the length check covers an empty column,
            // such as the right column when there is a single entry.
            view.Common_left_txt.text = leftNameStr.Length > 0 ? leftNameStr.Remove(leftNameStr.Length - 1) : "";
            view.Common_right_txt.text = rightNameStr.Length > 0 ? rightNameStr.Remove(rightNameStr.Length - 1) : "";

        }
        else
        {
            view.Label_CommonGem_txt.gameObject.SetActive(false);
            view.Item_go.GetComponent<BoxCollider>().enabled = false;
            view.Common_right_txt.text = string.Empty;
            view.Common_left_txt.text = string.Empty;
        }

        if (propId>0)
        {
            string leftSpNameStr = "";
            string leftSpValueStr = "";
            view.content_center_txt.text = string.Empty;
            view.Label_SpecialGem_txt.gameObject.SetActive(true);

            // The header shows the special gem's configured level through format string 500152.
            view.Label_SpecialGem_txt.text = JSUtil.FormatUIString(500152,CfgMgr.Instance.GetEquipGemCfg(propId).level);

            // Only non-empty attribute slots add a name and a value line.
            if (CfgMgr.Instance.GetEquipGemCfg(propId).attribute_1 != "")
            {
                leftSpNameStr += "" + JSUtil.GetAttributeName(CfgMgr.Instance.GetEquipGemCfg(propId).attribute_1);
                leftSpValueStr += CfgMgr.Instance.GetEquipGemCfg(propId).value_up_1 + "\n";
            }

            if (CfgMgr.Instance.GetEquipGemCfg(propId).attribute_2 != "")
            {
                leftSpNameStr += "" + JSUtil.GetAttributeName(CfgMgr.Instance.GetEquipGemCfg(propId).attribute_2);
                leftSpValueStr += CfgMgr.Instance.GetEquipGemCfg(propId).value_up_2 + "\n";
            }
            view.Special_left_txt.text = JSUtil.GetColorTxt(leftSpNameStr, "F0DDBFFF")+ "    " + JSUtil.GetColorTxt(leftSpValueStr, 2);


            // The configured value is divided by 100 before it is shown as a percent, so a stored
            // 1500 appears as +15%.
            if (CfgMgr.Instance.GetEquipGemCfg(propId).base_gem_percent !=0)
            {
                view.Special_right_txt.text = JSUtil.GetColorTxt(JSUtil.GetAttributeName("allGem_addition"), "F0DDBFFF")+ "    " + JSUtil.GetColorTxt("+" + (CfgMgr.Instance.GetEquipGemCfg(propId).base_gem_percent) / 100 + "%", 2);
            }
        }
        else
        {
            view.Label_SpecialGem_txt.gameObject.SetActive(false);
            // Applies the same more-than-12 drag rule as the attribute branch.
            view.Item_go.GetComponent<BoxCollider>().enabled = jcAttrList.Count > 12;
            view.Special_right_txt.text = string.Empty;
            view.Special_left_txt.text = string.Empty;
        }

        // The placeholder text 60010 shows only when there are no summed attributes; this
        // overrides the earlier clears of the centre label.
        view.content_center_txt.text = jcAttrList.Count>0 ? string.Empty : JSUtil.FormatUIString(60010);
    }

    void OnClick_Close(GameObject obj)
    {
        ALDAREX.FaceCenter.CloseGodGemTotalFace();
    }



    public override void OnClose()
    {
        ALDAREX.GameDataMgr.mingGeData.dangQianXuanZhongGe = 0;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
