/*
 * Flash effect that is reused between plays. PlayEffect moves it to pos, shows effect_go and marks
 * it busy; 0.2 s later, ResetEffect hides it and marks it free. The owner picks instances whose
 * isFree is true.
 */
using UnityEngine;

namespace UI
{
    public class GISALightEffectItem : ItemBase
    {
        public const string NAME = "UI/GrabInterServiceUI/GISALightEffectItem.prefab";
        public bool isFree;//是否空闲中
        GameObject effect_go;
        private uint delayID;

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            effect_go = mTransform.Find("effect_go").gameObject;
            isFree = true;
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
            BehaviourUtil.StopCoroutine(delayID);
            effect_go = null;
            isFree = true;
        }

        public void PlayEffect(Vector3 pos)
        {
            delayID = BehaviourUtil.DelayCall(0.2f, ResetEffect);
            mTransform.localPosition = pos;
            isFree = false;
            effect_go.SetActive(true);
        }

        public void ResetEffect()
        {
            // Stops the pending delayed call, so a direct call before 0.2 s prevents a second
            // reset.
            BehaviourUtil.StopCoroutine(delayID);
            isFree = true;
            effect_go.SetActive(false);
        }
    }
}
