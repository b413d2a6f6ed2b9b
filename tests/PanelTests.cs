/*
 * Each test runs the example program through Play.Steps and checks its output for the group
 * toggles and check-all, the colour panel, which buttons the panel offers, hover hints, the Inpfld
 * copy onto sample labels, the Distance fade, the MouseEnter3D log line and a start with no
 * commands.
 */
using Xunit;

/// <summary>Jobs 22 to 27: name groups, the button panel, hover hints, Inpfld, Distance,
/// MouseEnter3D, and the scripts that are only started.</summary>
public class PanelTests
{
    [Fact]
    public void ToggleHidesAndShowsGroupsNAndNPlusEight()
    {
        // Toggle3 takes 5000 off the height of each label of category 3 or 11, so Dkgt2 at y 9
        // goes to -4991 and Dkgt3 at y 5 to -4995, while Dkgt1 of category 0 stays; the next click
        // puts them back.
        string[] s = Play.Steps(Play.Rows + "3,9999,10,1,20,0,60,-25,0\n", out _, "hover Arawa", "click Namehj",
            "click Toggle3", "show Dkgt2", "show Dkgt3", "show Dkgt1", "click Toggle3", "show Dkgt2", "show Dkgt3",
            "click Toggle3", "click Toggle3", "show Dkgt5");
        Assert.Contains("StmText: ↑ キャンセルはクリック。", s[3]);
        Assert.Contains("Dkgt2: shown, position (40, -4991, -120)", s[4]);
        Assert.Contains("Dkgt3: shown, position (-260, -4995, -200)", s[5]);
        Assert.Contains("Dkgt1: shown, position (120, 5, -80)", s[6]);
        Assert.Contains("Dkgt2: shown, position (40, 9, -120)", s[8]);
        Assert.Contains("Dkgt3: shown, position (-260, 5, -200)", s[9]);
        // A name "9999" is never raised, so it is never lowered either.
        Assert.Contains("Dkgt5: shown, position (10, 1, 20)", s[12]);
    }

    [Fact]
    public void CheckAllTurnsAllOffWhenAllAreOnElseAllOn()
    {
        // All toggles start on, so the first Cyeckall turns each off and lowers every label by
        // 5000; once Toggle0 is back on the set is mixed, and the second Cyeckall turns all on and
        // restores the heights.
        string[] s = Play.Steps("hover Arawa", "click Namehj", "click Cyeckall", "show Toggle5", "show Dkgt1",
            "show Dkgt4", "click Toggle0", "click Cyeckall", "show Toggle0", "show Toggle5", "show Dkgt1", "show Dkgt4");
        Assert.Contains("on False", s[4]);
        Assert.Contains("Dkgt1: shown, position (120, -4995, -80)", s[5]);
        Assert.Contains("Dkgt4: shown, position (-300, -4998, 250)", s[6]);
        Assert.Contains("on True", s[9]);
        Assert.Contains("on True", s[10]);
        Assert.Contains("Dkgt1: shown, position (120, 5, -80)", s[11]);
        Assert.Contains("Dkgt4: shown, position (-300, 2, 250)", s[12]);
    }

    [Fact]
    public void ColourPanelOpensAndCloses()
    {
        // Namehj opens the colour panel at y 156 and a second click parks it at y -5000.
        string[] s = Play.Steps("hover Arawa", "click Namehj", "show Iropanel", "click Dkgt1", "hover Iropanel",
            "wheel 0.001", "show Main Camera", "click Namehj", "show Iropanel");
        Assert.Contains("StmText: ↓ 名前の色をチェック。", s[2]);
        Assert.Contains("Iropanel: shown, position (-154, 156, 0)", s[3]);
        // Gamencl ignores the click while the panel is open; Dkin alone selects.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(s[4], "sound: ta"));
        Assert.Contains("distance 1300", s[7]);
        Assert.Contains("Iropanel: shown, position (-154, -5000, 0)", s[9]);
    }

