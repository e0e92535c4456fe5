using Xunit;

public class MenuTests
{
	[Fact]
	public void SplashShowsFiveImagesThenLoadsIntro()
	{
		Play.Start("Splash");
		string seen = "";
		for (int second = 0; second < 11; second++)
			seen += Play.Run("wait 1", "show");
		foreach (string image in new[] { "1", "2", "3", "4", "5" })
			Assert.Contains("Splash (0.00, 0.00, 0.00) texture " + image + "\n", seen);
		Assert.Contains("Cutout (0.00, 0.00, 0.00) animation Fade speed -1", seen);
		Assert.Contains("Label (426, 100, 426, 240) mGame", seen);
		Assert.True(seen.IndexOf("Loaded scene 1 Intro") > seen.IndexOf("texture 5"));
	}
}
