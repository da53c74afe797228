/*
 * Binds thirty-nine descendants of the panel's view to public fields in OnAwake and nulls them all
 * in OnDestroy. The fields come in numbered sets that mirror the hierarchy: four tab sprites, each
 * with a label; four grade sprites, each holding a label and a GameObject; four icon widgets; and
 * five star sprites. Close, arrow, get-button and text widgets make up the rest.
 */
using UnityEngine;
using UI;

public class RecommendTeamUIPanel : PanelBase
{
    /// <summary>
    /// Button_close_go and title_txt are looked up under an unbound bg node; the close control is
    /// held as a GameObject, not a button component.
    /// </summary>
    [HideInInspector] public GameObject Button_close_go;
    [HideInInspector] public UILabel title_txt;
    [HideInInspector] public GameObject tab_go;
    /// <summary>
    /// Each tab sprite btn_N_sp has one label btn_N_1_txt as its child, for N from 1 to 4; a fifth
    /// tab would need a new field pair, a lookup pair in OnAwake and two null assignments in
    /// OnDestroy.
    /// </summary>
    [HideInInspector] public UISprite btn_1_sp;
    [HideInInspector] public UILabel btn_1_1_txt;
    [HideInInspector] public UISprite btn_2_sp;
    [HideInInspector] public UILabel btn_2_1_txt;
    [HideInInspector] public UISprite btn_3_sp;
    [HideInInspector] public UILabel btn_3_1_txt;
    [HideInInspector] public UISprite btn_4_sp;
    [HideInInspector] public UILabel btn_4_1_txt;
    [HideInInspector] public UISprite btn_left_sp;
    [HideInInspector] public UISprite btn_right_sp;
    [HideInInspector] public UILabel content_txt;
    [HideInInspector] public UILabel num_txt;
    [HideInInspector] public UILabel name_txt;
    /// <summary>
    /// Each grade slot N (1 to 4) binds a sprite under the grade node, plus a label and a
    /// GameObject that are children of that sprite, so the three fields for one slot share a parent
    /// path.
    /// </summary>
    [HideInInspector] public UISprite grade1_sp;
    [HideInInspector] public UILabel grade1_txt;
    [HideInInspector] public GameObject gradeModel1_go;
    [HideInInspector] public UISprite grade2_sp;
    [HideInInspector] public UILabel grade2_txt;
    [HideInInspector] public GameObject gradeModel2_go;
    [HideInInspector] public UISprite grade3_sp;
    [HideInInspector] public UILabel grade3_txt;
    [HideInInspector] public GameObject gradeModel3_go;
    [HideInInspector] public UISprite grade4_sp;
    [HideInInspector] public UILabel grade4_txt;
    [HideInInspector] public GameObject gradeModel4_go;
    /// <summary>
    /// The four icon slots are bound as plain UIWidget under an Icons node, not as sprites or
    /// labels.
    /// </summary>
    [HideInInspector] public UIWidget Icon1_inicon;
    [HideInInspector] public UIWidget Icon2_inicon;
    [HideInInspector] public UIWidget Icon3_inicon;
    [HideInInspector] public UIWidget Icon4_inicon;
    [HideInInspector] public UISprite getBtn_sp;
    [HideInInspector] public UILabel getLable_txt;
    /// <summary>
    /// Five star sprites under stars, one field each; the number of stars is fixed by these fields
    /// and their lookups.
    /// </summary>
    [HideInInspector] public UISprite star1_sp;
    [HideInInspector] public UISprite star2_sp;
    [HideInInspector] public UISprite star3_sp;
    [HideInInspector] public UISprite star4_sp;
    [HideInInspector] public UISprite star5_sp;
    public override void OnAwake(GameObject viewGO)
    {
        // After the base call every lookup reads mTransform; a missing node makes Find return null
        // and throws at .gameObject or GetComponent, leaving every field after it unset.
        base.OnAwake(viewGO);
        Button_close_go = mTransform.Find("bg/Button_close_go").gameObject;
        title_txt = mTransform.Find("bg/title_txt").GetComponent<UILabel>();
        tab_go = mTransform.Find("tab_go").gameObject;
        btn_1_sp = mTransform.Find("tab_go/btn_1_sp").GetComponent<UISprite>();
        btn_1_1_txt = mTransform.Find("tab_go/btn_1_sp/btn_1_1_txt").GetComponent<UILabel>();
        btn_2_sp = mTransform.Find("tab_go/btn_2_sp").GetComponent<UISprite>();
        btn_2_1_txt = mTransform.Find("tab_go/btn_2_sp/btn_2_1_txt").GetComponent<UILabel>();
        btn_3_sp = mTransform.Find("tab_go/btn_3_sp").GetComponent<UISprite>();
        btn_3_1_txt = mTransform.Find("tab_go/btn_3_sp/btn_3_1_txt").GetComponent<UILabel>();
        btn_4_sp = mTransform.Find("tab_go/btn_4_sp").GetComponent<UISprite>();
        btn_4_1_txt = mTransform.Find("tab_go/btn_4_sp/btn_4_1_txt").GetComponent<UILabel>();
        // The left and right arrow sprites are top-level nodes, outside the tab group.
        btn_left_sp = mTransform.Find("btn_left_sp").GetComponent<UISprite>();
        btn_right_sp = mTransform.Find("btn_right_sp").GetComponent<UISprite>();
        content_txt = mTransform.Find("content_txt").GetComponent<UILabel>();
        num_txt = mTransform.Find("num_txt").GetComponent<UILabel>();
        // name_txt is looked up under nameBg, which itself gets no field.
        name_txt = mTransform.Find("nameBg/name_txt").GetComponent<UILabel>();
        grade1_sp = mTransform.Find("grade/grade1_sp").GetComponent<UISprite>();
        grade1_txt = mTransform.Find("grade/grade1_sp/grade1_txt").GetComponent<UILabel>();
        gradeModel1_go = mTransform.Find("grade/grade1_sp/gradeModel1_go").gameObject;
        grade2_sp = mTransform.Find("grade/grade2_sp").GetComponent<UISprite>();
        grade2_txt = mTransform.Find("grade/grade2_sp/grade2_txt").GetComponent<UILabel>();
        gradeModel2_go = mTransform.Find("grade/grade2_sp/gradeModel2_go").gameObject;
        grade3_sp = mTransform.Find("grade/grade3_sp").GetComponent<UISprite>();
        grade3_txt = mTransform.Find("grade/grade3_sp/grade3_txt").GetComponent<UILabel>();
        gradeModel3_go = mTransform.Find("grade/grade3_sp/gradeModel3_go").gameObject;
        grade4_sp = mTransform.Find("grade/grade4_sp").GetComponent<UISprite>();
        grade4_txt = mTransform.Find("grade/grade4_sp/grade4_txt").GetComponent<UILabel>();
        gradeModel4_go = mTransform.Find("grade/grade4_sp/gradeModel4_go").gameObject;
        Icon1_inicon = mTransform.Find("Icons/Icon1_inicon").GetComponent<UIWidget>();
        Icon2_inicon = mTransform.Find("Icons/Icon2_inicon").GetComponent<UIWidget>();
        Icon3_inicon = mTransform.Find("Icons/Icon3_inicon").GetComponent<UIWidget>();
        Icon4_inicon = mTransform.Find("Icons/Icon4_inicon").GetComponent<UIWidget>();
        // getLable_txt is looked up by that exact spelling, which must match the node name in the
        // view.
        getBtn_sp = mTransform.Find("getBtn_sp").GetComponent<UISprite>();
        getLable_txt = mTransform.Find("getBtn_sp/getLable_txt").GetComponent<UILabel>();
        star1_sp = mTransform.Find("stars/star1_sp").GetComponent<UISprite>();
        star2_sp = mTransform.Find("stars/star2_sp").GetComponent<UISprite>();
        star3_sp = mTransform.Find("stars/star3_sp").GetComponent<UISprite>();
        star4_sp = mTransform.Find("stars/star4_sp").GetComponent<UISprite>();
        star5_sp = mTransform.Find("stars/star5_sp").GetComponent<UISprite>();
    }

