/// <summary>
/// Empty subclass of PeakTrialEmbattleUIPanel that adds no members of its own.
/// </summary>
public class PeakTrialEmbattleFaceView : PeakTrialEmbattleUIPanel
{
    
}
