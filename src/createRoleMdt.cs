/*
 * Mediator for the role-creation panel. On init it splits the role-name config into surname words
 * (type 1) and given-name words (type 2). It then wires the OK button and the EV_CHANGE_ROLE_NAME
 * event and calls RandomName.
 */
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;

public class CreateRoleMdt : MediatorBase<CreateRolePanel>
{
    private List<string> surnameList;

    private List<string> nameList;

    public override PanelVO uiData => PanelData.GetPanelVO(PanelID.CreateRoleFace);

    public override void OnClose()
    {
    }

    public override void OnOpen()
    {
    }

    public override void OnInit()
    {
        Dictionary<int, JSCRoleNameCfg> dic = CfgMgr.Instance.GetRoleNameCfgDic();
        nameList = new List<string>();
        surnameList = new List<string>();
        foreach (KeyValuePair<int, JSCRoleNameCfg> item in dic)
        {
            // Entries with any other type value are skipped, so they land in neither list.
            if (item.Value.type == 1)
            {
                surnameList.Add(item.Value.word);
            }
            else if (item.Value.type == 2)
            {
                nameList.Add(item.Value.word);
            }
        }
        dic = null;
        UIEventListener.Get(view.ok_btn.gameObject).onClick = OnOKClick;
        // Registered in OnInit rather than OnOpen, so the listener is added once per mediator
        // instance instead of on every open.
        ZEventCenter.AddEventListener("EV_CHANGE_ROLE_NAME", OnChangeRoleName);
        RandomName();
    }

    private void RandomName()
    {
    }

    private void OnChangeRoleName(ZEvent ev)
    {
    }

    private void OnOKClick(GameObject go)
    {
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        nameList = null;
        surnameList = new List<string>();
    }
}
