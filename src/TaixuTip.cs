/*
 * Holds two Taixu combat UI pieces. In TaixuCurNpcElement, Play sets a moving sprite's name from
 * the element and runs four tweens that Awake builds once. When the position tween finishes,
 * SetElement shows the same name on the fixed sprite and resets the moving one for the next Play.
 * TaixuTip fills a sprite over time and dispatches TAIXUTIP_PLAY_END once LEFT seconds have passed
 * since the last RefreshFile.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;

public class TaixuCurNpcElement : ItemBase
{
    public const string PATH = "UI/CombatUI/CombatTaixu/CurNpcElement.prefab";
    [SerializeField] UISprite _sprite_font;
    [SerializeField] UISprite _Sprite_move_font;
    /// <summary>
    /// Tweens in the order Awake adds them; Play starts all of them and RestAnimation resets all of
    /// them.
    /// </summary>
    List<UITweener> _tweenList = new List<UITweener>();

    HERO_ELEMENT _element;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        _sprite_font = this.mTransform.Find("Sprite_font").GetComponent<UISprite>();
        _Sprite_move_font = this.mTransform.Find("Sprite_move_font").GetComponent<UISprite>();
        // Must run after both sprites are found, since the tweens are added to the moving sprite's
        // GameObject.
        Awake();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _sprite_font = null;
        _Sprite_move_font = null;
        _tweenList.Clear();
    }

    void Awake()
    {
        // All four tweens start together on Play, each after its own delay: scale 0 to 7.2 during
        // 0 to 0.2 s, then 7.2 to 6 during 0.3 to 0.5 s, then a shrink from 6 to 0 and a move from
        // (809, -423) to (160, 0) during 1 to 2 s.
        TweenScale tweenScale = _Sprite_move_font.gameObject.AddComponent<TweenScale>();
        tweenScale.from = Vector3.zero;
        tweenScale.to = Vector3.one * 7.2f;
        tweenScale.duration = .2f;
        _tweenList.Add(tweenScale);

        TweenScale tweenScale1 = _Sprite_move_font.gameObject.AddComponent<TweenScale>();
        tweenScale1.from = Vector3.one * 7.2f;
        tweenScale1.to = Vector3.one * 6f;
        tweenScale1.duration = .2f;
        tweenScale1.delay = 0.3f;
        _tweenList.Add(tweenScale1);

        TweenScale tweenScale2 = _Sprite_move_font.gameObject.AddComponent<TweenScale>();
        tweenScale2.from = Vector3.one * 6f;
        tweenScale2.to = Vector3.zero;
        tweenScale2.duration = 1f;
        tweenScale2.delay = 1f;
        _tweenList.Add(tweenScale2);

        TweenPosition tweenPosition = _Sprite_move_font.gameObject.AddComponent<TweenPosition>();
        tweenPosition.from = new Vector3(809, -423, 0);
        tweenPosition.to = new Vector3(160, 0, 0);
        tweenPosition.duration = 1f;
        tweenPosition.delay = 1f;
        // SetElement fires when the position tween ends at the 2 s mark, together with the end of
        // the final shrink.
        tweenPosition.SetOnFinished(new EventDelegate(SetElement));
        _tweenList.Add(tweenPosition);
    }

    public void Init()
    {
        mTransform.localPosition = new Vector3(-810, 422);
    }

    public void Play(HERO_ELEMENT element)
    {
        int elementIndex =(int) element;
        // Elements outside the four cases keep the previous sprite name, while _element still
        // records the new value for SetElement.
        _element = (HERO_ELEMENT)elementIndex;
        switch (_element)
        {
            case HERO_ELEMENT.WIND:
                _Sprite_move_font.spriteName = "wind";
                break;
            case HERO_ELEMENT.LIGHTNING:
                _Sprite_move_font.spriteName = "ray";
                break;
            case HERO_ELEMENT.SEA:
                _Sprite_move_font.spriteName = "water";
                break;
            case HERO_ELEMENT.FIRE:
                _Sprite_move_font.spriteName = "fire";
                break;
        }
        _Sprite_move_font.gameObject.SetActive(true);
        for (int i = 0; i < _tweenList.Count; i++)
        {
            _tweenList[i].PlayForward();
        }
    }

    public void SetElementState(bool isactive)
    {
        _sprite_font.gameObject.SetActive(isactive);
    }

    void SetElement()
    {
        SetElementState(true);
        switch (_element)
        {
            case HERO_ELEMENT.WIND:
                _sprite_font.spriteName = "wind";
                break;
            case HERO_ELEMENT.LIGHTNING:
                _sprite_font.spriteName = "ray";
                break;
            case HERO_ELEMENT.SEA:
                _sprite_font.spriteName = "water";
                break;
            case HERO_ELEMENT.FIRE:
                _sprite_font.spriteName = "fire";
                break;
        }
        RestAnimation();
    }

    void RestAnimation()
    {
        _Sprite_move_font.gameObject.SetActive(false);
        // Puts the moving sprite back at the position tween's start so the next Play begins from
        // the same place.
        _Sprite_move_font.transform.localPosition = new Vector3(809, -423, 0);
        for (int i = 0; i < _tweenList.Count; i++)
        {
            _tweenList[i].ResetToBeginning();
        }
    }
}

public class TaixuTip : ItemBase, IZUpdate
{
    public const float LEFT = 3;
    public const string PATH = "UI/CombatUI/CombatTaixu/TaixuTip.prefab";
    public const string TAIXUTIP_PLAY_END = "TAIXUTIP_PLAY_END";
    UISprite _spriteFont;
    /// <summary>
    /// Seconds since the last RefreshFile or end dispatch.
    /// </summary>
    float _time = 0;
    float _value = 0;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        _spriteFont = this.mTransform.Find("Sprite_font").GetComponent<UISprite>();
        _spriteFont.fillAmount = 0;
        AllUpdate.AddUpdate(this);
    }
    public override void OnDestroy()
    {
        AllUpdate.RemoveUpdate(this);
        _spriteFont = null;
        UnityEngine.Object.Destroy(this.mTransform.gameObject);
        base.OnDestroy();
    }

    public void RefreshFile(string str)
    {
        _spriteFont.spriteName = str;
        _time = 0;

    }

    public void ZUpdate()
    {
        _time += Time.deltaTime;
        // The timer restarts after each dispatch, so while the tip stays registered the end event
        // repeats every 3 s.
        if (_time >= LEFT)
        {
            _time = 0;
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(TAIXUTIP_PLAY_END));
        }
        else
        {
            // The fill grows by 0.5 per second, so starting from 0 it reaches 1 after 2 s, before
            // the 3 s end event.
            _value += Time.deltaTime * 0.5f;
            _spriteFont.fillAmount = _value;
        }
    }
}
