using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The config database that CfgMgr reads. Each table is the file Tables/&lt;table&gt;.txt beside
/// the program: one row a line, the fields joined by CfgMgr's separator, the row id first. A table
/// is read on its first use and kept; a missing file is a table with no rows.
/// </summary>
public static class JsDBMgr
{
    public static string folder = Path.Combine(AppContext.BaseDirectory, "Tables");

    private static Dictionary<string, List<int>> _keys = new Dictionary<string, List<int>>();
    private static Dictionary<string, Dictionary<int, string>> _rows = new Dictionary<string, Dictionary<int, string>>();

    public static int GetCount(string table)
    {
        return GetKeys(table).Count;
    }

    public static List<int> GetKeys(string table)
    {
        Load(table);
        return _keys[table];
    }

    /// <summary>
    /// The whole row of id, or null when the table holds no such row.
    /// </summary>
    public static string GetInfo(string table, int id)
    {
        Load(table);
        string row;
        return _rows[table].TryGetValue(id, out row) ? row : null;
    }

    private static void Load(string table)
    {
        if (_keys.ContainsKey(table))
        {
            return;
        }
        List<int> keys = new List<int>();
        Dictionary<int, string> rows = new Dictionary<int, string>();
        string path = Path.Combine(folder, table + ".txt");
        if (File.Exists(path))
        {
            string[] lines = File.ReadAllLines(path);
            for (int n = 0; n < lines.Length; n++)
            {
                // A row whose line ends in a backslash goes on in the next line, joined by a line
                // break: a field that holds one (a fate's two-line description).
                string line = lines[n];
                while (line.EndsWith("\\") && n + 1 < lines.Length)
                {
                    line = line.Substring(0, line.Length - 1) + "\n" + lines[++n];
                }
                if (line.Length == 0)
                {
                    continue;
                }
                // The id is the leading integer of the row, up to the first separator.
                int end = 1;
                while (end < line.Length && char.IsDigit(line[end]))
                {
                    end++;
                }
                int id = int.Parse(line.Substring(0, end));
                keys.Add(id);
                rows.TryAdd(id, line);
            }
        }
        _keys.Add(table, keys);
        _rows.Add(table, rows);
    }
}
