using Xunit;

public class StartupTests
{
	[Fact]
	public void S1_LaunchLoadsEconomyAndOpensTheTable()
	{
		Game.Start("wait 1");
		string shown = Game.Show();
		Assert.Contains("scene: Main", shown);
		Assert.Contains("Coins: 100", shown);
		Assert.True(gEconomy.levels.Count > 0);
	}
}
