using System;
using System.Data;
using Microsoft.Data.Sqlite;

// The scripts' SQLite helper: each caller opens the file, runs its SQL and closes it again.
[Serializable]
public class dbAccess
{
	public SqliteConnection connection;
	
	public virtual void OpenDB(string path)
	{
		// The file is made when it is missing.
		connection = new SqliteConnection("Data Source=" + path + ";Pooling=False");
		connection.Open();
	}

	public virtual IDataReader BasicQuery(string query, bool returnReader)
	{
		SqliteCommand command = connection.CreateCommand();
		command.CommandText = query;
		if (returnReader)
		{
			return command.ExecuteReader();
		}
		
		command.ExecuteNonQuery();
		return null;
	}

	public virtual void CreateTable(string name, UnityScript.Lang.Array columnNames, UnityScript.Lang.Array columnTypes)
	{
		string columns = string.Empty;
		for (int i = 0; (i < columnNames.length); i += 1)
		{
			columns += ((i > 0) ? ", " : string.Empty) + columnNames[i] + " " + columnTypes[i];
		}
		
		BasicQuery("CREATE TABLE " + name + " (" + columns + ")", false);
	}

	public virtual void InsertInto(string tableName, UnityScript.Lang.Array values)
	{
		// Each value comes in as SQL literal text already ('Thalk', 100, null) and is placed as
		// given.
		BasicQuery("INSERT INTO " + tableName + " VALUES (" + string.Join(", ", values.ToArray()) + ")", false);
	}

	public virtual void CloseDB()
	{
		connection.Close();
	}
}
