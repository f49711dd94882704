using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// Each test works in a fresh folder as the working directory, so none may run in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds the scene as the example does: a character prefab and a LevelSetup that spawns copies of it.
public abstract class SceneTest : IDisposable
{
	readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
	readonly string previous = Directory.GetCurrentDirectory();
	protected readonly LevelSetup level;

	protected SceneTest()
	{
		Directory.CreateDirectory(folder);
		Directory.SetCurrentDirectory(folder);
		level = (LevelSetup) new GameObject("Level").AddComponent("LevelSetup");
		level.character_object = new GameObject("Character");
	}

	public void Dispose()
	{
		Directory.SetCurrentDirectory(previous);
		Directory.Delete(folder, true);
	}

	protected static List<object[]> Rows(string sql)
	{
		List<object[]> rows = new List<object[]>();
		using (SqliteConnection connection = new SqliteConnection("Data Source=InteractionDB.sqdb;Pooling=False"))
		{
			connection.Open();
			SqliteCommand command = connection.CreateCommand();
			command.CommandText = sql;
			using (SqliteDataReader reader = command.ExecuteReader())
			{
				while (reader.Read())
				{
					object[] row = new object[reader.FieldCount];
					reader.GetValues(row);
					rows.Add(row);
				}
			}
		}
		return rows;
	}

	protected static long Count(string table)
	{
		return (long) Rows("SELECT count(*) FROM " + table)[0][0];
	}
}
