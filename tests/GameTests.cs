using Xunit;

public class GameTests {

	[Fact]
	public void TimeStringPadsMinutesAndSeconds () {
		Gamemanagermain level = new Gamemanagermain ();
		Assert.Equal ("00:05", level.GetTimeString (5));
		Assert.Equal ("01:15", level.GetTimeString (75));
		Assert.Equal ("10:00", level.GetTimeString (600));
		Assert.Equal ("10:15", level.GetTimeString (615));
	}
}
