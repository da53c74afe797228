// Part of the stand-in for the NGUI widget kit: a widget that shows one sprite of an atlas.
using UnityEngine;

public class UISprite : UIBasicSprite
{
    [SerializeField] UIAtlas mAtlas;
    [SerializeField] string mSpriteName = "";

    // A value the game keeps on the sprite.
    public object Data;

    // A prefab's sprite holds its atlas; a placeholder's is a blank one, as the art is not here,
    // holding blank frames of the sweep effect that the game's items name (tx1_000 to tx1_044)
    // and of the tower stages' icon that the proving grounds' robots name (tower_stage).
    public UIAtlas atlas
    {
        get
        {
            if (mAtlas == null && gameObject != null && gameObject.placeholder)
            {
                mAtlas = Resources.Load<UIAtlas>("Atlas");
                for (int i = mAtlas.spriteList.Count; i < 45; i++)
                    mAtlas.spriteList.Add(new UISpriteData { name = "tx1_" + i.ToString("000") });
                if (mAtlas.GetSprite("tower_stage") == null)
                    mAtlas.spriteList.Add(new UISpriteData { name = "tower_stage" });
            }
            return mAtlas;
        }
        set { mAtlas = value; }
    }

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value ?? ""; }
    }

    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        UISpriteData sprite = mAtlas == null ? null : mAtlas.GetSprite(mSpriteName);
        if (sprite != null) SetDimensions(sprite.width, sprite.height);
    }
}
