using Xunit;

public class ConfigTableTests
{
    [Fact]
    public void CheckpointRowsAreReadFromTheShippedTable()
    {
        JSCCheckpointCfg main = CfgMgr.Instance.GetCheckpointCfg(100);
        Assert.Equal("MainUI", main.sceneName);
        Assert.Equal(-1, main.bigType);
        Assert.Null(CfgMgr.Instance.GetCheckpointCfg(5));
    }
}
