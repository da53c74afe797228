/*
 * Player portrait with an optional animated head and frame. InitHeadOrFrame looks up the head and
 * frame ids in the profile picture config and draws the static sprites through Init. When either
 * entry has an animation name, it registers with AllUpdate so ZUpdate steps the frames; otherwise
 * it unregisters. The head animation plays on the back sprite and the frame animation on the
 * effect sprite. Other entry points show a plain icon, a VIP badge or an office label.
 */
using UnityEngine;
using CEvent;
using Ixlarel.Asset;

/// <summary>
/// 玩家头像
/// </summary>
public class UI_Icon_player : UI_Icon, IZUpdate {

    public new const string NAME = "UI/Share/UI_Icon_player.prefab";

    private UISprite _quatily_kuang;
    private UISprite _icon;
    private UISprite _effect;
    private UISprite _back;
    private UILabel _labelOffice;

    private UISprite _showvip;

    /// <summary>
    /// Set by InitHeadOrFrame: whether the head and frame animations play, their base sprite names
    /// and last frame numbers. i and j are the current head and frame numbers, and timer is the
    /// time since the last step.
    /// </summary>
    private bool isaddHead;
    private bool isaddFrame;
    private string cfgeff;
    private int cfgeffnum;

    private string cfgframeeff;
    private int cfgframeeffnum;
    private int i;
    private int j;
    private float timer;
    private VipUnit _curVip;

    public override void OnAwake(GameObject GO) {
        base.OnAwake( GO);

        _icon = mTransform.Find("Sprite_icon").GetComponent<UISprite>();
        _effect = mTransform.Find("Sprite_effect").GetComponent<UISprite>();
        _back = mTransform.Find("Sprite_back").GetComponent<UISprite>();
        _quatily_kuang = mTransform.Find("Sprite_quitly").GetComponent<UISprite>();
        _labelOffice = mTransform.Find("Label_office").GetComponent<UILabel>();
        _showvip = mTransform.Find("Sprite_vip").GetComponent<UISprite>();
        _labelOffice.gameObject.SetActive(false);
    }

    public override void OnDestroy() {
        base.OnDestroy();
        _icon = null;
        _quatily_kuang = null;
        _labelOffice = null;
        _effect = null;
        _back = null;
        _showvip = null;
        // Unregisters so ZUpdate no longer runs for a destroyed icon.
        AllUpdate.RemoveUpdate(this);
    }

    /// <summary>
    /// 初始化玩家头像信息
    /// </summary>
    public void Init(string strName,string strQuatily) {
        // An empty name falls back to the sprite of profile picture 1101.
        if (string.IsNullOrEmpty(strName)) {
            JSCProfilePictureCfg cfg1 = CfgMgr.Instance.GetProfilePictureCfg(1101);//默认头像
            _icon.spriteName = cfg1.resources;
            strName = cfg1.resources;
         
            _quatily_kuang.spriteName = "";
        }

        _icon.spriteName = strName;
        _quatily_kuang.spriteName = strQuatily;
        _back.gameObject.SetActive(false);
        _effect.gameObject.SetActive(false);
        _showvip.gameObject.SetActive(false);
    }
    /// <summary>
    /// 界面入口
    /// </summary>
    public override void Initialize(uint _id) {
        string name = ALDAREX.GameDataMgr.playerData.Icon;
        if (string.IsNullOrEmpty(ALDAREX.GameDataMgr.playerData.Icon))
        {
            // Used when the player has no icon set.
            name = "tubiao_kongrong01";
        }
        Init(name,  "tubiaopinzhi_changtai");
    }

    /// <summary>
    /// vip等级
    /// </summary>
    public void ShowVIPlevelSelf() {
        _showvip.gameObject.SetActive(true);
        _curVip = ALDAREX.GameDataMgr.vipData.GetVipUnit(ALDAREX.GameDataMgr.playerData.VipLevel);
        // The badge sprite is "vip" plus the config level, so level 5 gives "vip5".
        _showvip.spriteName = EString.EFormat("vip{0}", _curVip.cfg.vip_level);
    }
    public void ShowVIPlevelThem(uint num) {
        _showvip.gameObject.SetActive(true);
        _showvip.spriteName = "vip" + num;
    }
    /// <summary>
    /// 单纯显示自己的头像
    /// </summary>
    public void InitHeadOrFrame() {
        InitHeadOrFrame(ALDAREX.GameDataMgr.playerData.Head, ALDAREX.GameDataMgr.playerData.Frame);
    }

