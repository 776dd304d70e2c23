using Xunit;

public class FigureTests
{
	// A tapped figure scores and sounds; diable turns into diableFire, which goes 4 s later.
	[Theory]
	[InlineData("robafaves", 2000, "gloriaAudio")]
	[InlineData("farras", 1500, "farrasAudio")]
	[InlineData("diana", 1500, "dianaAudio")]
	[InlineData("diable", 1500, "diabloAudio")]
	public void TappedFigureScores(string figure, int points, string sound)
	{
		Play.Start();
		Play.ToGame();
		Play.Keep(120, figure);
		int before = Play.Hud("PUNTS  ");
		string tapped = Play.Tap(figure);
		Assert.Contains("sound " + sound, tapped);
		Assert.Equal(before + points, Play.Hud("PUNTS  ", tapped));
		Assert.Null(Play.Place(figure));
		if (figure != "diable")
			return;
		Play.Keep(3);
		Assert.NotNull(Play.Place("diableOnFire"));
		Play.Keep(2);
		Assert.Null(Play.Place("diableOnFire"));
	}

	// A falling figure leaves after one trip down and back, the next one too when the one before was
	// tapped at the bottom.
	[Fact]
	public void FallingFigureLeavesAfterOneTripDownAndBack()
	{
		Play.Start();
		Play.ToGame();
		Play.Keep(120, "robafaves");
		Play.Keep(6);
		Play.Tap("robafaves");
		Play.Keep(120, "robafaves");
		Play.Keep(8);
		Assert.NotNull(Play.Place("robafaves"));
		Play.Keep(3);
		Assert.Null(Play.Place("robafaves"));
	}

	// The stack counts only its newest figure, tapped more than 0.5 s after the last: 100, 150, 200, 250;
	// the fourth adds the flag figure and the whole stack goes 3 s later.
	[Fact]
	public void CapgrosStackScoresItsNewestFigureUntilTheFlag()
	{
		Play.Start();
		Play.ToGame();
		Play.Keep(120, "capgros_0");
		Play.Run("wait 0.6");
		int points = Play.Hud("PUNTS  ");
		Assert.Contains("sound uepAudio", Play.Tap("capgros_0"));
		Assert.Equal(points + 100, Play.Hud("PUNTS  "));
		Assert.Equal("", Play.Tap("capgros_1"));
		Assert.Equal("", Play.Run("wait 0.6") + Play.Tap("capgros_0"));
		Assert.Equal(points + 250, Play.Hud("PUNTS  ", Play.Tap("capgros_1")));
		Assert.Equal(points + 450, Play.Hud("PUNTS  ", Play.Run("wait 0.6") + Play.Tap("capgros_2")));
		Play.Run("wait 0.6");
		Assert.Contains("sound viscaAudio", Play.Tap("capgros_3"));
		Assert.Equal(points + 700, Play.Hud("PUNTS  "));
		Assert.Equal("", Play.Run("wait 0.6") + Play.Tap("capgros_4"));
		Play.Run("wait 2");
		Assert.NotNull(Play.Place("capgros_0"));
		Play.Run("wait 0.5");
		Assert.Null(Play.Place("capgros_0"));
		Assert.Null(Play.Place("capgros_4"));
	}
}
