using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the model shown in each UI display slot. Nothing is rendered: a model is an object with
/// an AnimationRunner, which keeps the animation asked of it, and its place, turn and scale.
/// </summary>
public class UIModelDisplayMgr
{
	private static UIModelDisplayMgr instance;
	public static UIModelDisplayMgr Instance
	{
		get { return instance ?? (instance = new UIModelDisplayMgr()); }
	}

	private Dictionary<UIModelDisplayType, KeyValuePair<int, GameObject>> models = new Dictionary<UIModelDisplayType, KeyValuePair<int, GameObject>>();

	public void AttachObject(UIModelDisplayType type, int id, Action onFinish, bool isReload = false)
	{
		GameObject model = GetModel(type, id);
		if (model == null || isReload)
		{
			Detach(type);
			model = new GameObject("model_" + type + "_" + id);
			model.AddComponent<AnimationRunner>();
			models[type] = new KeyValuePair<int, GameObject>(id, model);
		}
		if (onFinish != null)
		{
			onFinish();
		}
	}

	public void Detach(UIModelDisplayType type)
	{
		KeyValuePair<int, GameObject> shown;
		if (models.TryGetValue(type, out shown))
		{
			UnityEngine.Object.Destroy(shown.Value);
			models.Remove(type);
		}
	}

	public GameObject GetModel(UIModelDisplayType type, int id)
	{
		KeyValuePair<int, GameObject> shown;
		return models.TryGetValue(type, out shown) && shown.Key == id ? shown.Value : null;
	}

	public AnimationRunner GetCurModelAnimation(UIModelDisplayType type, int id)
	{
		GameObject model = GetModel(type, id);
		return model == null ? null : model.GetComponent<AnimationRunner>();
	}

	public void PlayAniamtion(UIModelDisplayType type, int id, AnimationRunner.AniType aniType)
	{
		AnimationRunner runner = GetCurModelAnimation(type, id);
		if (runner != null)
		{
			runner.Play(aniType, 0f);
		}
	}

	/// <summary>Plays a named animation once; hero and monster models are kept alike here.</summary>
	public void PlayAniamtion(UIModelDisplayType type, int id, string aniName, bool isHero)
	{
		AnimationRunner runner = GetCurModelAnimation(type, id);
		if (runner != null)
		{
			runner.Play(aniName, 0f, false);
		}
	}

	public void PlayMonsterAniamtion(UIModelDisplayType type, int id, AnimationRunner.AniType aniType)
	{
		PlayAniamtion(type, id, aniType);
	}

	public void SetTransform(Vector3 pos, Vector3 rot, UIModelDisplayType type, int id, float scale = 1f)
	{
		GameObject model = GetModel(type, id);
		if (model != null)
		{
			model.transform.localPosition = pos;
			model.transform.localEulerAngles = rot;
			model.transform.localScale = Vector3.one * scale;
		}
	}

	public void SetActive(UIModelDisplayType type, int id, bool active)
	{
		GameObject model = GetModel(type, id);
		if (model != null)
		{
			model.SetActive(active);
		}
	}

	public void RelationSpin(SpinWithMouse spin, UIModelDisplayType type, int id)
	{
		GameObject model = GetModel(type, id);
		if (spin != null && model != null)
		{
			spin.target = model.transform;
		}
	}

	public void ChangeGaoliangShader(UIModelDisplayType type, int id, bool isGaoliang = true)
	{
		// The highlight is a shader of the drawn model; nothing is drawn here.
	}
}
