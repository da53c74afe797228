/*
 * Shows one saved login account in a history list. OnAwake finds the background and label children
 * and hooks the background click. SetView stores the account and shows its username, and a click
 * broadcasts EV_SELECTHISTORYACC with that account.
 */
using UI;
using UnityEngine;

public class LoginHistoryItem : ItemBase
{
    [HideInInspector]
    public GameObject itembg_go;

    [HideInInspector]
    public UILabel historyAcc_txt;

    public LoginAccountData info;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        itembg_go = mTransform.Find("itembg_go").gameObject;
        historyAcc_txt = mTransform.Find("historyAcc_txt").GetComponent<UILabel>();
        UIEventListener.Get(itembg_go.gameObject).onClick = ClickEvent;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public void SetView(LoginAccountData info)
    {
        // A null account leaves the previous data and label unchanged, and an item that was never
        // given one ignores clicks.
        if (info != null)
        {
            this.info = info;
            historyAcc_txt.text = info.username;
        }
    }

    private void ClickEvent(GameObject go)
    {
        if (info != null)
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_SELECTHISTORYACC", info));
        }
    }
}
