using Xunit;

public class GameTests
{
	// The game through the host's disparo scene: a hit scores, an escape takes a life, the third ends the
	// game, whose Menu carries the score and replays from Tutorial.
	[Fact]
	public void RocketsScoreAndEscapeUntilGameOverThenReplay()
	{
		Play.Start();
		Assert.Contains("texture 106,5,48,48 panueloVidaBlanca", Play.ToGame());
		string hit = Play.Tap("pim");
		Assert.Contains("sound explosion", hit);
		Assert.Contains("label 480,0,300,60 PUNTS  10", hit);
		Assert.Contains("label 480,22,300,60 BONUS X2", hit);
		Assert.Equal(2, Play.Count(Play.Run("wait 5.1"), "panueloVidaBlanca"));
		Assert.Contains("scene GameOver", Play.Run("wait 5.1", "wait 5.1"));
		Assert.Equal(10, GameStaticValues.puntosTotales);
		Assert.Contains("scene Tutorial", Play.Run("wait 0.1", "tap 400 240"));
	}

	// Each hit in a row scores 10 x bonus and raises the bonus; a tap on empty space changes nothing; an
	// escape puts the bonus back to 1 but leaves the best bonus; kind 7 explodes big.
	[Fact]
	public void HitsChainTheBonusUntilARocketEscapes()
	{
		Play.Start();
		Play.ToGame();
		Assert.Equal(10, Play.Hud("PUNTS  ", Play.Tap("pim")));
		Assert.Equal(30, Play.Hud("PUNTS  ", Play.Tap("pim")));
		Assert.Equal("", Play.Run("tap 10 10"));
		Assert.Equal(60, Play.Hud("PUNTS  ", Play.Tap("pim")));
		Assert.Equal(4, Play.Hud("BONUS X"));
		Assert.Equal(1, Play.Hud("BONUS X", Play.Run("wait 5.1")));
		Assert.Equal(70, Play.Hud("PUNTS  ", Play.Tap("pim")));
		Assert.Equal(4, GameStaticValues.bonoMax);
		string hits = "";
		for (int i = 0; i < 30 && !hits.Contains("explosionBig"); i++)
			hits += Play.Tap("pim");
		Assert.Contains("sound explosionBig", hits);
	}

	[Fact]
	public void RoundEndsAfter142SecondsWithLivesLeft()
	{
		Play.Start();
		Play.ToGame();
		Play.Keep(136);
		Assert.NotNull(Play.Place("pim"));
		Assert.Contains("scene GameOver", Play.Run("wait 3"));
	}

	// On a screen 320 high the caption sits at height/2 + height/4 and the life icons are half size, in
	// blue when that is the colour chosen.
	[Fact]
	public void SmallScreenMovesTheCaptionAndHalvesTheLives()
	{
		GameStaticValues.MY_COLOR = GameStaticValues.COLOR_BLUE;
		Play.Start(1, 480, 320);
		string played = Play.ToGame();
		GameStaticValues.MY_COLOR = 0;
		Assert.Contains("label 0,240,480,100 Pressiona a la diana", played);
		Assert.Contains("texture 58,5,24,24 panueloVidaAzul", played);
		Assert.Contains("label 160,0,300,60 PUNTS  0", played);
	}
}
