/*
 * Floating damage-text effect that is reused between plays. PlayEffect marks it busy, moves it to
 * pos, sets the text and tweens the label upward by height from a random offset. After 0.8 s,
 * ResetEffect hides the label and marks it free again. The public isFree flag lets the owner pick
 * an idle instance.
 */
using System;
using UnityEngine;

namespace UI
{
    public class GISAHPEffectItem : ItemBase
    {
        public const string NAME = "UI/GrabInterServiceUI/GISAHPEffectItem.prefab";
        public bool isFree;//是否空闲中
        GameObject hp_go;
        UILabel hp_txt;
        /// <summary>
        /// Distance the label rises, in local units.
        /// </summary>
        const float height = 70;
        private TweenPosition tp;
        private uint delayID;

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            hp_go = mTransform.Find("hp_go").gameObject;
            hp_txt = hp_go.GetComponent<UILabel>();
            tp = hp_go.GetComponent<TweenPosition>();
            isFree = true;
        }
        public override void OnDestroy()
        {
            BehaviourUtil.StopCoroutine(delayID);
            base.OnDestroy();
            hp_go = null;
            hp_txt = null;
            tp = null;
            isFree = true;
        }
        /// <summary>
        ///播放出血效果
        /// </summary>
        /// <param name="info"></param>
        /// <param name="pos"></param>
        public void PlayEffect(string info, Vector3 pos)
        {
            isFree = false;
            // The reset is scheduled at 0.8 s, before the 0.9 s tween ends, so the label is hidden
            // shortly before the tween finishes.
            delayID = BehaviourUtil.DelayCall(0.8f, ResetEffect);
            mTransform.localPosition = pos;
            hp_go.SetActive(true);
            // Offsets are floats in the range -30 to 30; with x 10 and y -5 the tween runs from
            // (10, -5) to (10, 65).
            var x = UnityEngine.Random.Range(-30, 30f);
            var y = UnityEngine.Random.Range(-30, 30f);
            hp_txt.text = info;
            tp.from = new Vector3(x, 0 + y, 0);
            tp.to = new Vector3(x, height + y, 0);
            tp.duration = 0.9f;
            tp.ResetToBeginning();
            tp.PlayForward();
        }
        public void ResetEffect()
        {
            // Stops the pending delayed call, so a direct call before 0.8 s prevents a second
            // reset.
            BehaviourUtil.StopCoroutine(delayID);
            isFree = true;
            hp_go.SetActive(false);
        }
    }
}
