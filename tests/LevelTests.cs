/*
 * Checks that LevelSetup.Start seeds InteractionDB.sqdb in the fresh folder SceneTest makes,
 * spawns four tagged characters with Character_Behaviour attached, and that CameraControl.Update
 * follows its target. Each test starts the level before reading the database through SceneTest's
 * Rows and Count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	[Fact]
	public void StartOnAnEmptyFolderSeedsTheDatabaseAndSpawnsTheCharacters()
	{
		level.Start();
		
		Assert.Equal(new object[] {"characters", "opinions", "relationships"}, Rows("SELECT name FROM sqlite_master WHERE type='table' ORDER BY name").Select(r => r[0]));
		List<object[]> characters = Rows("SELECT character_ID, health, age, last_name, family FROM characters ORDER BY character_ID");
		Assert.Equal(new long[] {1, 2, 3, 4}, characters.Select(c => (long) c[0]));
		foreach (object[] character in characters)
		{
			Assert.Equal(100L, character[1]);
			Assert.InRange((long) character[2], 1, 40);
			// Relatives are the other characters sharing this last_name, in character_ID order;
			// family holds their IDs comma-separated, so if characters 1 and 3 share a name,
			// character 1's family must split to "3".
			IEnumerable<string> relatives = characters.Where(c => c != character && Equals(c[3], character[3])).Select(c => c[0].ToString());
			Assert.Equal(relatives, character[4].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries).OrderBy(id => id));
		}
		
		List<object[]> opinions = Rows("SELECT character_ID, topic, likes, dislikes FROM opinions");
		// Sixteen rows with sixteen distinct character/topic pairs means no pair is seeded twice.
		Assert.Equal(16, opinions.Count);
		Assert.Equal(16, opinions.Select(o => o[0] + "/" + o[1]).Distinct().Count());
		Assert.All(opinions, o => Assert.NotEqual(o[2], o[3]));
		Assert.Equal(48, Count("relationships"));
		
		Vector3[] corners = {new Vector3(-10, 0, -10), new Vector3(10, 0, 10), new Vector3(-10, 0, 10), new Vector3(10, 0, -10)};
		for (int i = 0; i < 4; i++)
		{
			GameObject character = GameObject.FindWithTag((i + 1).ToString());
			// Character n stands at corners[n-1], so character 1 is at (-10, 0, -10).
			Assert.Equal(corners[i], character.transform.position);
			Assert.NotNull(character.GetComponent("Character_Behaviour"));
		}
		
		// A second Start on an already seeded database must not insert the characters again.
		level.Start();
		Assert.Equal(4, Count("characters"));
	}

	[Fact]
	public void StartMakesAMissingTableAgainAndKeepsTheOthersRows()
	{
		level.Start();
		// Rows also runs statements that return no rows, such as this DROP.
		Rows("DROP TABLE relationships");
		Assert.False(level.Check_Table("relationships"));
		Assert.True(level.Check_Table("opinions"));
		
		// Only the dropped table is made again; the other tables keep their 4 and 16 rows.
		level.Start();
		
		Assert.Single(Rows("SELECT name FROM sqlite_master WHERE name = 'relationships'"));
		Assert.Equal(4, Count("characters"));
		Assert.Equal(16, Count("opinions"));
	}

	[Fact]
	public void CameraFollowsItsTarget()
	{
		level.Start();
		CameraControl camera = (CameraControl) new GameObject("Camera").AddComponent("CameraControl");
		camera.target = GameObject.FindWithTag("1").transform;
		
		camera.Update();
		
		// With character 1 at (-10, 0, -10), the camera must stand at (-10, 8, -20).
		Assert.Equal(camera.target.position + new Vector3(0, 8, -10), camera.transform.position);
		Assert.Same(camera.target, camera.transform.lookingAt);
	}
}
