/*
 * Batches server error codes with their message ids and shows them as float text on the next
 * update. It registers for updates on each add and unregisters on the first update that finds the
 * queue empty.
 */
using UnityEngine;
using System.Collections.Generic;
using ZMG;

public class MsgCodeMgr : IZUpdate
{
    List<uint> codes = new List<uint>();
    List<string> msgids = new List<string>();

    public void AddCode(uint code, string msgID)
    {
        codes.Add(code);
        msgids.Add(msgID);
        AllUpdate.AddUpdate(this);
    }

    private void DoErrorCode(uint code,string msgID)
    {
        //由于错误码需要截取100或109和4%1放在一起，所以统一接口
        JSCFloatTextCfg cfg = CfgMgr.Instance.GetFloatTextCfg((int)code);
        if (cfg != null) {
            // A configured code is shown only when enabled and when its message id, wrapped as
            // |id|, is not in the exclusion list; an unknown code shows the raw number.
            if (cfg.msgErrorShow && !cfg.msgids.Contains(EString.EFormat("|{0}|",msgID))) {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFINE, 0, cfg.file);
            }
        } else {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFINE, 0, code);
        }
    }

    public void ZUpdate()
    {
        if (codes.Count > 0) {
            for (int i = 0; i < codes.Count; i++) {
                DoErrorCode(codes[i], msgids[i]);
            }
            codes.Clear();
            msgids.Clear();
        } else {
            AllUpdate.RemoveUpdate(this);
        }
    }
}
