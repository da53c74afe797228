// Part of the stand-in for the NGUI widget kit: a widget that shows one sprite of an atlas.
using UnityEngine;

public class UISprite : UIBasicSprite
{
    [SerializeField] UIAtlas mAtlas;
    [SerializeField] string mSpriteName = "";

    // A value the game keeps on the sprite.
    public object Data;

    // A prefab's sprite holds its atlas; a placeholder's is a blank one, as the art is not here,
    // holding blank frames of the sweep effect that the game's items name (tx1_000 to tx1_044), of
    // the tower stages' icon that the proving grounds' robots name (tower_stage), and of the hall of
    // fame's marks of difficulty, whose size the challenge screen reads.
    public UIAtlas atlas
    {
        get
        {
            if (mAtlas == null && gameObject != null && gameObject.placeholder)
            {
                mAtlas = Resources.Load<UIAtlas>("Atlas");
                for (int i = mAtlas.spriteList.Count; i < 45; i++)
                    mAtlas.spriteList.Add(new UISpriteData { name = "tx1_" + i.ToString("000") });
                foreach (string name in new[] { "tower_stage", "kunan", "putong", "rongyi" })
                    if (mAtlas.GetSprite(name) == null)
                        mAtlas.spriteList.Add(new UISpriteData { name = name, width = 100, height = 100 });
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
