// Part of the stand-in for the NGUI widget kit: a widget that shows a whole texture.
using UnityEngine;

public class UITexture : UIBasicSprite
{
    [SerializeField] Texture mTexture;

    public Texture mainTexture
    {
        get { return mTexture; }
        set { mTexture = value; }
    }

    // Shows the texture of that name.
    public void UpdateTexture(string name)
    {
        mainTexture = Resources.Load<Texture>(name);
    }
}
