/*
 * An arrow-style guide tip box. OnAwake caches the arrow sprite and its label. Each UpdateView
 * overload reads a tip config, sets the text and turns the arrow by the config's rot_x and rot_y,
 * and the two differ only in where the position comes from.
 */
using CEvent;
using UnityEngine;
using UI;
using ZMG;

public class GuideTipBoxItem
{
	public const string PATH = "UI/GuideUI/GuideTipBox.prefab";

    public GameObject gameObject;

	private UISprite _sprite_bg;
	private UILabel _label_file;

	// Use this for initialization
	public void OnAwake (GameObject go)
	{
		gameObject = go;

		_sprite_bg = GameObjectVisitor.FindChild(go, "arrowsUp_sp").GetComponent<UISprite>();
		_label_file = GameObjectVisitor.FindChild(go, "arrowsUp_txt").GetComponent<UILabel>();
	}

	public void UpdateView(int tipId)
	{
        JSCGuideTipCfg cfg = CfgMgr.Instance.GetGuideTipCfg (tipId);

		gameObject.transform.localPosition = new Vector3 (cfg.pos_x, cfg.pos_y, 0);

		_label_file.text = cfg.file;
		// The label y follows rot_x: 24 when rot_x is 0 and -17 for any other value, while x stays
		// at -102.
		_label_file.transform.localPosition = new Vector3 (-102, cfg.rot_x == 0 ? 24 : -17, 0);

		_sprite_bg.transform.rotation = Quaternion.Euler (new Vector3 (cfg.rot_x, cfg.rot_y, 0));
	}

	public void UpdateView(int tipId, Vector3 pos, bool isLocal = true)
	{
        JSCGuideTipCfg cfg = CfgMgr.Instance.GetGuideTipCfg (tipId);

		// isLocal chooses between parent-relative and world placement for pos, and the config's
		// pos_x and pos_y are not used in this overload.
		if(isLocal)
		{
			gameObject.transform.localPosition = pos;
		}
		else
		{
			gameObject.transform.position = pos;
		}

		_label_file.text = cfg.file;
		_label_file.transform.localPosition = new Vector3 (-102, cfg.rot_x == 0 ? 24 : -17, 0);

		_sprite_bg.transform.rotation = Quaternion.Euler (new Vector3 (cfg.rot_x, cfg.rot_y, 0));
	}

	public void OnDestroy()
	{
		_sprite_bg = null;
		_label_file = null;

		GameObject.Destroy (this.gameObject);
		this.gameObject = null;
	}
}
