/*
 * Checks how the start turns the rows of positiondata.csv into labels: position, angle, size,
 * spacing and direction per row, decimal points under a comma culture, and the error text when the
 * file is missing or a row is short.
 */
using Xunit;

/// <summary>Job 1: the start places one label per row of positiondata.csv.</summary>
public class StartTests
{
    [Fact]
    public void PlacesEachRowWithItsAngleSizeSpacingAndDirection()
    {
        string csv = Play.Header + "\n0,東京,120,5,-80,0,60,-25,0\n3,大阪,-260,5,-200,200,40,-20,0\n" +
            "11,那覇,-30,1,60,-300,50,-25,0\n5,日本海,-300,2,250,0,80,-25,1\n6,札幌,10,3,20,300,50,-25,0\n";
        // The angles 200 and -300 put 大阪 on SubText and 那覇 on MainText; five rows give Dkgt1 to
        // Dkgt5 and no Dkgt6.
        string[] s = Play.Steps(csv, out _, "show Dkgt1", "show Dkgt2", "show Dkgt3", "show Dkgt4", "show Dkgt5",
            "show Dkgt6");
        Assert.Contains("Dkgt1: shown, position (120, 5, -80), angles (0, 0, 0)", s[1]);
        Assert.Contains("MainText: \"東京\" size 60 spacing -25", s[1]);
        // 200 lies outside -90..90 and -360..-270, so the other text carries the name.
        Assert.Contains("angles (0, 200, 0)", s[2]);
        Assert.Contains("SubText: \"大阪\" size 40 spacing -20", s[2]);
        Assert.Contains("MainText: \"\"", s[2]);
        Assert.Contains("MainText: \"那覇\" size 50 spacing -25", s[3]);
        Assert.Contains("TateText: \"日\\n本\\n海\"", s[4]);
        Assert.Contains("MainText: \"\"", s[4]);
        // 300 is the same turn as -60, so MainText carries the name, as at -300.
        Assert.Contains("MainText: \"札幌\" size 50 spacing -25", s[5]);
        Assert.Contains("no object Dkgt6", s[6]);
    }

    [Fact]
    public void DecimalPointsReadTheSameUnderACommaCulture()
    {
        // de_DE writes decimals with a comma, yet 120.5 and 2.5 are read as written, and the edit
        // then moves Sea to the negated x and z.
        string[] s = Play.Steps("de_DE.UTF-8", Play.Header + "\n0,東京,120.5,2.5,-80,0,60,-25,0\n", out _, "show Dkgt1",
            "click Dkgt1", "hover Arawa", "click Syusei", "show Sea", "show Dekigoto0");
        Assert.Contains("Dkgt1: shown, position (120.5, 2.5, -80)", s[1]);
        Assert.Contains("Sea: shown, position (-120.5, 0, 80)", s[5]);
        Assert.Contains("Dekigoto0: shown, position (0, 2.5, 0)", s[6]);
    }

    [Fact]
    public void MissingFileShowsTheErrorAndPlacesNothing()
    {
        string[] s = Play.Steps(null, out _, "show Dkgt1");
        Assert.Contains("StmText: 名前データ読み込エラー!!", s[0]);
        Assert.Contains("no object Dkgt1", s[1]);
    }

    [Fact]
    public void RowWithTooFewFieldsShowsTheError()
    {
        // A row of four fields, where the header has nine, leaves no label placed.
        string[] s = Play.Steps(Play.Header + "\n0,東京,120,5\n", out _, "show Dkgt1");
        Assert.Contains("StmText: 名前データ読み込エラー!!", s[0]);
        Assert.Contains("no object Dkgt1", s[1]);
    }
}
