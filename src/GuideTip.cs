/*
 * Shows one guide tip from its config row. OnAwake must run first to cache the label and the two
 * sprites. UpdateView then plays the row's sound, places and mirrors the tip, and starts a
 * typewriter effect on the text. OnFinish or SetFile size the frame sprite to the label, and the
 * stored sound id lets OnFinish and OnDestroy stop that sound.
 */
using CEvent;
using UnityEngine;
using UI;
using ZMG;

public class GuideTip
{
	public const string PATH = "UI/GuideUI/GuideTip.prefab";

    public GameObject gameObject;
	private UISprite _sprite_image;
	private UILabel _label_file;
	private LabelWriteEffect _writeEffect;

    public float WriteEffectSpeed = 0.02f;

	private UISprite _sprite_bg;
	private UISprite _sprite_dikuang;

	// 当前播放的声音的id
	private int soundID = 0;

	/// <summary>
	/// The head and frame sprites use this local position when the config's rot_y is exactly 180,
	/// and the right-hand position for any other value.
	/// </summary>
	private Vector3 _left_file_pos = new Vector3(-360, 52, 0);
	private Vector3 _right_file_pos = new Vector3(168, 52, 0);

	/// <summary>
	/// These are the offsets SetAnchor gives the frame sprite relative to the label, picked by the
	/// same rot_y == 180 test.
	/// </summary>
	private int[] _left_anchor_dikuang = new int[]{-235, -8, 50, 42 };
	private int[] _right_anchor_dikuang = new int[]{ -48, -8, 237, 42 };

	// Use this for initialization
	public void OnAwake (GameObject go)
	{
		gameObject = go;
		_label_file = gameObject.transform.Find ("Label_file").GetComponent<UILabel> ();
		_sprite_bg = gameObject.transform.Find ("Sprite_head").GetComponent<UISprite>();
		_sprite_dikuang = gameObject.transform.Find ("Sprite_dikuang").GetComponent<UISprite>();
	}

	public void UpdateView(int tipId)
	{
		JSCGuideTipCfg cfg = CfgMgr.Instance.GetGuideTipCfg (tipId);

		soundID = cfg.sound;

		ZMG.SoundMgr.PlaySound (soundID);

		gameObject.transform.localPosition = new Vector3 (cfg.pos_x, cfg.pos_y);

		_sprite_bg.transform.rotation = Quaternion.Euler (new Vector3 (0, cfg.rot_y, 0));

		// 通过rot_y判断朝向 设置_left_file_pos，_right_file_pos 和 
		// 通过rot_y判断朝向_label_file的pivot和anchor

		_sprite_bg.transform.localPosition = cfg.rot_y == 180 ? _left_file_pos : _right_file_pos;

		_sprite_dikuang.transform.localPosition = cfg.rot_y == 180 ? _left_file_pos : _right_file_pos;

		_label_file.text = cfg.file;

		int[] anchors = cfg.rot_y == 180 ? _left_anchor_dikuang : _right_anchor_dikuang;

		_sprite_dikuang.SetAnchor (_label_file.gameObject, anchors [0], anchors [1], anchors [2], anchors [3]);

		_label_file.pivot = UIWidget.Pivot.BottomLeft;

        //启动初始化
		_writeEffect = _label_file.gameObject.GetComponent<LabelWriteEffect>();
        // An effect component already on the label is reused, so repeated UpdateView calls don't
        // add more components.
        if (_writeEffect == null)
        {
            _writeEffect = _label_file.gameObject.AddComponent<LabelWriteEffect>();
        }
		_writeEffect.Play (cfg.file, WriteEffectSpeed);
        EDebug.Log("______________UpdateView");
	}

	public void OnFinish()
	{
		// 废弃声音
		ZMG.SoundMgr.StopSoundByID (soundID);

        // The frame height is the label height plus a 30 margin, so a 60-high label gives a
        // 90-high frame.
        _sprite_dikuang.height = _label_file.height + 30;
	}

	public void SetFile(string file)
	{
        _label_file.text = file;
		_sprite_dikuang.height = _label_file.height + 30;

        EDebug.Log("______________setFile");
    }

	public void OnDestroy()
	{
		ZMG.SoundMgr.StopSoundByID (this.soundID);

		_sprite_image = null;
		_label_file = null;

		GameObject.Destroy (gameObject);
		gameObject = null;

		GameObject.Destroy (_writeEffect);
		_writeEffect = null;

		_sprite_bg = null;
		_sprite_dikuang = null;
	}
}
