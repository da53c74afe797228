/// <summary>
/// Left is 0, so a default value reads as Left; Center is 1 and Right 2.
/// </summary>
public enum UpdateType {
	Left,
	Center,
	Right
}
