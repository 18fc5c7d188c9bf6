using Xunit;
using static Game;

public class MenuTests
{
    [Fact]
    public void FirstLaunchStoresTheDefaults()
    {
        Launch();
        Assert.Equal(new[] { 500, 1, -1, 2, 1, 1 }, new[] { Pref("score"), Pref("sound"), Pref("sence"), Pref("controls"), Pref("ads"), Pref("prize") });
    }
}