    public override void OnDestroy()
    {
        // Base cleanup runs first; then each of the thirty-nine fields is set to null, one for one
        // with the OnAwake bindings, so a field added above also needs a line here.
        base.OnDestroy();
        Button_close_go = null;
        title_txt = null;
        tab_go = null;
        btn_1_sp = null;
        btn_1_1_txt = null;
        btn_2_sp = null;
        btn_2_1_txt = null;
        btn_3_sp = null;
        btn_3_1_txt = null;
        btn_4_sp = null;
        btn_4_1_txt = null;
        btn_left_sp = null;
        btn_right_sp = null;
        content_txt = null;
        num_txt = null;
        name_txt = null;
        grade1_sp = null;
        grade1_txt = null;
        gradeModel1_go = null;
        grade2_sp = null;
        grade2_txt = null;
        gradeModel2_go = null;
        grade3_sp = null;
        grade3_txt = null;
        gradeModel3_go = null;
        grade4_sp = null;
        grade4_txt = null;
        gradeModel4_go = null;
        Icon1_inicon = null;
        Icon2_inicon = null;
        Icon3_inicon = null;
        Icon4_inicon = null;
        getBtn_sp = null;
        getLable_txt = null;
        star1_sp = null;
        star2_sp = null;
        star3_sp = null;
        star4_sp = null;
        star5_sp = null;
    }
}
