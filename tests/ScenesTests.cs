/*
 * Drives the splash, menu and tutorial scenes through Play, checking the drawn items, the scene
 * switches and the logged ad calls that each step prints.
 */
using Xunit;

public class ScenesTests
{
	[Fact]
	public void SplashLoadsHomeOnceAfterThreeSeconds()
	{
		Play.Start();
		// 2.9 s is 87 frames at 30 per second, still short of the switch.
		string first = Play.Run("wait 2.9");
		Assert.Contains("texture 200,120,400,240 dolores_high", first);
		Assert.DoesNotContain("scene Home", first);
		// Counting the scene line checks that Home is built once and not again on later frames.
		Assert.Equal(1, Play.Count(Play.Run("wait 3"), "scene Home"));
		// ChartBoost calls go through Debug.Log to the player log, not to the printed output.
		Assert.Contains("ChartBoost init", Play.playerLog.ToString());
		Assert.Contains("ChartBoost onStart", Play.playerLog.ToString());
	}

	[Fact]
	public void MenuTapAnywhereLoadsTutorial()
	{
		Play.Start();
		Assert.Contains("label 0,380,800,100 Toca la pantalla", Play.Run("wait 4"));
		Assert.Contains("ChartBoost showInterstitial", Play.playerLog.ToString());
		// A tap in the bottom-left corner, away from any drawn control, still moves on.
		Assert.Contains("scene Tutorial", Play.Run("tap 10 470"));
	}

	[Fact]
	public void TutorialMovesOnForAPressHalfASecondAfterItsLastStep()
	{
		Play.Start();
		Play.ToTutorial();
		Assert.Contains("texture 200,140,400,200 tutorial1", Play.Run("wait 0.1"));
		Assert.DoesNotContain("tutorial2", Play.Run("wait 0.3", "tap 400 240"));
		Assert.Contains("texture 200,140,400,200 tutorial2", Play.Run("wait 0.2", "tap 400 240"));
		// A tap straight after a step change does not move on.
		Assert.DoesNotContain("tutorial3", Play.Run("tap 400 240"));
		string fourth = Play.Run("wait 0.6", "tap 400 240", "wait 0.6", "tap 400 240");
		Assert.Contains("label 0,360,800,100 Si s'escapa un petard", fourth);
		Assert.DoesNotContain("scene disparo", fourth);
		// The press after the step that shows the escape caption leaves for disparo.
		Assert.Contains("scene disparo", Play.Run("wait 0.6", "tap 400 240"));
	}
}
