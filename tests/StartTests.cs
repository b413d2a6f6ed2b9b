using Xunit;

public class StartTests
{
    [Fact]
    public void PlacesEachRow()
    {
        string output = Play.Run(Play.Header + "\n0,東京,120,5,-80,0,60,-25,0\n", "show Dkgt1");
        Assert.Contains("Dkgt1: shown, position (120, 5, -80), angles (0, 0, 0)", output);
    }
}
