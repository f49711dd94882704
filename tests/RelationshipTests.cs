/*
 * Checks how Relationship_Update changes a relationship's ticks, latest_impact and aggravation,
 * that this works under a decimal-comma culture, and that enough aggravation moves the other
 * character from allies to enemies.
 */
using System.Globalization;
using System.Linq;
using Xunit;

public class RelationshipTests : SceneTest
{
	object[] Relationship(int id)
	{
		// Takes the first row; an ID with no row makes the list indexer throw.
		return Rows("SELECT ticks, latest_impact, aggravation FROM relationships WHERE relationship_ID = " + id)[0];
	}

	[Fact]
	public void UpdateMovesTicksAndAggravationByTheImpact()
	{
		level.Start();
		
		Assert.True(level.Relationship_Update(1, "negative"));
		Assert.Equal(1.0, Relationship(1)[0]);
		Assert.Equal("negative", Relationship(1)[1]);
		// Compared to six decimal places, since the stored sum need not be exactly 0.2.
		Assert.Equal(0.2, (double) Relationship(1)[2], 6);
		level.Relationship_Update(1, "negative");
		Assert.Equal(2.0, Relationship(1)[0]);
		// The second negative update adds 0.4, so aggravation goes 0.2 then 0.6.
		Assert.Equal(0.6, (double) Relationship(1)[2], 6);
		
		Assert.True(level.Relationship_Update(2, "positive"));
		// A positive impact moves ticks down to -1 and leaves aggravation at 0.
		Assert.Equal(-1.0, Relationship(2)[0]);
		Assert.Equal(0.0, Relationship(2)[2]);
		
		// An unknown impact returns false and leaves the row as seeded: no ticks, null
		// latest_impact, no aggravation.
		Assert.False(level.Relationship_Update(3, "bogus"));
		Assert.Equal(new object[] {0.0, System.DBNull.Value, 0.0}, Relationship(3));
	}

	[Fact]
	public void StartAndUpdateWorkOnALocaleWithADecimalComma()
	{
		CultureInfo previous = CultureInfo.CurrentCulture;
		// Swedish writes 0.1 as 0,1 and -1 with a minus sign that SQL does not read.
		CultureInfo.CurrentCulture = new CultureInfo("sv-SE");
		try
		{
			level.Start();
			
			// The ramp must come back as the real 0.1, not as text written with a comma.
			Assert.Equal(new object[] {0.1}, Rows("SELECT DISTINCT ramp FROM opinions").Select(r => r[0]));
			Assert.True(level.Relationship_Update(2, "positive"));
			Assert.Equal(-1.0, Relationship(2)[0]);
		}
		finally
		{
			// Restored so later tests run under the culture they started with.
			CultureInfo.CurrentCulture = previous;
		}
	}

	[Fact]
	public void EnoughAggravationMakesTheAcquaintanceAnEnemy()
	{
		level.Start();
		
		// Relationship 1 is character 1 towards 2; the pair has four opinion rows, so its average
		// reaches tolerance_level + leeway (5) once relationship 1's aggravation is 40.
		for (int i = 0; i < 20; i++)
		{
			level.Relationship_Update(1, "negative");
		}
		
		object[] character = Rows("SELECT allies, enemies FROM characters WHERE character_ID = 1")[0];
		// allies and enemies hold comma-separated IDs, so they are split before looking for "2".
		Assert.DoesNotContain("2", character[0].ToString().Split(','));
		Assert.Contains("2", character[1].ToString().Split(','));
	}
}