    /// <summary>
    /// 初始化显示不同的头像
    /// </summary>
    public  void InitHeadOrFrame(uint headid, uint frameid) {
        _showvip.gameObject.SetActive(false);
        cfgeff = "";
        cfgeffnum = 0;
        string HeadSpriteName = "";
        string FrameSpriteName = "tubiaopinzhi_changtai";
        isaddHead = false;
        isaddFrame = false;
        _back.gameObject.SetActive(false);
        _effect.gameObject.SetActive(false);



        // An id of 0, or one missing from the config, leaves the head name empty, which Init
        // replaces with its default.
        if (headid != 0 && CfgMgr.Instance.GetProfilePictureCfg((int)headid) != null) {
            JSCProfilePictureCfg Headcfg = CfgMgr.Instance.GetProfilePictureCfg((int)headid);
            HeadSpriteName = Headcfg.resources;
            if (!string.IsNullOrEmpty(Headcfg.avatar)) {
                cfgeff = Headcfg.avatar;
                cfgeffnum = Headcfg.avatarNum;
                isaddHead = true;
            }
        }
        if (frameid != 0 && CfgMgr.Instance.GetProfilePictureCfg((int)frameid) != null) {
            JSCProfilePictureCfg Framecfg = CfgMgr.Instance.GetProfilePictureCfg((int)frameid);
            FrameSpriteName = Framecfg.resources;
            if (!string.IsNullOrEmpty(Framecfg.avatar)) {
                cfgframeeff = Framecfg.avatar;
                cfgframeeffnum = Framecfg.avatarNum;
                isaddFrame = true;
            }
        }
        // Init, which also hides back, effect and VIP, runs whether or not the frame id resolves;
        // with no valid frame the default frame sprite is used.
        Init(HeadSpriteName, FrameSpriteName);
        // Each animated part turns on its own layer: the frame on the effect sprite, the head on
        // the back sprite.
        if (isaddFrame) {
            AllUpdate.AddUpdate(this);
            _effect.gameObject.SetActive(true);
            
        }
        if(isaddHead){
            AllUpdate.AddUpdate(this);
            _back.gameObject.SetActive(true);
        }

        // With nothing animated, both layers stay hidden and the icon leaves the update loop.
        if (!isaddFrame && !isaddHead) {
            isaddHead = false;
            isaddFrame = false;
            _effect.gameObject.SetActive(false);
            _back.gameObject.SetActive(false);
            AllUpdate.RemoveUpdate(this);
        }
    }

    public void ZUpdate() {

        // Stops updating itself once the icon is gone or hidden.
        if (null == mTransform || !mTransform.gameObject.activeSelf || mTransform.gameObject == null) {
            AllUpdate.RemoveUpdate(this);

            return;
        }
        timer += Time.deltaTime;
        // Frames advance every 0.06 seconds, about 16 per second.
        if (timer >= 0.06f) {
            if (!string.IsNullOrEmpty(cfgeff) && isaddHead) {
                // Frame numbers are padded to three digits: 7 gives "_007", 42 gives "_042" and
                // 123 gives "_123".
                if (i <= 9) {
                    _back.spriteName = cfgeff + "_00" + i;
                } else {
                    if (i >= 10 && i <= 99) {
                        _back.spriteName = cfgeff + "_0" + i;
                    } else {
                        _back.spriteName = cfgeff + "_" + i;
                    }
                }
                // After the last frame the counter restarts at 1, so with avatarNum 3 the head
                // shows 0, 1, 2, 3, 1, 2, 3 and so on.
                if (i >= cfgeffnum) {
                    i = 0;
                }
                i++;
            }
            if (!string.IsNullOrEmpty(cfgframeeff)) {
                if (isaddFrame) {
                    if (j <= 9) {
                        _effect.spriteName = cfgframeeff + "_00" + j;
                    } else if (j >= 10 && j <= 99) {
                        _effect.spriteName = cfgframeeff + "_0" + j;
                    } else {
                        _effect.spriteName = cfgframeeff + "_" + j;
                    }
                    if (j >= cfgframeeffnum) {
                        j = 0;
                    }
                }
                j++;
            }
            timer = 0.0f;
        }
    }


    /// <summary>
    /// 显示玩家官职
    /// </summary>
    public void ShowPlayerOffice(COUNTRY count, OFFICE_NAME office) {
        // NONE leaves the label as it was; an empty office name hides it.
        if (office == OFFICE_NAME.NONE) {
            return;
        }
        string officeName = FightForData.GetOfficeName(count, office);
        _labelOffice.gameObject.SetActive(!string.IsNullOrEmpty(officeName));
        _labelOffice.text = officeName;
    }
}
