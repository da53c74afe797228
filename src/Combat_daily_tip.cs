/*
 * Shows a timed banner for a daily challenge. OnAwake caches the sprite and label, sets GameMgr's
 * IsTimeLock to false and registers for updates. Init picks the title sprite from the challenge
 * type, sets the tip text, resets the timer and plays a pop scale animation. After LEFT seconds,
 * ZUpdate sets IsTimeLock back to true and destroys the banner.
 */
using UnityEngine;
using UI;

public class Combat_daily_tip : ItemBase, IZUpdate
{
    public const string PATH = "UI/CombatUI/CombatDaily/DailyTip.prefab";
    /// <summary>
    /// Seconds the banner stays up before it closes itself.
    /// </summary>
    public const float LEFT = 3;

    private UISprite _spriteFont;
    private UILabel _label_tip;

    private float _cur_time;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        _spriteFont = mTransform.Find("SpriteFont").GetComponent<UISprite>();
        _label_tip = mTransform.Find("Label_tip").GetComponent<UILabel>();
        GameMgr.instance.IsTimeLock = false;
        AllUpdate.AddUpdate(this);
    }

    public override void OnDestroy()
    {
        Destroy(mTransform.gameObject);
        base.OnDestroy();
        _spriteFont = null;
        _label_tip = null;
        AllUpdate.RemoveUpdate(this);
    }

    public void Init(int type, string file)
    {
        // The int is cast to FunctionType; a type not listed here leaves the sprite name
        // unchanged. For equip_stone, DailyDisEquipType chooses between two sprites.
        switch ((FunctionType)type)
        {
            case FunctionType.experience:
                _spriteFont.spriteName = "经验挑战";
                break;
            case FunctionType.gold:
                _spriteFont.spriteName = "金币挑战";
                break;
            case FunctionType.lv_books:
                _spriteFont.spriteName = "宝物经验书挑战";
                break;
            case FunctionType.jinghua_stone:
                _spriteFont.spriteName = "宝物精炼石挑战";
                break;
            case FunctionType.equip_stone:
                _spriteFont.spriteName = ALDAREX.GameDataMgr.levelData.DailyDisEquipType == 0 ? "装备精炼石挑战" : "战锤挑战";
                break;
        }
        // Resizes the sprite to the pixel size of the image just chosen.
        _spriteFont.MakePixelPerfect();
        _label_tip.text = file;
        _cur_time = 0;
        OpenAnimation();
    }

    //打开动画
    private void OpenAnimation()
    {
        // Both tweens sit on the same object. The first grows to 1.2 over 0.2 s after a 0.5 s
        // delay; the second shrinks back from 0.8 s. The pop therefore peaks at 0.7 s and ends at
        // 1.0 s.
        TweenScale scale = mTransform.gameObject.AddComponent<TweenScale>();
        scale.from = Vector3.one;
        scale.to = Vector3.one * 1.2f;
        scale.duration = 0.2f;
        scale.delay = 0.5f;
        scale.PlayForward();

        TweenScale scale2 = mTransform.gameObject.AddComponent<TweenScale>();
        scale2.from = Vector3.one * 1.2f;
        scale2.to = Vector3.one;
        scale2.duration = 0.2f;
        scale2.delay = 0.8f;
        scale2.PlayForward();
    }

    //关闭动画
    private void CloseAnimation()
    {
        OnDestroy();
    }

    public void ZUpdate()
    {
        _cur_time += Time.deltaTime;
        // Example: at 60 frames per second, the banner closes after about 180 updates.
        if (_cur_time >= LEFT)
        {
            _cur_time = 0;
            // Restores the lock that OnAwake cleared; OnDestroy then removes the update
            // registration.
            GameMgr.instance.IsTimeLock = true;
            CloseAnimation();
        }
    }
}
