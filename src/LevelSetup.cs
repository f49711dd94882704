/*
 * Builds and seeds a local SQLite file of characters, their topic opinions and pairwise
 * relationships, then spawns one scene object per stored character. On Start it creates any of the
 * three tables that are missing and seeds data. Seeding happens only while the characters table's
 * highest ID is below 4, so most later starts add no rows. The seed steps run in order: people,
 * families, opinions, relationships, because each later step reads rows the earlier ones wrote.
 * Every method opens its own connection through the shared db field and closes it before
 * returning. Relationship_Update then feeds Calculate_Favour, which rewrites a character's allies
 * and enemies lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class LevelSetup : MonoBehaviour
{
	/// <summary>
	/// Reassigned to a fresh instance by each method, so it holds no state between calls.
	/// </summary>
	public dbAccess db;
	
	/// <summary>
	/// Scratch values reused by Start for each table it creates; columnValues holds the SQL type
	/// for the column at the same index in columnNames.
	/// </summary>
	public string tableName;
	public UnityScript.Lang.Array columnNames;
	public UnityScript.Lang.Array columnValues;
	
	/// <summary>
	/// Template cloned once per character by Create_Character_Objects; it must be assigned before
	/// Start runs.
	/// </summary>
	public GameObject character_object;
	
	public virtual void Start()
	{
		// When the file already exists, each table is created only if Check_Table reports it
		// absent; otherwise all three are created without checking.
		if (File.Exists("InteractionDB.sqdb"))
		{
			if (!Check_Table("characters"))
			{
				db = new dbAccess();
				db.OpenDB("InteractionDB.sqdb");
				tableName = "characters";
				columnNames = new UnityScript.Lang.Array(new string[]{"character_ID", "first_name", "last_name", "age", "gender", "health", "allies", "enemies", "family", "tolerance_level", "leeway"});
				columnValues = new UnityScript.Lang.Array(new string[]{"integer", "text", "text", "integer", "text", "integer", "text", "text", "text", "real", "real"});
				db.CreateTable(tableName, columnNames, columnValues);
				
				db.CloseDB();
			}
			
			if (!Check_Table("opinions"))
			{
				db = new dbAccess();
				db.OpenDB("InteractionDB.sqdb");
				tableName = "opinions";
				columnNames = new UnityScript.Lang.Array(new string[]{"opinion_ID", "character_ID", "topic", "likes", "dislikes", "ramp", "tolerance", "enjoyment"});
				columnValues = new UnityScript.Lang.Array(new string[]{"integer", "integer", "text", "text", "text", "real", "real", "real"});
				db.CreateTable(tableName, columnNames, columnValues);
				
				db.CloseDB();
			}
			
			if (!Check_Table("relationships"))
			{
				db = new dbAccess();
				db.OpenDB("InteractionDB.sqdb");
				tableName = "relationships";
				columnNames = new UnityScript.Lang.Array(new string[]{"relationship_ID", "opinion_ID", "character_ID", "aquaintance_ID", "latest_impact", "ticks", "aggravation"});
				columnValues = new UnityScript.Lang.Array(new string[]{"integer", "integer", "integer", "integer", "text", "real", "real"});
				db.CreateTable(tableName, columnNames, columnValues);
				
				db.CloseDB();
			}
		}
		else
		{
			db = new dbAccess();
			db.OpenDB("InteractionDB.sqdb");
			tableName = "characters";
			columnNames = new UnityScript.Lang.Array(new string[]{"character_ID", "first_name", "last_name", "age", "gender", "health", "allies", "enemies", "family", "tolerance_level", "leeway"});
			columnValues = new UnityScript.Lang.Array(new string[]{"integer", "text", "text", "integer", "text", "integer", "text", "text", "text", "real", "real"});
			db.CreateTable(tableName, columnNames, columnValues);
			
			db.CloseDB();
			
			db = new dbAccess();
			db.OpenDB("InteractionDB.sqdb");
			tableName = "opinions";
			columnNames = new UnityScript.Lang.Array(new string[]{"opinion_ID", "character_ID", "topic", "likes", "dislikes", "ramp", "tolerance", "enjoyment"});
			columnValues = new UnityScript.Lang.Array(new string[]{"integer", "integer", "text", "text", "text", "real", "real", "real"});
			db.CreateTable(tableName, columnNames, columnValues);
			
			db.CloseDB();
			
			db = new dbAccess();
			db.OpenDB("InteractionDB.sqdb");
			tableName = "relationships";
			columnNames = new UnityScript.Lang.Array(new string[]{"relationship_ID", "opinion_ID", "character_ID", "aquaintance_ID", "latest_impact", "ticks", "aggravation"});
			columnValues = new UnityScript.Lang.Array(new string[]{"integer", "integer", "integer", "integer", "text", "real", "real"});
			db.CreateTable(tableName, columnNames, columnValues);
			
			db.CloseDB();
		}
		
		// Runs in both branches, so seeding and spawning happen on every start, with the seeding
		// guarded inside Default_People.
		Default_People();
		Create_Character_Objects();
	}

	public virtual void Update()
	{
	}

	public virtual bool Check_Table(object table)
	{
		db = new dbAccess();
		db.OpenDB("InteractionDB.sqdb");
		// Any single quote in the name is doubled so the name stays one SQL string literal; a
		// matching row in sqlite_master means the table exists.
		IDataReader reader = db.BasicQuery("SELECT name FROM sqlite_master WHERE type='table' AND name='" + Convert.ToString(table).Replace("'", "''") + "'", true);
		UnityScript.Lang.Array arr = new UnityScript.Lang.Array();
		while (reader.Read())
		{
			arr.Push(reader.GetString(0));
		}
		
		bool test;
		if (arr.length > 0)
		{
			test = true;
		}
		else
		{
			test = false;
		}
		
		db.CloseDB();
		return test;
	}

	/// <summary>
	/// Returns the query's rows, so callers read element 0; on an empty table SQL max yields NULL,
	/// which arrives as DBNull and which callers replace with a default.
	/// </summary>
	public virtual UnityScript.Lang.Array Max_Element(object table, object column)
	{
		db = new dbAccess();
		db.OpenDB("InteractionDB.sqdb");
		IDataReader reader = db.BasicQuery("SELECT max(" + column + ") FROM " + table, true);
		UnityScript.Lang.Array arr = new UnityScript.Lang.Array();
		while (reader.Read())
		{
			arr.Push(reader.GetValue(0));
		}
		
		db.CloseDB();
		return arr;
	}

	public virtual void Default_People()
	{
		UnityScript.Lang.Array firstnames = new UnityScript.Lang.Array(new string[]{"Thalk", "Morden", "Laena", "Crysten"});
		UnityScript.Lang.Array lastnames = new UnityScript.Lang.Array(new string[]{"Smith", "Stone", "Seestern", "Carp"});
		object max = Max_Element("characters", "character_ID")[0];
		if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetTypeOf(max), typeof(DBNull)))
		{
			// An empty table starts IDs at 1, so four new people get IDs 1 to 4.
			max = 1;
		}
		
		// With four or more IDs already present, nothing is added and the family, opinion and
		// relationship steps are skipped too.
		if (Convert.ToInt32(max) < 4)
		{
			db = new dbAccess();
			db.OpenDB("InteractionDB.sqdb");
			string table = "characters";
			for (int i = 0; (i < firstnames.length); i += 1)
			{
				int ID = (Convert.ToInt32(max) + i);
				// Names are drawn independently with repetition, so several characters can share a
				// last name, which is what Create_Families groups on; Random.Range with ints
				// excludes the upper bound, so ages fall in 1 to 40.
				object fn = firstnames[UnityEngine.Random.Range(0, firstnames.length)];
				object ln = lastnames[UnityEngine.Random.Range(0, lastnames.length)];
				int age = UnityEngine.Random.Range(1, 41);
				string gender = null;
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					gender = "Male";
				}
				else
				{
					gender = "Female";
				}
				
				// Values go into the insert in column order: health 100, allies, enemies and
				// family as SQL null, tolerance_level 2 and leeway 3.
				UnityScript.Lang.Array insert = new UnityScript.Lang.Array(new object[] {string.Empty + ID, "'" + fn + "'", "'" + ln + "'", "'" + age + "'", "'" + gender + "'", "100", "null", "null", "null", "2", "3"});
				db.InsertInto(table, insert);
			}
			
			db.CloseDB();
			Create_Families();
			Default_Opinions();
			Default_Relations();
		}
	}

	/// <summary>
	/// Writes each character's family column as a comma-separated list of the other IDs that share
	/// that character's last name.
	/// </summary>
	public virtual void Create_Families()
	{
		// Get character ids with last names
		db = new dbAccess();
		db.OpenDB("InteractionDB.sqdb");
		IDataReader reader = db.BasicQuery("SELECT character_ID, last_name FROM characters", true);
		UnityScript.Lang.Array pairs = new UnityScript.Lang.Array();
		while (reader.Read())
		{
			UnityScript.Lang.Array pair = new UnityScript.Lang.Array();
			for (int i = 0; (i < reader.FieldCount); i += 1)
			{
				pair.Push(reader.GetValue(i));
			}
			
			pairs.Push(pair);
		}
		
		for (int i = 0; (i < pairs.length); i += 1)
		{
			object id = new UnityScript.Lang.Array(new object[] {pairs[i]})[0];
			object lastname = new UnityScript.Lang.Array(new object[] {pairs[i]})[1];
			// All rows with the same last name are fetched, and the character's own ID is skipped
			// below. For example, if IDs 1 and 3 are both Smith, 1 gets "3" and 3 gets "1", while
			// a unique last name gets an empty string.
			IDataReader reader2 = db.BasicQuery("SELECT character_ID FROM characters WHERE last_name='" + Convert.ToString(lastname).Replace("'", "''") + "'", true);
			UnityScript.Lang.Array ids = new UnityScript.Lang.Array();
			while (reader2.Read())
			{
				ids.Push(reader2.GetValue(0));
			}
			
			string family_ids = string.Empty;
			for (int n = 0; (n < ids.length); n += 1)
			{
				if (!RuntimeServices.EqualityOperator(ids[n], id))
				{
					if (family_ids.Length > 0)
					{
						family_ids = family_ids + "," + ids[n];
					}
					else
					{
						family_ids = family_ids + ids[n];
					}
				}
			}
			
			db.BasicQuery("UPDATE characters SET family='" + family_ids + "' WHERE character_ID=" + id, false);
		}
		
		db.CloseDB();
	}

	/// <summary>
	/// Adds four opinions for every stored character, one per topic, with IDs continuing after the
	/// current maximum.
	/// </summary>
	public virtual void Default_Opinions()
	{
		// Find max ID num
		object max = Max_Element("opinions", "opinion_ID")[0];
		if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetTypeOf(max), typeof(DBNull)))
		{
			max = 0;
		}
		
		db = new dbAccess();
		db.OpenDB("InteractionDB.sqdb");
		IDataReader characters = db.BasicQuery("SELECT character_ID FROM characters", true);
		UnityScript.Lang.Array ids = new UnityScript.Lang.Array();
		while (characters.Read())
		{
			ids.Push(characters.GetValue(0));
		}
		
		UnityScript.Lang.Array topics = new UnityScript.Lang.Array(new string[]{"race", "religion", "politics", "family"});
		int max_int = Convert.ToInt32(max);
		// With four characters and an empty table, opinion IDs run from 1 to 16.
		for (int b = 0; (b < ids.length); b += 1)
		{
			for (int i = 0; (i < topics.length); i += 1)
			{
				max_int += 1;
				object id = ids[b];
				float ramp = 0.1f;
				float tolerance = 2;
				float enjoyment = 2;
				object topic = topics[i];
				string likes = null;
				string dislikes = null;
				if (RuntimeServices.EqualityOperator(topic, "race"))
				{
					UnityScript.Lang.Array likesdislikes = new UnityScript.Lang.Array(new string[]{"black", "white", "asian"});
					likes = (string) likesdislikes[UnityEngine.Random.Range(0, likesdislikes.length)];
					// The liked value is removed before dislikes is drawn, so the two always
					// differ; the family topic has only two options, so dislikes is simply the
					// other one.
					likesdislikes.Remove(likes);
					dislikes = (string) likesdislikes[UnityEngine.Random.Range(0, likesdislikes.length)];
				}
				else if (RuntimeServices.EqualityOperator(topic, "religion"))
				{
					UnityScript.Lang.Array likesdislikes = new UnityScript.Lang.Array(new string[]{"catholic", "muslim", "atheist"});
					likes = (string) likesdislikes[UnityEngine.Random.Range(0, likesdislikes.length)];
					likesdislikes.Remove(likes);
					dislikes = (string) likesdislikes[UnityEngine.Random.Range(0, likesdislikes.length)];
				}
				else if (RuntimeServices.EqualityOperator(topic, "politics"))
				{
					UnityScript.Lang.Array likesdislikes = new UnityScript.Lang.Array(new string[]{"conservative", "liberal", "other"});
					likes = (string) likesdislikes[UnityEngine.Random.Range(0, likesdislikes.length)];
					likesdislikes.Remove(likes);
					dislikes = (string) likesdislikes[UnityEngine.Random.Range(0, likesdislikes.length)];
				}
				else if (RuntimeServices.EqualityOperator(topic, "family"))
				{
					UnityScript.Lang.Array likesdislikes = new UnityScript.Lang.Array(new string[]{"yes", "no"});
					likes = (string) likesdislikes[UnityEngine.Random.Range(0, likesdislikes.length)];
					likesdislikes.Remove(likes);
					dislikes = (string) likesdislikes[UnityEngine.Random.Range(0, likesdislikes.length)];
				}
				
				// ramp is formatted with the invariant culture so a comma decimal separator cannot
				// split the value list.
				string insert = string.Empty + max_int + ", " + id + ", '" + topic + "', '" + likes + "', '" + dislikes + "', " + ramp.ToString(CultureInfo.InvariantCulture) + ", " + tolerance + ", " + enjoyment;
				db.BasicQuery("INSERT INTO opinions VALUES (" + insert + ")", false);
			}
		}
		
		db.CloseDB();
	}

	/// <summary>
	/// For every character and each of their opinions, adds one relationship row toward every other
	/// character. Aggravation is therefore tracked per opinion, per ordered pair.
	/// </summary>
	public virtual void Default_Relations()
	{
		// Find max ID num
		object max = Max_Element("relationships", "relationship_ID")[0];
		if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetTypeOf(max), typeof(DBNull)))
		{
			max = 0;
		}
		
		db = new dbAccess();
		db.OpenDB("InteractionDB.sqdb");
		IDataReader characters = db.BasicQuery("SELECT character_ID FROM characters", true);
		UnityScript.Lang.Array ids = new UnityScript.Lang.Array();
		while (characters.Read())
		{
			ids.Push(characters.GetValue(0));
		}
		
		int max_int = Convert.ToInt32(max);
		for (int i = 0; (i < ids.length); i += 1)
		{
			object id = ids[i];
			// Copies the ID list, minus the character itself, so nobody gets a relationship with
			// themselves.
			UnityScript.Lang.Array restIds = new UnityScript.Lang.Array(ids);
			restIds.Remove(id);
			IDataReader opinions = db.BasicQuery("SELECT opinion_ID FROM opinions WHERE character_ID=" + ids[i], true);
			UnityScript.Lang.Array opinionIds = new UnityScript.Lang.Array();
			while (opinions.Read())
			{
				opinionIds.Push(opinions.GetValue(0));
			}
			
			// For example, four characters with four opinions each and three others produce 4 × 4
			// × 3 = 48 rows, IDs 1 to 48.
			for (int b = 0; (b < opinionIds.length); b += 1)
			{
				object opinion = opinionIds[b];
				for (int n = 0; (n < restIds.length); n += 1)
				{
					max_int += 1;
					object next = restIds[n];
					string latest_impact = "null";
					int ticks = 0;
					int aggravation = 0;
					string insert = string.Empty + max_int + ", " + opinion + ", " + id + ", " + next + ", " + latest_impact + ", " + ticks + ", " + aggravation;
					db.BasicQuery("INSERT INTO relationships VALUES (" + insert + ")", false);
				}
			}
		}
		
		db.CloseDB();
	}

	/// <summary>
	/// A negative impact raises ticks by one and a positive impact lowers it. Any other string is
	/// logged and returns false without writing anything.
	/// </summary>
	public virtual bool Relationship_Update(int relationship_ID, string impact)
	{
		db = new dbAccess();
		db.OpenDB("InteractionDB.sqdb");
		
		float sign;
		if (impact == "negative")
		{
			sign = 1;
		}
		else if (impact == "positive")
		{
			sign = -1;
		}
		else
		{
			Debug.Log("Not a valid impact");
			db.CloseDB();
			return false;
		}
		
		IDataReader result = db.BasicQuery("SELECT character_ID, aquaintance_ID FROM relationships WHERE relationship_ID = " + relationship_ID, true);
		int character_ID = 0;
		int aquaintance_ID = 0;
		// The IDs stay 0 if no row matches, and then Calculate_Favour is called with 0 and 0.
		while (result.Read())
		{
			character_ID = RuntimeServices.UnboxInt32(result.GetValue(0));
			aquaintance_ID = RuntimeServices.UnboxInt32(result.GetValue(1));
		}
		
		string select = "SELECT ramp FROM opinions WHERE opinion_ID = relationships.opinion_ID";
		// In an SQLite UPDATE every right-hand ticks reads the old value, so the added aggravation
		// is (new ticks + |new ticks|) × ramp. That is 2 × new ticks × ramp when ticks ends
		// positive, and nothing otherwise. With ramp 0.1, a first negative impact from 0 adds 0.2
		// and a second adds 0.4, while a positive impact from 0 adds nothing.
		string setString = "ticks = ticks + " + sign.ToString(CultureInfo.InvariantCulture) + ", latest_impact = '" + impact + "', aggravation = aggravation + ((ticks+" + sign.ToString(CultureInfo.InvariantCulture) + "+abs(ticks+" + sign.ToString(CultureInfo.InvariantCulture) + "))*(" + select + "))";
		db.BasicQuery("UPDATE relationships SET " + setString + " WHERE relationship_ID = " + relationship_ID, false);
		
		db.CloseDB();
		// Runs after the connection is closed, because Calculate_Favour opens its own.
		Calculate_Favour(character_ID, aquaintance_ID);
		return true;
	}

	/// <summary>
	/// Averages the aggravation across every relationship row from the character to the
	/// acquaintance, then moves the acquaintance into enemies or allies, or out of both, by
	/// comparing that average with a band around tolerance_level.
	/// </summary>
	public virtual void Calculate_Favour(int character_ID, int aquaintance_ID)
	{
		// Get character info
		db = new dbAccess();
		db.OpenDB("InteractionDB.sqdb");
		IDataReader characterData = db.BasicQuery("SELECT tolerance_level, leeway, allies, enemies FROM characters WHERE character_ID = " + character_ID, true);
		
		float toleranceLevel = 0;
		float leeway = 0;
		UnityScript.Lang.Array allies = new UnityScript.Lang.Array();
		UnityScript.Lang.Array enemies = new UnityScript.Lang.Array();
		while (characterData.Read())
		{
			toleranceLevel = RuntimeServices.UnboxSingle(characterData.GetValue(0));
			leeway = RuntimeServices.UnboxSingle(characterData.GetValue(1));
			if (RuntimeServices.EqualityOperator(characterData.GetValue(2), null))
			{
				allies = string.Empty.Split(',');
			}
			else
			{
				allies = characterData.GetValue(2).ToString().Split(',');
			}
			
			if (RuntimeServices.EqualityOperator(characterData.GetValue(3), null))
			{
				enemies = string.Empty.Split(',');
			}
			else
			{
				enemies = characterData.GetValue(3).ToString().Split(',');
			}
		}
		
		// Gets aggravations modified by the tolerance and enjoyment ratings
		string select1 = "SELECT tolerance FROM opinions WHERE opinion_ID = relationships.opinion_ID";
		string select2 = "SELECT enjoyment FROM opinions WHERE opinion_ID = relationships.opinion_ID";
		string select = "aggravation, (" + select1 + "), (" + select2 + ")";
		// Each relationship row is paired with its own opinion's tolerance and enjoyment through
		// correlated subqueries on opinion_ID.
		IDataReader result = db.BasicQuery("SELECT " + select + " FROM relationships WHERE character_ID = " + character_ID + " AND aquaintance_ID = " + aquaintance_ID, true);
		
		UnityScript.Lang.Array data = new UnityScript.Lang.Array();
		while (result.Read())
		{
			UnityScript.Lang.Array pair = new UnityScript.Lang.Array();
			for (int i = 0; (i < result.FieldCount); i += 1)
			{
				pair.Push(result.GetValue(i));
			}
			
			data.Push(pair);
		}
		
		float running_sum = 0;
		for ( int i = 0; i < data.length; i += 1)
		{
			float ag = RuntimeServices.UnboxSingle(new UnityScript.Lang.Array(new object[] {data[i]})[0]);
			float tol = RuntimeServices.UnboxSingle(new UnityScript.Lang.Array(new object[] {data[i]})[1]);
			float enj = RuntimeServices.UnboxSingle(new UnityScript.Lang.Array(new object[] {data[i]})[2]);
			
			// An aggravation at or above tolerance counts toward enmity. Otherwise one at or below
			// enjoyment counts toward alliance. With the seeded 2 and 2, an aggravation of 3 adds
			// 1.5 and one of 0.2 subtracts 0.1.
			if (!(ag < tol))
			{
				running_sum += ag / tol;
			}
			else if (!(ag > enj))
			{
				running_sum -= ag / enj;
			}
		}
		
		// With the seeded tolerance_level 2 and leeway 3, an average of 5 or more makes an enemy
		// and one of -1 or less makes an ally. For example, four rows each at 0.2 give -0.4 / 4 =
		// -0.1, which is neutral.
		if (!(running_sum / data.length < (toleranceLevel + leeway)))
		{
			if (!((IList) enemies).Contains(aquaintance_ID.ToString()))
			{
				enemies.Push(aquaintance_ID.ToString());
			}
			
			if (((IList) allies).Contains(aquaintance_ID.ToString()))
			{
				allies.Remove(aquaintance_ID.ToString());
			}
		}
		else if (!(running_sum / data.length > (toleranceLevel - leeway)))
		{
			if (!((IList) allies).Contains(aquaintance_ID.ToString()))
			{
				allies.Push(aquaintance_ID.ToString());
			}
			
			if (((IList) enemies).Contains(aquaintance_ID.ToString()))
			{
				enemies.Remove(aquaintance_ID.ToString());
			}
		}
		else
		{
			// A neutral result clears the acquaintance from enemies, or from allies only if it was
			// not an enemy.
			if (((IList) enemies).Contains(aquaintance_ID.ToString()))
			{
				enemies.Remove(aquaintance_ID.ToString());
			}
			else if (((IList) allies).Contains(aquaintance_ID.ToString()))
			{
				allies.Remove(aquaintance_ID.ToString());
			}
		}
		
		// Both lists are written back into the character's row as quoted strings.
		string new_alliances = "allies = '" + allies + "', enemies = '" + enemies + "'";
		db.BasicQuery("UPDATE characters SET " + new_alliances + " WHERE character_ID = " + character_ID, false);
		
		db.CloseDB();
	}

	/// <summary>
	/// Spawns one copy of character_object per stored ID and tags it with that ID.
	/// </summary>
	public virtual void Create_Character_Objects()
	{
		// Get all the character ids
		db = new dbAccess();
		db.OpenDB("InteractionDB.sqdb");
		IDataReader characters = db.BasicQuery("SELECT character_ID FROM characters", true);
		
		UnityScript.Lang.Array ids = new UnityScript.Lang.Array();
		while (characters.Read())
		{
			ids.Push(characters.GetValue(0));
		}
		
		// The connection is closed before spawning because the loop below needs only the collected
		// IDs.
		db.CloseDB();
		for (int i = 0; (i < ids.length); i += 1)
		{
			float xPos;
			float zPos;
			// The first four characters go to the corners of a 20-unit square around the origin;
			// any fifth or later character shares the (10, 0, -10) corner.
			if (i == 0)
			{
				xPos = -10;
				zPos = -10;
			}
			else if (i == 1)
			{
				xPos = 10;
				zPos = 10;
			}
			else if (i == 2)
			{
				xPos = -10;
				zPos = 10;
			}
			else
			{
				xPos = 10;
				zPos = -10;
			}
			
			GameObject character = ((GameObject) UnityEngine.Object.Instantiate(character_object, new Vector3(xPos, 0, zPos), Quaternion.identity));
			// The tag is the character's ID as a string, so the tag name must already exist in the
			// project's tag list.
			character.tag = ids[i].ToString();
			character.AddComponent("Character_Behaviour");
		}
	}
}
