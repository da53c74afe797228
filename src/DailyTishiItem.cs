/*
 * Shows a short pop-up tip that scales in and removes itself after LEFT seconds. OnAwake binds
 * three labels and registers with AllUpdate so ZUpdate runs each frame. Init fills either the boss
 * label alone or the two other labels, then starts the scale tweens. ZUpdate adds frame time and,
 * once LEFT is reached, calls OnDestroy, which destroys the object and unregisters from AllUpdate.
 */
using UI;
using UnityEngine;

public class DailyTishiItem : ItemBase, IZUpdate
{
    private UILabel _label_tip_boss;
    private UILabel _label_tip_wai;
    private UILabel _label_tip_nei;
    /// <summary>
    /// Seconds since creation, accumulated in ZUpdate.
    /// </summary>
    private float _temTime;

    public const string PATH = "UI/DailyDekaronUI/DailyTishiItem.prefab";

    /// <summary>
    /// Lifetime in seconds before the item destroys itself.
    /// </summary>
    public const float LEFT = 3;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        _temTime = 0;
        _label_tip_boss = mTransform.Find("Label_tip_boss").GetComponent<UILabel>();
        _label_tip_wai = mTransform.Find("Label_tip_wai").GetComponent<UILabel>();
        _label_tip_nei = mTransform.Find("Label_tip_nei").GetComponent<UILabel>();
        AllUpdate.AddUpdate(this);
    }

    public override void OnDestroy()
    {
        Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        _label_tip_boss = null;
        _label_tip_wai = null;
        _label_tip_nei = null;
        AllUpdate.RemoveUpdate(this);
    }

    public void Init(int num, int multiple)
    {
        // A multiple of exactly 10 shows only the boss tip and blanks the others; any other value
        // shows the num and multiple texts.
        if (multiple == 10)
        {
            _label_tip_boss.text = JSUtil.FormatUIString(258);
            _label_tip_wai.text = "";
            _label_tip_nei.text = "";
        }
        else
        {
            _label_tip_boss.text = "";
            _label_tip_wai.text = JSUtil.FormatUIString(259, num);
            _label_tip_nei.text = JSUtil.FormatUIString(261, multiple);
        }
        AddTweenAnimation();
    }

    public void ZUpdate()
    {
        _temTime += Time.deltaTime;
        if (_temTime >= LEFT)
        {
            // The timer is reset before teardown.
            _temTime = 0;
            OnDestroy();
        }       
    }

    private void AddTweenAnimation()
    {
        // The first tween grows from 0 to 2.5 over 0.2 s. The second waits 0.4 s, then shrinks
        // from 2.5 to 1 over 0.4 s. The item reaches normal size near 0.8 s, well inside the 3 s
        // lifetime.
        TweenScale m_twRotation = mTransform.gameObject.AddComponent<TweenScale>();
        m_twRotation.from = Vector3.zero;
        m_twRotation.to = Vector3.one * 2.5f;
        m_twRotation.duration = 0.2f;
        m_twRotation.PlayForward();

        TweenScale m_twRotation1 = mTransform.gameObject.AddComponent<TweenScale>();
        m_twRotation1.from = Vector3.one * 2.5f;
        m_twRotation1.to = Vector3.one;
        m_twRotation1.duration = 0.4f;
        m_twRotation1.delay = 0.4f;
        m_twRotation1.PlayForward();
    }
}
