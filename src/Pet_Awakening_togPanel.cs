/*
 * Binds a tab view's labels, material slots, buttons and Sprite_redPoint_sp to fields. OnAwake
 * looks each one up by a fixed path under the view transform after the base setup, and OnDestroy
 * nulls them after the base teardown.
 */
using UI;
using UnityEngine;
public class Pet_Awakening_togPanel : UI.PanelBase {

    [HideInInspector]
    public UILabel Label_Currently_txt;
    [HideInInspector]
    public UILabel Label_nextLevel_txt;
    [HideInInspector]
    public UILabel Label_prompt_txt;
    [HideInInspector]
    public UILabel Label_att_key_txt;
    [HideInInspector]
    public UILabel Label_curAtt_txt;
    [HideInInspector]
    public UILabel Label_nextAtt_txt;
    [HideInInspector]
    public UILabel Label_speAtt_txt;
    [HideInInspector]
    public GameObject Obj_mat01_go;
    [HideInInspector]
    public UILabel Label_mat01_txt;
    [HideInInspector]
    public GameObject Obj_mat02_go;
    [HideInInspector]
    public UILabel Label_mat02_txt;
    [HideInInspector]
    public GameObject Button_Awakening_go;
    [HideInInspector]
    public GameObject Button_training_go;
    [HideInInspector]
    public UISprite Sprite_redPoint_sp;

   public override void OnAwake(GameObject viewGO)
    {
        // The base call runs before the lookups, which all go through the inherited mTransform.
        base.OnAwake(viewGO);

        // Obj_AwakeningLv, Obj_att, Obj_speAtt and Obj_operation are only path segments. No field
        // holds them, so they can't be toggled through this class, and renaming one breaks every
        // lookup beneath it.
        Label_Currently_txt = mTransform.Find("Obj_AwakeningLv/Label_Currently_txt").GetComponent<UILabel>();
        Label_nextLevel_txt = mTransform.Find("Obj_AwakeningLv/Label_nextLevel_txt").GetComponent<UILabel>();
        Label_prompt_txt = mTransform.Find("Obj_AwakeningLv/Label_prompt_txt").GetComponent<UILabel>();
        Label_att_key_txt = mTransform.Find("Obj_att/Label_att_key_txt").GetComponent<UILabel>();
        Label_curAtt_txt = mTransform.Find("Obj_att/Label_curAtt_txt").GetComponent<UILabel>();
        Label_nextAtt_txt = mTransform.Find("Obj_att/Label_nextAtt_txt").GetComponent<UILabel>();
        Label_speAtt_txt = mTransform.Find("Obj_speAtt/Label_speAtt_txt").GetComponent<UILabel>();
        Obj_mat01_go = mTransform.Find("Obj_operation/Obj_mat01_go").gameObject;
        // Each material label is found beneath its own slot object, so hiding Obj_mat01_go or
        // Obj_mat02_go also hides the label it holds.
        Label_mat01_txt = mTransform.Find("Obj_operation/Obj_mat01_go/Label_mat01_txt").GetComponent<UILabel>();
        Obj_mat02_go = mTransform.Find("Obj_operation/Obj_mat02_go").gameObject;
        Label_mat02_txt = mTransform.Find("Obj_operation/Obj_mat02_go/Label_mat02_txt").GetComponent<UILabel>();
        Button_Awakening_go = mTransform.Find("Obj_operation/Button_Awakening_go").gameObject;
        Button_training_go = mTransform.Find("Obj_operation/Button_training_go").gameObject;
        // Sprite_redPoint_sp is a child of the training button, not of the panel root, so it moves
        // and hides with that button.
        Sprite_redPoint_sp = mTransform.Find("Obj_operation/Button_training_go/Sprite_redPoint_sp").GetComponent<UISprite>();
    }



   public override void OnDestroy()
  {
        base.OnDestroy();

        // Only the references are dropped; the GameObjects themselves are not destroyed here.
        Label_Currently_txt = null;
        Label_nextLevel_txt = null;
        Label_prompt_txt = null;
        Label_att_key_txt = null;
        Label_curAtt_txt = null;
        Label_nextAtt_txt = null;
        Label_speAtt_txt = null;
        Obj_mat01_go = null;
        Label_mat01_txt = null;
        Obj_mat02_go = null;
        Label_mat02_txt = null;
        Button_Awakening_go = null;
        Button_training_go = null;
        Sprite_redPoint_sp = null;
    }
}
