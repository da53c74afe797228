/// <summary>
/// Extends TeamUIPanel by fetching a RollNumber component from each of the panel's ATK, HP, DEF and
/// RES text objects and from their ATK_de, HP_de, DEF_de and RES_de counterparts. The components
/// are kept in public fields for other code to drive. OnDestroy runs the base teardown first and
/// then drops all eight references.
/// </summary>
public class TeamFaceView : TeamUIPanel {

    public RollNumber ATK_rn;
    public RollNumber HP_rn;
    public RollNumber DEF_rn;
    public RollNumber RES_rn;

    public RollNumber ATKDE_rn;
    public RollNumber HPDE_rn;
    public RollNumber DEFDE_rn;
    public RollNumber RESDE_rn;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake (viewGO);

        ATK_rn = ATK_txt.GetComponent<RollNumber> ();
        HP_rn  = HP_txt.GetComponent<RollNumber> ();
        DEF_rn = DEF_txt.GetComponent<RollNumber> ();
        RES_rn = RES_txt.GetComponent<RollNumber> ();

        ATKDE_rn = ATK_de_txt.GetComponent<RollNumber> ();
        HPDE_rn  = HP_de_txt.GetComponent<RollNumber> ();
        DEFDE_rn = DEF_de_txt.GetComponent<RollNumber> ();
        RESDE_rn = RES_de_txt.GetComponent<RollNumber> ();

    }    

    public override void OnDestroy()
    {
        base.OnDestroy ();
        ATK_rn = null;
        HP_rn  = null;
        DEF_rn = null;
        RES_rn = null;

        ATKDE_rn = null;
        HPDE_rn  = null;
        DEFDE_rn = null;
        RESDE_rn = null;
    }

}
