/*
 * One selectable sprite in a picker. SetSprite shows a config entry's sprite and stores its
 * character text as the GameObject's name. A click sends that name as a chat message on the
 * channel currently selected in liaoTianData.uiTogType. Afterwards it dispatches
 * EV_LIAOTIAN_FASONGBIAOQING and closes the picker through FaceCenter.
 */
using System;
using UI;
using CEvent;
using UnityEngine;

public class BiaoQingItem : ItemBase
{
    [SerializeField]
    public UISprite sp;//按钮
    public const string NAME = "UI/LiaoTianUI/BiaoQingItem.prefab";

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        sp = mTransform.Find("New Sprite").GetComponent<UISprite>();
    }

    public override void OnDestroy()
    {
        // Destroys the item's whole GameObject before the base cleanup runs.
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        sp = null;
    }

    public void SetSprite(JSCBrowCfg brow)
    {
        sp.spriteName = brow.brow_name;
        // tuPianFaSong reads this name back as the message text, so renaming the object changes
        // what gets sent.
        sp.gameObject.name = brow.character;
        UIEventListener.Get(sp.gameObject).onClick = tuPianFaSong;
    }

    public void tuPianFaSong(GameObject go)
    {
        string chat = go.gameObject.name;
        // World, union, camp and cross chats also dispatch EV_LIAOTIAN_XIAOXITUISONG; private and
        // GveTeam chats do not. An unlisted type sends nothing but still dispatches the final
        // event and closes the picker.
        switch (ALDAREX.GameDataMgr.liaoTianData.uiTogType)
        {
            case ChatType.World: 
                //世界聊天
                MsgLiaoTian.Instance.ReqWorldChat(chat, 0, "", 0, "");
                ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_XIAOXITUISONG"));
                break;
            case ChatType.privateChat:
                //私聊
                MsgLiaoTian.Instance.ReqPrivateChat((uint)ALDAREX.GameDataMgr.liaoTianData.sendID, chat, 0, "", 0, "");
                break;
            case ChatType.Union: 
                //公会聊天
                MsgLiaoTian.Instance.ReqUnionChat(chat, 0, "", 0, "");
                ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_XIAOXITUISONG"));
                break;
            case ChatType.CampChat: 
                //阵营聊天
                MsgLiaoTian.Instance.ReqCampChat(chat, 0, "", 0, "");
                ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_XIAOXITUISONG"));
                break;
            case ChatType.CrossChat: 
                //跨服聊天
                MsgLiaoTian.Instance.ReqCrossChat(chat, 0, "", 0, "");
                ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_XIAOXITUISONG"));
                break;
            case ChatType.GveTeam: 
                //镇妖聊天
                MsgLiaoTian.Instance.ReqGveChat(chat, 0, "", 0, "");
                break;
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_LIAOTIAN_FASONGBIAOQING"));
        ALDAREX.FaceCenter.CloseLiaoTianBiaoQing();
    }

    public void iconClear()
    {
    }
}
