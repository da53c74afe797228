/*
 * Shows a banner tip whose background width follows the text length; it fades out after a delay
 * and can also rise. SetFile expects the string in args[0] and a bool in args[1].
 */
using UnityEngine;

public class Text_CrossBossTips : JSTextUnit
{
    private const int FONT_NUM = 6;
    private const int FONT_SIZE = 35;
    private const int BG_MIN_LENTH = 290;
    private const int BG_MAX_LENTH = 1200;

    [SerializeField]
    private UILabel LabelFile;
    [SerializeField]
    private UISprite SpriteDitu;

    //动画的播放时间
    public const float duration = 0.8f;
    //动画的播放延时
    public const float delay = 0.8f;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        LabelFile = mTransform.Find("Sprite" + "/Label").GetComponent<UILabel>();
        SpriteDitu = mTransform.Find("Sprite").GetComponent<UISprite>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        LabelFile = null;
        SpriteDitu = null;
    }

    public override void Init()
    {
        MoveAlpha(1, 0, duration, delay, Death);
    }

    public override void SetFile(params object[] args)
    {
        string text = (string)(args[0]);

        bool isMove = (bool)(args[1]);

        LabelFile.text = text;
        // Adds 35 units per character beyond six, clamped to 290–1200. 10 characters give 430; 3
        // give 185, raised to 290; 33 give 1235, cut to 1200.
        int width = BG_MIN_LENTH + (text.Length - FONT_NUM) * FONT_SIZE;
        int height = SpriteDitu.height;
        SpriteDitu.SetDimensions(Mathf.Clamp(width, BG_MIN_LENTH, BG_MAX_LENTH), height);

        if (isMove)
        {
            // Rises four background heights over 1.6 seconds, after the 0.8-second delay.
            MovePosition(mTransform.localPosition, mTransform.localPosition + new Vector3(0, 4*height, 0), duration*2, delay);
        }

        Play();
    }
}
