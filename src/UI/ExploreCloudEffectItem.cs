/*
 * Animates a decorative cloud sprite drifting across the explore map. Init picks one of two cloud
 * sprites at half alpha and a random height. It also sets a horizontal tween from x −500 to 2500
 * with a random duration. The object stays hidden until a random delayed call shows it and starts
 * the tween, and OnDestroy stops that pending call.
 */
using CEvent;
using UnityEngine;
using System;

namespace UI
{
    public class ExploreCloudEffectItem : ItemBase 
    {
    	public const string PATH = "UI/CrossCityWarUI/ExploreCloudEffectItem.prefab";

        UISprite uisprite;
        TweenAlpha ta;
        TweenPosition tp;
        /// <summary>
        /// Handle of the pending delayed call, kept so that OnDestroy can stop it.
        /// </summary>
        uint delay;
        public bool isBird;
        public bool isGroup;
        float birdTime;
        int index;
		public override void OnAwake(GameObject viewGO)
        {
			base.OnAwake(viewGO);
            uisprite = mTransform.GetComponent<UISprite>();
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
            // The int overload excludes its maximum, so this yields 1 or 2 and picks one of the
            // two sprites evenly.
            int tempI = UnityEngine.Random.Range(1, 3);
            uisprite.spriteName = tempI == 1? "yun_1" : "yun_2";
            uisprite.color = new Color(1f, 1f, 1f, 0.5f);
            uisprite.MakePixelPerfect();
            // The height is chosen between 100 and −1100, and both ends of the tween use it, so
            // the cloud moves straight across.
            int tempY = UnityEngine.Random.Range(100, -1100);
            int delayTime = UnityEngine.Random.Range(0 , 60);
            // Becomes the tween duration in seconds, an integer from 30 to 59.
            int tempTime = UnityEngine.Random.Range(30, 60);
            tp.from = new Vector3(-500,tempY,0);
            tp.to = new Vector3(2500,tempY,0);
            tp.duration = tempTime;
			// Hidden first, so the cloud appears only when the delayed call fires and starts the
			// tween.
			mTransform.gameObject.SetActive(false);
            delay = BehaviourUtil.DelayCall(delayTime,()=>{
                mTransform.gameObject.SetActive(true);
                tp.PlayForward();
            });
        }
    }
}
