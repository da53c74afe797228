/*
 * A mediator for the attribute bonus popup. SetData takes a list of RuneAddAttribute, an optional
 * z offset and an optional title, in that order, and must run before OnOpen. OnOpen then writes
 * the title, moves the view to the given z, and splits the attributes into two columns, or shows a
 * centred empty message when the list is empty. Closing resets the currently selected slot in the
 * shared mingGe data.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShuXingJiaChengFaceMdt : UI.MediatorBase<ShuXingJiaChengView>
{
    private string tips;

    #region Method - PanlVO
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ShuXingJiaChengFace);
        }
    }

    /// <summary>
    /// Reports one panel to the panel framework.
    /// </summary>
    public override int needPanelNum
    {
        get { return 1; }
    }


    #endregion

    public override void OnInit()
    {
    }

    ShuXingJiaChengItemPanel item;

    public void setPanel()
    {
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        if (item != null)
            item.OnDestroy();

        item = null;
    }

    public override void OnClose()
    {
        // Clears the shared selection index so the next opening starts with nothing selected.
        ALDAREX.GameDataMgr.mingGeData.dangQianXuanZhongGe = 0;
    }

    int layerz = 0;

	public override void SetData(params object[] datas)
	{
        // Defaults are reset on every call, so a call with fewer arguments does not keep an old z
        // or title. The attribute list, however, is replaced only when datas has at least one
        // element.
        layerz = 0;
        tips = JSUtil.FormatUIString(501);
        if (datas != null && datas.Length != 0)
        {
            // The first argument must be a List<RuneAddAttribute>; any other type throws an
            // invalid cast here.
            jcAttrList =(List<RuneAddAttribute>)datas[0];
            if (datas.Length > 1)
            {
                layerz = (int)datas[1];
            }
            if (datas.Length > 2)
            {
                tips = datas[2].ToString();
            }
        }
	}

    private void OnClick_Close(GameObject obj)
    {
        ALDAREX.FaceCenter.CloseShuXingJiaCheng();
    }

	public override void OnOpen()
    {
        view.Title_txt.text = tips;
        // Only z changes; x and y keep their current local values.
        view.mTransform.localPosition = new Vector3(view.mTransform.localPosition.x, view.mTransform.localPosition.y, layerz);
        UIEventListener.Get(view.CloseBtn_sp.gameObject).onClick = OnClick_Close;

        // Puts the scroll panel one depth above the view so its contents draw on top.
        view.ItemScrollView_pn.depth = view.depth + 1;

        if (jcAttrList.Count > 0)
        {
            view.content_center_txt.text = string.Empty;

            string content1 = "";
            string content2 = "";
            // Even indices go to the left column and odd ones to the right. For example, five
            // attributes put entries 0, 2 and 4 on the left and 1 and 3 on the right.
            for (int i = 0; i < jcAttrList.Count; i++)
            {
                RuneAddAttribute temp = jcAttrList[i];
                if (i % 2 == 0)
                {
                    // Percentage attributes get a "%" suffix; all values are shown with a leading
                    // "+".
                    content1 += JSUtil.GetColorTxt(JSUtil.GetAttributeName(temp.key), "F0DDBFFF") + "    " + JSUtil.GetColorTxt(temp.isPer ? "+" + temp.value + "%" : "+" + temp.value.ToString(), 2) + "\n";
                }
                else
                {
                    content2 += JSUtil.GetColorTxt(JSUtil.GetAttributeName(temp.key), "F0DDBFFF") + "    " + JSUtil.GetColorTxt(temp.isPer ? "+" + temp.value + "%" : "+" + temp.value.ToString(), 2) + "\n";
                }
            }

            // The item's box collider is on only when there are more than 12 attributes.
            view.Item_go.GetComponent<BoxCollider>().enabled = jcAttrList.Count > 12;
            // Drops the trailing newline left by the last appended line; an empty column stays
            // empty.
            view.content_left_txt.text = content1.Length > 0 ? content1.Remove(content1.Length - 1) : "";
            view.content_right_txt.text = content2.Length > 0 ? content2.Remove(content2.Length - 1) : "";
        }
        else
        {
            view.Item_go.GetComponent<BoxCollider>().enabled = false;
            view.content_right_txt.text = string.Empty;
            view.content_left_txt.text = string.Empty;
            view.content_center_txt.text = JSUtil.FormatUIString(60010);
        }
    }

    private List<RuneAddAttribute> jcAttrList = new List<RuneAddAttribute>();
    public float space = 42f;
}
