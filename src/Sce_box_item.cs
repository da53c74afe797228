/*
 * Shows one reward box on a scene map: either one of a chapter's star-gated boxes, placed by
 * index, or a box tied to a single check point, which always uses index 2. One of the two Init
 * overloads has to run after OnAwake and before RefreshPanel, because RefreshPanel and
 * GetBoxSpriteName read boxUnit and index. RefreshPanel picks the sprite from index and the box
 * count, toggles the glow particles and, depending on the config's uiType, shows a text tip or
 * fades the sprite. Clicking the sprite opens the reward view with the subtitle built in Init.
 */
using CEvent;
using UnityEngine;

public class Sce_box_item : UI.ItemBase
{
    public const string PATH = "UI/SceneUI/Sce_box_item.prefab";
    RewardBoxUnit boxUnit;
    public int index;
    UISprite _spn_box;
    GameObject _particle;

    GameObject _particle_box;
    GameObject _particle_lizi;
    TweenRotation _trGuangquan;
    UILabel _starsNum;
    GameObject _obj_box_tip;

    /// <summary>
    /// Subtitle handed to the reward view on click; each Init overload builds it differently.
    /// </summary>
    string _tipFile;
    /// <summary>
    /// Set only by the check-point Init, so it stays 0 for chapter boxes.
    /// </summary>
    uint checkId;
    ///章节里可以开启的箱子用index定位，关卡里的用chapterId和checkId定位
    uint chapterId;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        _spn_box = mTransform.Find("Sprite_box").GetComponent<UISprite>();
        _particle = mTransform.Find("Obj_ps").gameObject;
        _particle_box = _particle.FindChild("ui_guanqiabaoxiang_tiao").gameObject;
        _particle_lizi = _particle.FindChild("ui_guanqiabaoxiang_lizi").gameObject;
        _trGuangquan = _particle.GetComponentInChildren<TweenRotation>();
        _starsNum = mTransform.Find("Label_stars").GetComponent<UILabel>();
        _particle.SetActive(false);
        UIEventListener.Get(_spn_box.gameObject).onClick = LookBoxReward;

        // Gives the ring rotation tween a fixed 3-second period, overriding the prefab's value.
        _trGuangquan.duration = 3;
    }

    public override void OnDestroy()
    {
        Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        _spn_box = null;
        _particle = null;
        _tipFile = null;
        _particle_box = null;
        _particle_lizi = null;
        _trGuangquan = null;
        boxUnit = null;

        // The tip is created lazily in RefreshPanel, so it may not exist yet.
        if(null != _obj_box_tip)
        {
            GameObject.Destroy(_obj_box_tip);
            _obj_box_tip = null;
        }
    }

    /// <summary>
    /// Chapter box: index selects the entry in the chapter's boxRewards. The subtitle becomes
    /// earned/required stars, e.g. 12 earned of 15 needed gives "12/15".
    /// </summary>
    public void Init(uint id, int index, int chapterId, bool isShowLockStar)
    {
        boxUnit = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit(id);
        this.index = index;
        this.chapterId = (uint)chapterId;
        int needStars = ALDAREX.GameDataMgr.levelData.GetChapterUnit(chapterId).boxRewards[index].stars; //获取开箱要求的星星数
        _tipFile = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.levelData.GetChapterSumStars(chapterId), needStars); //开箱前奖励界面小字显示 已获得星星数/领取要求星星数
        // Chapter boxes hide the bar effect, while check-point boxes hide the particle effect
        // instead.
        _particle_box.SetActive(false);
        _starsNum.text = EString.EFormat("{0}", needStars);
        _starsNum.gameObject.SetActive(isShowLockStar);
    }

    public void Init(SceBoxData boxData)
    {
        // The name becomes "PassBox-<id>", and the box sits at the configured position; chapterId
        // keeps its default.
        gameObject.name = EString.EFormat("PassBox-{0}", boxData.id);
        mTransform.localPosition = boxData.pos;
        boxUnit = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit((uint)boxData.id);
        checkId = (uint)boxData.checkId;
        index = 2; //用index=2代表关卡的item
        // Subtitle from UI string 221 filled with the check point's configured name.
        _tipFile = JSUtil.FormatUIString(221,ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint) boxData.checkId).cfg.name); //开箱前奖励界面小字显示
        _particle_lizi.SetActive(false);
        _starsNum.gameObject.SetActive(false);
    }

    public void RefreshPanel(ZEvent ev = null)
    {
        // Does nothing while the object is inactive or before Init has set boxUnit.
        if (!gameObject.activeSelf || boxUnit == null) return;
        switch(boxUnit.cfg.uiType)
        {
            case 0:
                // uiType 0 shows the reward description above the box only while the count is zero
                // or less and the text is non-empty. The tip is created once at offset (-50, 98)
                // and reused afterwards; in every other case it is hidden.
                if(!string.IsNullOrEmpty(boxUnit.cfg.rewardDes) && boxUnit.count <= 0)
                {
                    if(null == _obj_box_tip)
                    {
                        _obj_box_tip = GameObject_Instantiate.Instantiate(Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/SceneUI/SceBoxRewardTip.prefab"));
                        GameObject_Hierarchy.ChangeParent(_obj_box_tip, gameObject, true);
                        _obj_box_tip.transform.localPosition = new Vector3(-50, 98, 0);
                        _obj_box_tip.transform.GetComponentInChildren<UILabel>().text = boxUnit.cfg.rewardDes;
                    }else
                    {
                        _obj_box_tip.SetActive(true);
                        _obj_box_tip.transform.GetComponentInChildren<UILabel>().text = boxUnit.cfg.rewardDes;
                    }
                }else if(null != _obj_box_tip)
                {
                    _obj_box_tip.SetActive(false);
                }
                break;
            case 1:
                // uiType 1 draws a locked box whose count is zero or less at alpha 1/255, almost
                // invisible, and every other box fully opaque.
                _spn_box.alpha = (boxUnit.state == REWARD_BOX_STATE.RBS_LOCK && boxUnit.count <= 0) ? 1F / 255 : 1 ;
                break;
        }
        _spn_box.spriteName = GetBoxSpriteName();
        _spn_box.MakePixelPerfect();
        // Glow only for a locked box whose count is exactly 0.
        _particle.SetActive(boxUnit.state == REWARD_BOX_STATE.RBS_LOCK && boxUnit.count == 0);
    }

    string GetBoxSpriteName()
    {
        // A count of zero or less uses the first sprite of each pair and a positive count the
        // second. Index 0–2 selects the pair, and any other index falls through to an empty name.
        if(boxUnit.count <= 0)
        {
            switch(index)
            {
                case 0:
                    return "zjbx01";
                case 1:
                    return "zjbx03";
                case 2:
                    return "zjbx05";
            }
        }else
        {
            switch (index)
            {
                case 0:
                    return "zjbx02";
                case 1:
                    return "zjbx04";
                case 2:
                    return "zjbx06";
            }
        }
        return "";
    }

    void LookBoxReward(GameObject go)
    {
        ALDAREX.FaceCenter.OpenBoxRewardsFace(boxUnit.id, _tipFile, chapterId, checkId,false);
    }
}
