/*
 * Shows a short-lived combat tip made of a text label and an element sprite, which removes itself
 * after LIFE seconds. OnAwake finds both widgets and registers with AllUpdate, one of the
 * RefreshFile overloads fills in the content, and ZUpdate counts frame time and then calls
 * OnDestroy, which unregisters and destroys the view.
 */
using UnityEngine;
using UI;

public class NpcActiveTip : ItemBase, IZUpdate
{
    public const float LIFE = 3;
    public const string PATH = "UI/CombatUI/CombatTaixu/NpcActiveTip.prefab";
    [SerializeField] UILabel _labelFile;
    [SerializeField] UISprite _sprite_element;
    float _time = 0;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        _labelFile = this.mTransform.Find("LabelFile").GetComponent<UILabel>();
        _sprite_element = this.mTransform.Find("SpriteFont").GetComponent<UISprite>();
        AllUpdate.AddUpdate(this);
    }
    public override void OnDestroy()
    {
        // Unregistering first keeps AllUpdate from calling ZUpdate again on an object whose view
        // is being destroyed.
        AllUpdate.RemoveUpdate(this);
        if (null != mTransform)
        {
            UnityEngine.Object.Destroy(this.mTransform.gameObject);
            base.OnDestroy();
        }

        _labelFile = null;
        _sprite_element = null;
    }

    public void RefreshFile(string str)
    {
        _labelFile.text = str;
        _sprite_element.gameObject.SetActive(false);
    }

    public void RefreshFile(int round, HERO_ELEMENT element)
    {

        switch (element)
        {
            case HERO_ELEMENT.WIND:
                _sprite_element.spriteName = "wind";
                break;
            case HERO_ELEMENT.LIGHTNING:
                _sprite_element.spriteName = "ray";
                break;
            case HERO_ELEMENT.SEA:
                _sprite_element.spriteName = "water";
                break;
            case HERO_ELEMENT.FIRE:
                _sprite_element.spriteName = "fire";
                break;
        }
        // Element values outside the four cases keep the previous sprite name, and the sprite's
        // active state is left as it is.
        _labelFile.text = JSUtil.FormatUIString(409, round, "    ");

    }

    public void ZUpdate()
    {
        _time += Time.deltaTime;
        // At 60 frames per second deltaTime is about 0.0167, so roughly 180 frames reach LIFE of
        // 3.
        if (_time >= LIFE)
        {
            _time = 0;
            this.OnDestroy();
        }
    }
}
