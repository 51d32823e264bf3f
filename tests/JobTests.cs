using Xunit;

public class JobTests
{
	[Fact]
	public void FirstRunShowsTheSlidesThenTheTitle()
	{
		Play _play = new Play(null, "wait 9.1");
		Assert.Contains("[Title]", _play.Screen);
		Assert.Contains("sfx_Opening3", _play.Log.ToString());
		Assert.Contains("Label Coin: 100", _play.Screen);
	}
}
