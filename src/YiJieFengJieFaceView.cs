/// <summary>
/// Adds nothing to YiJieFengJieUIPanel; it only gives that panel its own view type.
/// </summary>
public class YiJieFengJieFaceView : YiJieFengJieUIPanel {
}
