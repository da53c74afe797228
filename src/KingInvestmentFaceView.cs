/// <summary>
/// Empty view type that gets the king investment panel's widgets through inheritance.
/// </summary>
public class KingInvestmentFaceView : KingInvestmentUIPanel
{
}
