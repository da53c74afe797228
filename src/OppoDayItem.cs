/*
 * Drives one cell in a grid of daily sign-in rewards. OnAwake binds the child widgets and caches
 * the shared sign data. SetOppoDayItemView then compares this cell's day with the signed-day count
 * to decide whether the cell shows as signed, as clickable or as pending. A click sends a sign
 * request only if today's gift is untaken and the game-center entry check passes; otherwise it
 * opens a dialog that jumps to the game center, or shows a float message.
 */
using System;
using UnityEngine;
using ZMG;

public class OppoDayItem : UI.ItemBase
{
    //签到后设置为已领取状态
    public UISprite oppoliuguang_sp;
    public GameObject oppoBoxClick_go;
    public GameObject alreadyGet_go;
    public InstanceIconItem icon;

    public OppoEverydaySignData data;
    public int dayID;  //第几天
    public bool isCanClick;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        this.oppoliuguang_sp = this.mTransform.Find("oppoliuguang_sp").GetComponent<UISprite>();
        this.oppoBoxClick_go = this.mTransform.Find("oppoBoxClick_go").gameObject;
        this.alreadyGet_go = this.mTransform.Find("alreadyGet_go").gameObject;
        this.icon = new InstanceIconItem(this.mTransform.gameObject, IconType.Icon_goods);

        // This is the shared global instance, so each SetOppoDayItemView call reads the current
        // counts rather than a snapshot.
        this.data = ALDAREX.GameDataMgr.oppoEverydaySignData;

        UIEventListener.Get(this.oppoBoxClick_go).onClick = self => { OnClickSign(self); };
    }

    public override void OnDestroy()
    {
        this.oppoliuguang_sp = null;
        this.oppoBoxClick_go = null;
        this.alreadyGet_go = null;
        base.OnDestroy();
    }
    public void SetOppoDayItemView(int dayID)
    {
        isCanClick = false; 
        this.dayID = dayID;
        var sign_cfg = CfgMgr.Instance.GetOppoSignCfg(dayID);
        if (sign_cfg != null)
        {
            //oppo签到状态关联到了IsOppoGiftGet
            isCanClick = (dayID == this.data.alreadySignNum + 1) && (!this.data.isOppoCommonGiftGet);  //可以点击
            this.alreadyGet_go.SetActive(dayID <= this.data.alreadySignNum); //已经签到

            this.oppoBoxClick_go.SetActive(isCanClick);  // 可以点击
            this.oppoliuguang_sp.gameObject.SetActive(isCanClick);

            // The callback reads the isCanClick field when it runs, so it uses the value from the
            // latest SetOppoDayItemView call. Tips are enabled only on cells that are not
            // clickable.
            this.icon.SetIconType(() =>
            {
                this.icon.GoodsIcon.Initialize((uint)sign_cfg.ItemId);
                this.icon.GoodsIcon.SetGoodNum((uint)sign_cfg.ItemNum);
                this.icon.GoodsIcon.SetColor(dayID > this.data.alreadySignNum);
                this.icon.GoodsIcon.SetTipsFace(!isCanClick);
            });        
        }
        else
        {
            // With no config for this day, the click box stays active and the icon is left
            // untouched.
            this.alreadyGet_go.SetActive(false);
            this.oppoBoxClick_go.SetActive(true);
            this.oppoliuguang_sp.gameObject.SetActive(false);
        }
    }

    public void OnClickSign(GameObject go)
    {
        // Reads the global flag again at click time, so a sign done since the view was set is
        // caught here.
        if (ALDAREX.GameDataMgr.oppoEverydaySignData.isOppoCommonGiftGet == false)
        {
            if(ALDAREX.GameDataMgr.oppoEverydaySignData.IsOPPOGameCenterEnter())
            {
                MsgActivity.Instance.ReqOppoDaySign(ALDAREX.GameDataMgr.oppoEverydaySignData.activityID);   //签到
            }
            else
            {
                // Only one action is supplied to the dialog, and it calls GoToOppoGameCenter.
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(200414), DialogType.None, new Action[]
                {
                    new Action(delegate()
                    {
                       //直接跳转游戏中心
                        ALDAREX.GameDataMgr.oppoEverydaySignData.GoToOppoGameCenter();
                    }),
                }, new string[] { JSUtil.FormatUIString(24), JSUtil.FormatUIString(23) }, false, false, 0, 0);  
            }
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_INFO, 0, JSUtil.FormatUIString(500139)); //您今天已经领取本礼包
        }
    }
}
