/// <summary>
/// Caches the Button_jump_go object found under mTransform during OnAwake and releases that
/// reference after the base teardown in OnDestroy.
/// </summary>
public class CameraShotUIPanel : UI.PanelBase
{

        [UnityEngine.HideInInspector]
        public UnityEngine.GameObject Button_jump_go;


    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake( viewGO );

		Button_jump_go = mTransform.Find("Button_jump_go").gameObject;
    }

	public override void OnDestroy()
    {
		base.OnDestroy();

		Button_jump_go = null;
	}
}
