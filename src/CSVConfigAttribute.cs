using System;

/// <summary>
/// Names the config table that a row class is read from, and the field that keys its rows.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class CSVConfigAttribute : Attribute
{
	public string tableName;
	public string keyName;

	public CSVConfigAttribute(string tableName, string keyName)
	{
		this.tableName = tableName;
		this.keyName = keyName;
	}
}
