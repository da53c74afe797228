/*
 * A pet entry in the recovery selection list for choosing the one pet to be reborn. Display is
 * left to PetItemBase, whose UpdateItem is called unchanged. A click records the pet's UiId in
 * shared recovery data and closes the selection face.
 */
using UnityEngine;

public class PetBeRebornItem : PetUI.PetItemBase
{
    public const string PATH = "UI/RecoveryUI/PetBeRebornItem.prefab";

    GameObject buttonSelete;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // The button sits under Obj_offse in the prefab, and this path must match it.
        buttonSelete = mTransform.Find("Obj_offse/Button_operation").gameObject;
        UIEventListener.Get(buttonSelete).onClick = OnClickSeleteBtn;
    }

    public override void UpdateItem(PetUnit ut) 
    {
        base.UpdateItem(ut);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        buttonSelete = null;
    }

    /// <summary>
    /// 点击选择按钮
    /// </summary>
    /// <param name="go"></param>
    void OnClickSeleteBtn(GameObject go) 
    {
        //请求选择回炉宠物       
        ALDAREX.GameDataMgr.recoveryData.CurSeleteBeRebornPetId = this.petUt.UiId;
        //关闭选择界面
        ALDAREX.FaceCenter.CloseRecoverySelectFace();
    }
}
