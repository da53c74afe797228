/// <summary>
/// Event names of the plot (story) flow: PLOT_END is raised when a plot closes, TRIGGER_PLOT asks
/// the fight to play the talk its PlotTermParam names.
/// </summary>
public class MsgPlot
{
    public const string PLOT_END = "PLOT_END";
    public const string TRIGGER_PLOT = "TRIGGER_PLOT";
}
