/*
 * Shows a tip label whose background width follows the text length, then fades it out and can also
 * drift it upward.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

public class Text_GveCommonTips : JSTextUnit {
    private const int FONT_NUM = 6;
    private const int FONT_SIZE = 35;
    private const int BG_MIN_LENTH = 290;
    private const int BG_MAX_LENTH = 1200;
    [SerializeField]
    private UILabel LabelFile;
    [SerializeField]
    private UISprite SpriteDitu;
    public const float duration = 0.8f;
    public const float delay = 1.3f;

    public override void OnAwake(GameObject viewGO) {
        base.OnAwake(viewGO);
        LabelFile = mTransform.Find("Sprite/Label").GetComponent<UILabel>();
        SpriteDitu = mTransform.Find("Sprite").GetComponent<UISprite>();
    }

    public override void OnDestroy() {
        base.OnDestroy();
        LabelFile = null;
        SpriteDitu = null;
    }

    public override void Init() {
        // Fades from 1 to 0 over 0.8 seconds after a 1.3 second delay, then calls Death.
        MoveAlpha(1f, 0, duration, delay, Death);
    }

    public override void SetFile(params object[] args) {
        int index = 0;
        // The args must be a string and then a bool, or the casts throw.
        string file = (string)args[index++];
        bool isMove = (bool)args[index++];
        LabelFile.text = file;
        // For 10 characters the width is 290 + 4 × 35 = 430. For 3 characters it is 185, which the
        // clamp raises to 290.
        int width = 290 + (file.Length - 6) * 35;
        int height = SpriteDitu.height;
        SpriteDitu.SetDimensions(Mathf.Clamp(width, 290, 1200), height);
        if(isMove) {
            // Rises by 2.5 times the background height. A height of 60 gives 150 units.
            base.MovePosition(mTransform.localPosition, mTransform.localPosition + new Vector3(0, 2.5f * height, 0), 0.96000004f, delay, null, null, UITweener.Method.Linear);
        }
        Play();
    }
}
