/*
 * Shows one system notice by copying its content into a single cached label.
 */
using UnityEngine;
using UI;

//系统内容Item类  
public class XiTongNeiRongItem : ItemBase
{
    //系统内容Item类	
    public const string NAME = "UI/LiaoTianUI/xiTongNeiRongItem.prefab";
    [SerializeField]
    public UILabel lb;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        lb = mTransform.Find("neiRong_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        // Destroys the item's own game object before the base cleanup, then clears the label
        // reference.
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
        lb = null;
    }

    public void SetLabel(SystemNoticeUnit st)
    {
        lb.text = st.content;
    }
}
