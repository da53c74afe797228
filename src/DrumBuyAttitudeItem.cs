/*
 * Finds one name label and one info label by child name under the item's transform and fills them
 * in. OnAwake must run before updateView so both labels are resolved.
 */
using UnityEngine;
using CEvent;
using UI;

public class DrumBuyAttitudeItem : ItemBase
{
    public UILabel attitudeName;
    public UILabel attitudeInfo;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        attitudeName = mTransform.Find("attitudeName").GetComponent<UILabel>();
        attitudeInfo = mTransform.Find("attitudeInfo").GetComponent<UILabel>();
    }

    /// <summary>
    /// Passing isActive false still writes both texts, so a hidden row keeps the latest values.
    /// </summary>
    public void updateView(string name, string info, bool isActive = true)
    {
        mTransform.gameObject.SetActive(isActive);
        attitudeName.text = name;
        attitudeInfo.text = info;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        attitudeName = null;
        attitudeInfo = null;
    }
}
