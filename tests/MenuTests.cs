using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void AcceptingTheChallengeStartsTheAttempt()
	{
		var game = new Game();
		string menu = game.Show();
		Assert.Contains("box [340,5,600,50] \"Make a Reverse parking in minute\"", menu);
		Assert.Contains("button [350,460,580,80] \"Accept challenge!\"", menu);
		Assert.Contains("\"Other Levels\"", menu);
		Assert.Contains("\"Exit\"", menu);

		string hud = game.Accept().Show();
		Assert.Contains("\"Park between Yellow and RED car\"", hud);
		Assert.Contains("\"Left:60 s\"", hud);
		Assert.DoesNotContain("Accept challenge!", hud);
	}
}