    [Fact]
    public void PanelShowsItsButtonsButTheCurrentStyles()
    {
        // Hovering Arawa opens the panel; the Map button of the style in use is hidden, Map1 at
        // the start and Map2 once it has been clicked.
        string[] s = Play.Steps("show Tuika", "hover Arawa", "show Tuika", "show Map1", "show Map2", "show Btnhint",
            "click Map2", "hover Allkesu", "show Map3", "hover Arawa", "show Map1", "show Map2", "show Kaitei");
        Assert.Contains("Tuika: hidden", s[1]);
        Assert.Contains("Tuika: shown", s[3]);
        Assert.Contains("Map1: hidden", s[4]);
        Assert.Contains("Map2: shown", s[5]);
        Assert.Contains("Btnhint: hidden", s[6]);
        Assert.Contains("Map3: hidden", s[9]);
        Assert.Contains("Map1: shown", s[11]);
        Assert.Contains("Map2: hidden", s[12]);
        Assert.Contains("Kaitei: hidden", s[13]);
    }

    [Fact]
    public void PanelKeepsAddEditAndDeleteHiddenWhileAdding()
    {
        // With an add under way the reopened panel leaves out Tuika, Syusei and Canc2 but still
        // offers Sakai.
        string[] s = Play.Steps("hover Arawa", "click Tuika", "hover Allkesu", "hover Arawa", "show Tuika", "show Syusei",
            "show Canc2", "show Sakai");
        Assert.Contains("Tuika: hidden", s[5]);
        Assert.Contains("Syusei: hidden", s[6]);
        Assert.Contains("Canc2: hidden", s[7]);
        Assert.Contains("Sakai: shown", s[8]);
    }

    [Fact]
    public void HoverShowsAndLeaveClearsEachHint()
    {
        // Sakai's hint follows its state, offering to show the borders before the click and to
        // remove them after; Turnm is hidden with no add under way, so its hover reports that
        // instead.
        string[] s = Play.Steps("hover Arawa", "hover Sakai", "click Sakai", "hover Sakai", "leave Sakai",
            "click Dkgt1", "hover Canc2", "leave Canc2", "hover Turnm", "hover Mapturn", "hover Hjsnen");
        Assert.Contains("StmText: 県境を表示する。", s[2]);
        Assert.Contains("StmText: 県境を消す。", s[4]);
        Assert.Contains("StmText: \n", s[5]);
        Assert.Contains("StmText: 「東京」を削除。", s[7]);
        Assert.Contains("StmText: \n", s[8]);
        Assert.Contains("Turnm is hidden", s[9]);
        Assert.Contains("StmText: 地図を回転。マウス右で切替可。", s[10]);
        Assert.Contains("SpText: 表示する始年を半角で入力。", s[11]);
    }

    [Fact]
    public void InpfldCopiesItsTextOntoTheSampleLabels()
    {
        // The typed text shows on sample labels of several numbers, checked at MainText0,
        // MainText9 and SubText15.
        string[] s = Play.Steps("type Inpfld 地名", "click Inpfld", "show MainText0", "show SubText15", "show MainText9");
        Assert.Contains("MainText0: \"地名\"", s[3]);
        Assert.Contains("SubText15: \"地名\"", s[4]);
        Assert.Contains("MainText9: \"地名\"", s[5]);
    }

    [Fact]
    public void DistanceFadesByTheCameraPosition()
    {
        // Distance is opaque at the starting camera and reaches alpha 0 after Centerback.
        string[] s = Play.Steps("show Distance", "hover Arawa", "click Centerback", "show Distance");
        Assert.Contains("alpha 1", s[1]);
        Assert.Contains("alpha 0", s[4]);
    }

    [Fact]
    public void MouseEnter3DLogsItsName()
    {
        string[] s = Play.Steps("hover MouseEnter3D");
        Assert.Contains("MouseEnter3D にマウスが入りました", s[1]);
    }

    [Fact]
    public void EveryScriptStartsWithoutError()
    {
        // Play puts a newline in front, so this is the whole output of a start with no commands:
        // the two hint lines, both empty.
        Assert.Equal("\nStmText: \nSpText: \n", Play.Steps()[0]);
    }
}
