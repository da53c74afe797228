/*
 * Animates one background sprite as a drifting cloud, a single bird or a group of three birds.
 * Init picks the kind, height, start delay and travel time at random, hides the object, then after
 * the delay shows it and starts the alpha and position tweens. The owner calls UpdateBird to flip
 * the bird sprites through 16 frames. OnDestroy stops any pending delayed call.
 */
using System;
using UI;
using UnityEngine;

public class CloudEffectItem : UI.ItemBase
{
	public const string PATH = "UI/CrossCityWarUI/CloudEffectItem.prefab";

	private UISprite uisprite;

	private UISprite uisprite02;

	private UISprite uisprite03;

	private TweenAlpha ta;

	private TweenPosition tp;

	private uint delay;

	public bool isBird;

	public bool isGroup;

	private float birdTime;

	private int index;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		uisprite = mTransform.GetComponent<UISprite>();
		uisprite02 = mTransform.Find("CloudEffect02").GetComponent<UISprite>();
		uisprite03 = mTransform.Find("CloudEffect03").GetComponent<UISprite>();
		ta = mTransform.GetComponent<TweenAlpha>();
		tp = mTransform.GetComponent<TweenPosition>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		BehaviourUtil.StopCoroutine(delay);
		uisprite = null;
		ta = null;
		tp = null;
	}

	public void Init()
	{
		isGroup = false;
		// There is about a 20% chance of a bird, and a bird then has about a 20% chance of being a
		// group, so roughly 0.2 × 0.2 = 4% of items are groups.
		isBird = UnityEngine.Random.Range(0f, 1f) > 0.8f;
		if (isBird)
		{
			uisprite.spriteName = "feiniaoaa0001";
			isGroup = UnityEngine.Random.Range(0f, 1f) > 0.8f;
		}
		else
		{
			uisprite.spriteName = "yun_1";
		}
		// The two extra sprites are shown only for a group and are kept hidden for clouds and
		// single birds.
		uisprite02.gameObject.SetActive(isGroup);
		uisprite03.gameObject.SetActive(isGroup);
		uisprite02.spriteName = "feiniaoaa0001";
		uisprite03.spriteName = "feiniaoaa0001";
		uisprite.MakePixelPerfect();
		// The height, start delay and travel time are drawn once per Init; the tween then runs
		// from x 500 to x 7000 at that fixed height over the chosen travel time.
		int posY = UnityEngine.Random.Range(-500, -4000);
		int delayTime = UnityEngine.Random.Range(0, 60);
		int moveTime = UnityEngine.Random.Range(30, 60);
		tp.from = new Vector3(500f, posY, 0f);
		tp.to = new Vector3(7000f, posY, 0f);
		tp.duration = moveTime;
		// The object stays hidden until the delayed call fires and starts both tweens together.
		mTransform.gameObject.SetActive(false);
		delay = BehaviourUtil.DelayCall(delayTime, delegate
		{
			mTransform.gameObject.SetActive(true);
			ta.PlayForward();
			tp.PlayForward();
		});
	}

	public void UpdateBird()
	{
		if (!isBird)
		{
			return;
		}
		birdTime += Time.deltaTime;
		// Frames advance once about 0.03 seconds have built up, not once per call. The timer is
		// reset to zero, so any overshoot is dropped.
		if (birdTime > 0.03f)
		{
			birdTime = 0f;
			uisprite.spriteName = GetBirdName(index);
			if (isGroup)
			{
				// The group members are offset by 3 and 5 frames so the three birds do not flap in
				// step. For example, index 14 gives frames 1 and 3 for the other two.
				uisprite02.spriteName = GetBirdName((index + 3) % 16);
				uisprite03.spriteName = GetBirdName((index + 5) % 16);
			}
			index++;
			if (index > 15)
			{
				index = 0;
			}
		}
	}

	public string GetBirdName(int _index)
	{
		// Pads the number to four digits, so 7 gives "feiniaoaa0007" and 12 gives "feiniaoaa0012".
		if (_index > 9)
		{
			return "feiniaoaa00" + _index;
		}
		return "feiniaoaa000" + _index;
	}
}
