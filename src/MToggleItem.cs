/*
 * Wraps one toggle button view. The constructor runs OnAwake to cache the label, the root sprite,
 * the "Sprite_selete" child sprite and the collider, then hides the optional target object.
 * UpdateView(isToggle) switches the highlight sprite's alpha, the label's gradient colours and the
 * label's position between two preset states. It also shows or hides the target to match and
 * passes ToggleValue with the state to the callback. SetFontStateColor and SetFontPosition only
 * change the stored presets, so their effect appears on the next UpdateView call.
 */
using UnityEngine;
using UI;

public class MToggleItem :  ItemBase
{
    /// <summary>
    /// Callback signature: it receives the item's ToggleValue and whether the item is now selected.
    /// </summary>
    public delegate void OnFunction(int togValue,bool isActive);

  

    private UILabel font;
    private UISprite normalSprite;
    private UISprite seleteSprite;
    private BoxCollider boxCollider;

    private GameObject targeGo;
    private OnFunction onFunction;

    public int ToggleValue
    { get;private set; }

    /// <summary>
    /// Label gradient presets: T is the top colour and B the bottom colour, each with a selected
    /// and an unselected value; the two unselected defaults are the same colour.
    /// </summary>
    private Color seleteT = new Color(1.0f, 1.0f, 1.0f);
    private Color unSeleteT = new Color(109.0f / 255.0f, 96.0f / 255.0f, 88.0f / 255.0f);
    private Color seleteB = new Color(216.0f / 255.0f, 181f / 255.0f, 127f / 255.0f);
    private Color unSeleteB = new Color(109.0f / 255.0f, 96.0f / 255.0f, 88.0f / 255.0f);

    /// <summary>
    /// Both label positions start at the origin, so UpdateView moves the label to (0,0,0) in either
    /// state until SetFontPosition is called.
    /// </summary>
    private Vector3 seleteLabelPos = Vector3.zero;
    private Vector3 unSeleteLabelPos = Vector3.zero;


    public MToggleItem(GameObject viewGO, GameObject targeGo = null, int toggleValue = 0, OnFunction onFunction = null)
        : base()
    {
        // OnAwake runs before the fields below are assigned, so component lookup does not depend
        // on them; a missing "Label" or "Sprite_selete" child makes Find return null and the
        // GetComponent call throw here.
        OnAwake(viewGO);
        this.targeGo = targeGo;
        this.ToggleValue = toggleValue;
        this.onFunction = onFunction;

        if (null != this.targeGo)
        {
            // The target starts hidden and only appears once UpdateView(true) is called.
            this.targeGo.SetActive(false);
        }

    }

    public void SetFontStateColor(Color seleteTop, Color unSeleteTop, Color seleteBottom, Color unSeleteBottom)
    {
         seleteT = seleteTop;
         unSeleteT = unSeleteTop;
         seleteB = seleteBottom;
         unSeleteB = unSeleteBottom;
    }

    public void SetFontPosition(Vector3 stPos, Vector3 unStPos)
    {
        this.seleteLabelPos = stPos;
        this.unSeleteLabelPos = unStPos;
    }

    public void SetToggleName(string name)
    {
        this.font.text = name;
    }

    public bool IsFunctionActive
    { get; set; }

    /// <summary>
    /// 子类必须要实现其父类的组件获取
    /// </summary>
    /// <param name="viewGO"></param>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        this.font = this.mTransform.Find("Label").GetComponent<UILabel>();
        this.normalSprite = this.mTransform.GetComponent<UISprite>();
        this.seleteSprite = this.mTransform.Find("Sprite_selete").GetComponent<UISprite>();
        this.boxCollider = this.mTransform.GetComponent<BoxCollider>();
    }

    /// <summary>
    /// 更新显示
    /// </summary>
	public void UpdateView(bool isToggle)
	{
        // The selected sprite is hidden through alpha 0 rather than deactivation, so its
        // GameObject stays active in both states.
        this.seleteSprite.alpha = isToggle ? 1 : 0;
        this.font.gradientTop = isToggle ? seleteT : unSeleteT;
        this.font.gradientBottom = isToggle ? seleteB : unSeleteB;
        this.font.transform.localPosition = isToggle ? seleteLabelPos : unSeleteLabelPos;

        if (null != this.targeGo)
        {
            this.targeGo.SetActive(isToggle);
        }

        if (null != this.onFunction)
        {
            // Whenever a callback was given, it fires on every UpdateView call, including for
            // false, so refreshing a whole group reports each item's state.
            this.onFunction(ToggleValue, isToggle);
        }
	}


    public void SetToggleActive(bool isActive, bool isBoxCollider)
    {
        // Only the red channel changes: active gives white (1,1,1) and inactive gives (0,1,1),
        // with alpha at the Color constructor's default of 1. The collider flag is set
        // independently of the tint.
        this.normalSprite.color = new Color(isActive ? 1 : 0.0f, 1, 1);
        this.boxCollider.enabled = isBoxCollider;
    }

    /// <summary>
    /// 子类的内存释放一定要调用,父类调用，防止忘记写，导致内存泄漏
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        this.ToggleValue = 0;
        this.onFunction = null;
        this.font = null;
        this.normalSprite = null;
        this.seleteSprite = null;
        this.boxCollider = null;
        this.targeGo = null;

    }


}
