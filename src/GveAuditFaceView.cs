/*
 * Creates MaxItemNum GveAuditItem rows under Info_warp when the view wakes, keyed by their
 * GameObject, and passes the whole pool to UI.ItemBase.ClearItemBase on destroy.
 */
using System.Collections.Generic;
using UnityEngine;

public class GveAuditFaceView : GveAuditUIPanel
{
    /// <summary>
    /// Read only in OnAwake, so changing it afterwards does not resize the pool.
    /// </summary>
    public int MaxItemNum = 8;
    public Dictionary<GameObject, GveAuditItem> _auditDic = new Dictionary<GameObject, GveAuditItem>();

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        for (int i = 0; i < MaxItemNum; i++)
        {
            GameObject go = NGUITools.AddChild(Info_warp.gameObject, AuditItem_go);
            GveAuditItem item = new GveAuditItem();
            item.OnAwake(go);
            _auditDic.Add(go, item);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        UI.ItemBase.ClearItemBase(_auditDic);
    }
}
