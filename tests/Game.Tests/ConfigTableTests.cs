/*
 * Checks how CfgMgr reads and caches config tables: a direct lookup in the shipped checkpoint
 * table, a cache that a second call reuses, and a cache that a scene load empties. WithTables
 * points the static JsDBMgr.folder at a fresh temporary folder that holds one table file, and puts
 * the old folder back afterwards.
 */
using System.Collections.Generic;
using System.IO;
using CEvent;
using Xunit;
using ZMG;

/// <summary>
/// These tests change the static folder and the shared CfgMgr.Instance, and the Game collection
/// keeps them from running alongside other classes in that collection.
/// </summary>
[Collection("Game")]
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

    // Each test reads its own table from a folder of its own; the table stays kept for the run.
    static void WithTables(string table, string rows, System.Action<string> body)
    {
        string saved = JsDBMgr.folder;
        string folder = Path.Combine(Path.GetTempPath(), "tables-" + Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        string file = Path.Combine(folder, table + ".txt");
        File.WriteAllText(file, rows);
        JsDBMgr.folder = folder;
        try
        {
            body(file);
        }
        finally
        {
            // This runs in finally, so a failing assertion inside body still restores the folder
            // and deletes the temporary files.
            JsDBMgr.folder = saved;
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void ASecondCallDoesNotReadTheTableAgain()
    {
        // Rows are split by newline and fields by the `|' marker. By the assertions, row 1 gives
        // id 1, brow_name smile and character face_1.
        WithTables("brow", "1`|'smile`|'face_1`|'Smile\n2`|'cry`|'face_2`|'Cry\n", file =>
        {
            JSCBrowCfg first = CfgMgr.Instance.GetBrowCfg(1);
            Assert.Equal("face_1", first.character);

            // The file is rewritten after the first read. Row 1 stays the same object, row 2 is
            // still found as cry though the file no longer has it, and row 3, new in the file, is
            // not found.
            File.WriteAllText(file, "1`|'grin`|'face_9`|'Grin\n3`|'nod`|'face_3`|'Nod\n");
            Assert.Same(first, CfgMgr.Instance.GetBrowCfg(1));
            Assert.Equal("cry", CfgMgr.Instance.GetBrowCfg(2).brow_name);
            Assert.Null(CfgMgr.Instance.GetBrowCfg(3));
        });
    }

    [Fact]
    public void ASceneChangeEmptiesTheCacheAndTheNextCallFillsItAgain()
    {
        WithTables("help_word", "7`|'Tap to start\n8`|'Swipe to turn\n", file =>
        {
            Dictionary<int, JSCHelpWordCfg> dic = CfgMgr.Instance.GetHelpWordCfgDic();
            JSCHelpWordCfg row = dic[8];
            Assert.Equal(2, dic.Count);

            // SCENE_START_LOAD empties the very dictionary the caller holds. The next call refills
            // that same instance with new row objects read from the file.
            ZEventCenter.DispatchEvent(new ZEvent(SceneMgr.SCENE_START_LOAD, 1));
            Assert.Empty(dic);
            Assert.Same(dic, CfgMgr.Instance.GetHelpWordCfgDic());
            Assert.Equal("Swipe to turn", dic[8].content_id);
            Assert.NotSame(row, dic[8]);
        });
    }
}
