/*
 * One speaker slot in the fixed dialogue panel: a name label, a text label typed out by
 * LabelWriteEffect, and a next arrow. SetFile computes DuihuaTime, starts typing and schedules the
 * arrow. CloseTanzi stops typing and shows the arrow at once. IsDuihuaEnd always matches the
 * arrow's visibility, and the mediator reads it to decide what a click does.
 */
using UI;
using UnityEngine;

public class PlotItem_fixed_down : ItemBase
{
    public int index;

    private UIFBXDisplaySprite _fbxDisplay;
    private UILabel _label_name;
    private UILabel _label_file;
    private LabelWriteEffect _writeEffect;
    private GameObject _obj_next;

    [HideInInspector]
    public bool IsDuihuaEnd = true;
    [HideInInspector]
    public float DuihuaTime;
    uint _delay_next_id = 0;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        _fbxDisplay = mTransform.Find("Fbx_hero").GetComponent<UIFBXDisplaySprite>();
        _label_name = mTransform.Find("Label_name").GetComponent<UILabel>();
        _label_file = mTransform.Find("Label_file").GetComponent<UILabel>();
        _obj_next = mTransform.Find("Sprite_next").gameObject;
    }

    public override void OnDestroy()
    {
        BehaviourUtil.StopCoroutine(_delay_next_id);
        base.OnDestroy();
        _fbxDisplay = null;

        _label_name = null;
        _label_file = null;
        _writeEffect = null;
        _obj_next = null;
    }

    public void Init()
    {
        _fbxDisplay.Bind(UIModelDisplayType.IT_PlotFace);
    }

    public void SetName(string name)
    {
        _label_name.text = name;
    }

    public void SetFile(string file)
    {
        _label_file.text = "";
        SetnextJiantouState(false);
        _writeEffect = _label_file.gameObject.GetComponent<LabelWriteEffect>();
        // The effect is added on first use and reused afterwards.
        if (null == _writeEffect) _writeEffect = _label_file.gameObject.AddComponent<LabelWriteEffect>();
        // 0.1 seconds per character, capped at 5. A 30-character text gives 3 seconds. An
        // 80-character text gives 5 seconds, so each character takes 0.0625.
        DuihuaTime = Mathf.Clamp(0.1f * file.Length, 0, 5);
        _writeEffect.Play(file, 1f * DuihuaTime / file.Length);
        // The arrow appears half a second after the typing time.
        _delay_next_id = BehaviourUtil.JSDelayCall(DuihuaTime + 0.5f, SetnextJiantouState, true);
    }

    public void CloseTanzi()
    {
        if (null != _writeEffect)
        {
            _writeEffect.Stop();
        }
        // Cancels the scheduled arrow call because the arrow is shown right away.
        BehaviourUtil.StopCoroutine(_delay_next_id);
        SetnextJiantouState(true);
    }

    public void SetnextJiantouState(bool isActive)
    {
        IsDuihuaEnd = isActive;
        _obj_next.SetActive(isActive);
    }

    public void Clear()
    {
        _fbxDisplay.UnBind();
    }
}
