/*
 * Drives one die's visuals: a static face sprite named after CurIndex and a spinning sprite
 * animation, swapped by alpha, plus an Animation clip that moves the die. Play starts the spin and
 * stores the target face, Move starts a movement clip, and Stop reveals the stored face; Rest
 * returns to face 6.
 */
using UnityEngine;
using UI;

public class ShaiziItem : ItemBase
{
    //var
    public int CurIndex;

    private UISpriteAnimation _rotatAnima;
    private Animation _animation;
    private UISprite _sprite_rotat;
    private UISprite _sprite_normal;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        _animation = mTransform.GetComponent<Animation>();
        _rotatAnima = mTransform.Find("Sprite_rotat_shaizi").GetComponent<UISpriteAnimation>();
        _sprite_rotat = mTransform.Find("Sprite_rotat_shaizi").GetComponent<UISprite>();
        _sprite_normal = mTransform.Find("Sprite_shaizi").GetComponent<UISprite>();

        Rest();
    }

    public void Rest()
    {
        // Starts at 6; ShaiziMgr.PlayAgain treats any die whose CurIndex is 6 as already settled.
        CurIndex = 6;
        _rotatAnima.Pause();

        _sprite_rotat.color = new Color(1, 1, 1, 0);

        _sprite_normal.color = new Color(1, 1, 1, 1);
        _sprite_normal.spriteName = string.Format("{0}", CurIndex);
    }

    public void Play(int index, int jumpSpeed)
    {
        // Spin rate scales with jumpSpeed: 1 gives 30 frames per second, 5 gives 150.
        SetFramerate(30 * jumpSpeed);
        // Only stored here; the face sprite keeps its old name until Stop shows the new one.
        CurIndex = index;
        _rotatAnima.Play();

        _sprite_rotat.color = new Color(1, 1, 1, 1);
        _sprite_normal.color = new Color(1, 1, 1, 0);
    }

    public void Stop()
    {
        _animation.Stop();
        _animation.enabled = false;
        _rotatAnima.Pause();

        _sprite_rotat.color = new Color(1, 1, 1, 0);

        _sprite_normal.color = new Color(1, 1, 1, 1);
        _sprite_normal.spriteName = string.Format("{0}", CurIndex);
    }

    public void SetFramerate(int frame)
    {
        _rotatAnima.framesPerSecond = frame;
    }

    public void SetDepth(int depth)
    {
        _sprite_rotat.depth = depth;
        // The static face always sits 10 below the spinning sprite.
        _sprite_normal.depth = depth - 10;
    }

    public void Move(int ani, int index, int jumpSpeed)
    {
        string name = string.Format("type{0}_shaizi{1}", ani, index);
        _animation.enabled = true;
        // Clip names join the effect group and the die's 1-based slot, e.g. ani 2, index 3 plays
        // type2_shaizi3 at jumpSpeed times normal speed.
        _animation[name].speed = 1 * jumpSpeed;
        _animation.Play(name);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        _rotatAnima = null;
        _animation = null;

        _sprite_rotat = null;
        _sprite_normal = null;
    }
}
