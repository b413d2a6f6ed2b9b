/*
 * Each test drives the example program through Play.Steps and checks lines of its output, where
 * s[0] is what the start printed and s[i] is what command i printed. Runs start from Play.Rows
 * unless a csv is given, so label Dkgt n is row n and template Dekigoto n serves category n. The
 * tests cover selecting, adding and editing through a template, deleting with a rewrite of
 * positiondata.csv, refusals when nothing is selected or an add is under way, and the style
 * buttons with their limits.
 */
using System.IO;
using System.Linq;
using Xunit;

/// <summary>Jobs 11 to 21: select, add, edit and delete a name, and style the name being added or
/// edited.</summary>
public class NameTests
{
    [Fact]
    public void ClickOnAPlacedLabelSelectsIt()
    {
        // Dkgt2 is the 富士山 row, so the click at command 1 makes the hints at s[1] and s[3] name
        // it; the hover on Syusei after the click on Terrainh, s[6], asks for a name first.
        string[] s = Play.Steps("click Dkgt2", "hover Arawa", "hover Syusei", "leave Syusei", "click Terrainh",
            "hover Syusei");
        Assert.Contains("SpText: 「富士山」を変更可。", s[1]);
        Assert.Contains("StmText: 「富士山」を変更。", s[3]);
        // A click on the map clears the selection.
        Assert.Contains("StmText: まず変更する名前をクリック。", s[6]);
    }

    [Fact]
    public void AddShowsTheTemplateWithTheTypedName()
    {
        // The template shows the placeholder □□ until a name is typed and again once Namefield is
        // emptied (s[3], s[8]); Csnselbtn ends the add by moving Dekigoto0 to y -5000 and hiding
        // Paneln.
        string[] s = Play.Steps("hover Arawa", "click Tuika", "show Dekigoto0", "show Paneln", "type Namefield 札幌",
            "show Dekigoto0", "type Namefield", "show Dekigoto0", "click Csnselbtn", "show Dekigoto0", "show Paneln");
        Assert.Contains("sound: pa", s[2]);
        Assert.Contains("SpText: <名前追加>", s[2]);
        Assert.Contains("Dekigoto0: shown, position (0, 0, 0)", s[3]);
        Assert.Contains("MainText: \"□□\" size 60 spacing -25", s[3]);
        Assert.Contains("Paneln: shown", s[4]);
        Assert.Contains("MainText: \"札幌\"", s[6]);
        Assert.Contains("MainText: \"□□\"", s[8]);
        Assert.Contains("Dekigoto0: shown, position (0, -5000, 0)", s[10]);
        Assert.Contains("Paneln: hidden", s[11]);
    }

    [Fact]
    public void EditLoadsTheSelectedRowAtTheCentre()
    {
        // Dkgt3 is the row 11,大阪,-260,5,-200,180,40,-25,0: Sea moves to (260, 0, 200), the negated
        // x and z, while Dekigoto11 takes only the row's height 5 and angle 180, so the name sits
        // on SubText at size 40.
        string[] s = Play.Steps("click Dkgt3", "hover Arawa", "click Syusei", "show Sea", "show Dekigoto11",
            "show Namefield", "show Tateyoko", "show Dkgt3", "click Okbtn", "click Tuika");
        Assert.Contains("sound: powa", s[3]);
        Assert.Contains("SpText: <名前修正>", s[3]);
        Assert.Contains("Sea: shown, position (260, 0, 200)", s[4]);
        Assert.Contains("Dekigoto11: shown, position (0, 5, 0), angles (0, 180, 0)", s[5]);
        Assert.Contains("SubText: \"大阪\" size 40 spacing -25", s[5]);
        Assert.Contains("text \"大阪\"", s[6]);
        Assert.Contains("Tateyokotext: \"→\"", s[7]);
        Assert.Contains("no object Dkgt3", s[8]);
        // OK ends the edit, so an add can start.
        Assert.Contains("sound: pa", s[10]);
    }

    [Fact]
    public void EditOfARowAt300DegreesShowsTheNameOnMainText()
    {
        // A lone category 0 row gives one label, Dkgt1, whose edit loads into Dekigoto0; at 300
        // the name stays on MainText and SubText is left empty.
        string[] s = Play.Steps(Play.Header + "\n0,東京,120,5,-80,300,60,-25,0\n", out _, "click Dkgt1", "hover Arawa",
            "click Syusei", "show Dekigoto0");
        Assert.Contains("MainText: \"東京\" size 60 spacing -25", s[4]);
        Assert.Contains("SubText: \"\"", s[4]);
    }

    [Fact]
    public void EditOfAVerticalNameShowsItDownwards()
    {
        // Dkgt4 is the 日本海 row whose last field is 1, so TateText gets one character per line at
        // the row's size 80 and Tateyoko shows ↓, where the horizontal 大阪 edit showed →.
        string[] s = Play.Steps("click Dkgt4", "hover Arawa", "click Syusei", "show Dekigoto5", "show Tateyoko");
        Assert.Contains("TateText: \"日\\n本\\n海\" size 80 spacing -25", s[4]);
        Assert.Contains("Tateyokotext: \"↓\"", s[5]);
    }

    [Fact]
    public void EditAndDeleteRefuseWithNothingSelected()
    {
        // With no label clicked, both hovers ask for a name to be clicked first and both clicks
        // play no sound; the file is compared whole to show nothing was written.
        string[] s = Play.Steps(Play.Rows, out string folder, "hover Arawa", "hover Syusei", "click Syusei", "hover Canc2",
            "click Canc2", "show Dkgt1");
        Assert.Contains("StmText: まず変更する名前をクリック。", s[2]);
        Assert.DoesNotContain("sound", s[3]);
        Assert.Contains("StmText: まず削除する名前をクリック。", s[4]);
        Assert.DoesNotContain("sound", s[5]);
        Assert.Contains("Dkgt1: shown", s[6]);
        Assert.Equal(Play.Rows, File.ReadAllText(Path.Combine(folder, "positiondata.csv")));
    }

    [Fact]
    public void DeleteRemovesTheLabelAndRewritesTheFile()
    {
        string[] s = Play.Steps(Play.Rows, out string folder, "click Dkgt2", "hover Arawa", "hover Canc2", "click Canc2",
            "show Dkgt2", "show Dkgt3");
        Assert.Contains("StmText: 「富士山」を削除。", s[3]);
        Assert.Contains("sound: shu", s[4]);
        Assert.Contains("StmText: 削除完了。", s[4]);
        Assert.Contains("no object Dkgt2", s[5]);
        Assert.Contains("Dkgt3: shown", s[6]);
        // The rewritten file keeps the header and the other three rows unchanged and in their
        // order.
        string[] lines = File.ReadAllLines(Path.Combine(folder, "positiondata.csv"));
        Assert.Equal(new[] { Play.Header, "0,東京,120,5,-80,0,60,-25,0", "11,大阪,-260,5,-200,180,40,-25,0",
            "5,日本海,-300,2,250,0,80,-25,1" }, lines);
    }

    [Fact]
    public void NothingElseStartsWhileAnAddIsUnderWay()
    {
        // Dkgt1 is selected before the add at command 3, so Syusei and Canc2 would have a target;
        // commands 4 to 7 play no sound, Dkgt1 stays placed and the file is unchanged.
        string[] s = Play.Steps(Play.Rows, out string folder, "click Dkgt1", "hover Arawa", "click Tuika", "click Tuika",
            "click Syusei", "click Canc2", "click Dkgt2", "show Dkgt1");
        Assert.DoesNotContain("sound", s[4]);
        Assert.DoesNotContain("sound", s[5]);
        Assert.DoesNotContain("sound", s[6]);
        Assert.DoesNotContain("sound", s[7]);
        Assert.Contains("Dkgt1: shown", s[8]);
        Assert.Equal(Play.Rows, File.ReadAllText(Path.Combine(folder, "positiondata.csv")));
    }

    [Fact]
    public void CategoryMovesTheNameToItsTemplate()
    {
        // choose 3 moves the typed name to Dekigoto3 at the origin and parks Dekigoto0 at y -5000,
        // where a cancel also sends it.
        string[] s = Play.Steps("hover Arawa", "click Tuika", "type Namefield 札幌", "choose 3", "show Dekigoto3",
            "show Dekigoto0");
        Assert.Contains("Dekigoto3: shown, position (0, 0, 0)", s[5]);
        Assert.Contains("MainText: \"札幌\" size 60 spacing -25", s[5]);
        Assert.Contains("Dekigoto0: shown, position (0, -5000, 0)", s[6]);
    }

    [Fact]
    public void RotateMovesTheNameBetweenTheTextsByAngle()
    {
        // Turnm adds 5 and Turnh takes 5 off; Turnmax brings the angle to 180 from 5 and from 90,
        // Turnmgmax to 0 from 175. The two Tateyoko clicks leave 90, so after Turnmax the 19 Turnm
        // clicks give 180 + 19 × 5 = 275 at s[38], and Turnh gives 270 at s[40].
        string[] s = Play.Steps(new[] { "hover Arawa", "click Tuika", "type Namefield 札幌", "click Turnm", "show Dekigoto0",
            "click Turnmax", "show Dekigoto0", "click Turnh", "show Dekigoto0", "click Turnmgmax", "show Dekigoto0",
            "click Tateyoko", "click Tateyoko", "click Turnm", "show Dekigoto0", "click Turnh", "show Dekigoto0",
            "click Turnmax" }.Concat(Repeat("click Turnm", 19)).Concat(new[] { "show Dekigoto0", "click Turnh",
            "show Dekigoto0" }).ToArray());
        Assert.Contains("angles (0, 5, 0)", s[5]);
        Assert.Contains("MainText: \"札幌\"", s[5]);
        Assert.Contains("angles (0, 180, 0)", s[7]);
        Assert.Contains("SubText: \"札幌\"", s[7]);
        Assert.Contains("MainText: \"\"", s[7]);
        Assert.Contains("angles (0, 175, 0)", s[9]);
        Assert.Contains("SubText: \"札幌\"", s[9]);
        Assert.Contains("angles (0, 0, 0)", s[11]);
        Assert.Contains("MainText: \"札幌\"", s[11]);
        // Vertical writing turns the name to 90; one step past it hands the name to SubText.
        Assert.Contains("angles (0, 95, 0)", s[15]);
        Assert.Contains("SubText: \"札幌\"", s[15]);
        // At exactly 90, after Turnh, MainText has the name again, so SubText takes it only above
        // 90.
        Assert.Contains("MainText: \"札幌\"", s[17]);
        // From 270 to 360 the name is as at -90 to 0, on MainText.
        Assert.Contains("angles (0, 275, 0)", s[38]);
        Assert.Contains("MainText: \"札幌\"", s[38]);
        Assert.Contains("angles (0, 270, 0)", s[40]);
        Assert.Contains("MainText: \"札幌\"", s[40]);
    }

    [Fact]
    public void WritingDirectionSwitchesToTheVerticalText()
    {
        // Command 12 makes the text vertical again, which sets the angle to 90, and 36 Turnm
        // clicks add 36 × 5 = 180, so the switch back at command 49 finds 270.
        string[] s = Play.Steps(new[] { "hover Arawa", "click Tuika", "type Namefield 札幌", "click Tateyoko",
            "show Dekigoto0", "show Tateyoko", "click Habakk", "click Habass", "click Tateyoko", "show Dekigoto0",
            "show Tateyoko", "click Tateyoko" }.Concat(Repeat("click Turnm", 36)).Concat(new[] { "click Tateyoko",
            "show Dekigoto0" }).ToArray());
        Assert.Contains("TateText: \"札\\n幌\"", s[5]);
        // The collider fits the vertical text: one character, 60 * 0.75 / 10 = 4.5 wide.
        Assert.Contains("collider size (6.75, 2, 8), centre (3.15, 0, 0)", s[5]);
        Assert.Contains("MainText: \"\"", s[5]);
        Assert.Contains("Tateyokotext: \"↓\"", s[6]);
        Assert.Contains("SpText: 縦書きはスペースを変更できない。", s[7]);
        Assert.Contains("SpText: 縦書きはスペースを変更できない。", s[8]);
        // Habakk and Habass were refused while vertical, so spacing is still -25 back on MainText.
        Assert.Contains("MainText: \"札幌\" size 60 spacing -25", s[10]);
        Assert.Contains("TateText: \"\"", s[10]);
        Assert.Contains("Tateyokotext: \"→\"", s[11]);
        // Turned from 90 to 270 while vertical, the name goes back to MainText.
        Assert.Contains("angles (0, 270, 0)", s[50]);
        Assert.Contains("MainText: \"札幌\"", s[50]);
    }

    /// <summary>
    /// A count of 0 gives an empty run of commands.
    /// </summary>
    static string[] Repeat(string command, int times) => Enumerable.Repeat(command, times).ToArray();

    [Fact]
    public void FontSizeStepsByFiveWithinItsLimits()
    {
        // SpText shows the size divided by 5: Fontsps takes 60 to 65, shown as 13. Six Fontsms
        // clicks reach 35, shown as 7, and the seventh is refused at s[11], leaving 35. Defort
        // sets 80, so 14 Fontsps clicks reach 150, shown as 30, and the fifteenth is refused.
        string[] s = Play.Steps(new[] { "hover Arawa", "click Tuika", "click Fontsps", "show Dekigoto0" }
            .Concat(Repeat("click Fontsms", 7)).Concat(new[] { "show Dekigoto0", "hover Fontsps", "click Defort" })
            .Concat(Repeat("click Fontsps", 15)).Concat(new[] { "show Dekigoto0" }).ToArray());
        Assert.Contains("SpText: 文字を拡大する。文字サイズ 13", s[3]);
        Assert.Contains("MainText: \"□□\" size 65", s[4]);
        Assert.Contains("SpText: 文字を縮小する。文字サイズ 7", s[10]);
        Assert.Contains("SpText: これ以上小さくできない。", s[11]);
        Assert.Contains("sound: bu", s[11]);
        Assert.Contains("TateText: \"\" size 35", s[12]);
        Assert.Contains("SpText: 文字を拡大する。文字サイズ 7", s[13]);
        Assert.Contains("SpText: 文字を拡大する。文字サイズ 30", s[28]);
        Assert.Contains("SpText: これ以上大きくできない。", s[29]);
        Assert.Contains("MainText: \"□□\" size 150", s[30]);
    }

    [Fact]
    public void SpacingStepsByFiveWithinItsLimits()
    {
        // SpText shows the spacing plus 25: Habakk takes -25 to -20, shown as 5. Seven Habass
        // clicks reach -55, shown as -30, and the click that reaches it carries the refusal. After
        // Defort's -25, fourteen Habakk clicks reach 45, shown as 70, again refused on arrival.
        string[] s = Play.Steps(new[] { "hover Arawa", "click Tuika", "click Habakk", "show Dekigoto0" }
            .Concat(Repeat("click Habass", 7)).Concat(new[] { "show Dekigoto0", "click Defort" })
            .Concat(Repeat("click Habakk", 14)).Concat(new[] { "show Dekigoto0" }).ToArray());
        Assert.Contains("SpText: スペース :5", s[3]);
        Assert.Contains("MainText: \"□□\" size 60 spacing -20", s[4]);
        Assert.Contains("SpText: スペース :-25", s[10]);
        Assert.Contains("SpText: これ以上狭められない。スペース :-30", s[11]);
        Assert.Contains("spacing -55", s[12]);
        Assert.Contains("SpText: スペース :65", s[26]);
        Assert.Contains("SpText: これ以上広げられない。スペース :70", s[27]);
        Assert.Contains("spacing 45", s[28]);
    }

    [Fact]
    public void LabelHeightStepsByOneWithinItsLimits()
    {
        // Mups and Mdws move the template by 1: up to 1, down twice to -1 with the refusal on
        // reaching it, then 21 clicks up to 20, again refused on arrival.
        string[] s = Play.Steps(new[] { "hover Arawa", "click Tuika", "click Mups", "show Dekigoto0", "click Mdws",
            "click Mdws", "show Dekigoto0" }.Concat(Repeat("click Mups", 21)).Concat(new[] { "show Dekigoto0" }).ToArray());
        Assert.Contains("SpText: 高さ: 1", s[3]);
        Assert.Contains("position (0, 1, 0)", s[4]);
        Assert.Contains("SpText: 高さ: -1  これ以上低くできない。", s[6]);
        Assert.Contains("position (0, -1, 0)", s[7]);
        Assert.Contains("SpText: 高さ: 19", s[27]);
        Assert.Contains("SpText: 高さ: 20  これ以上高くできない。", s[28]);
        Assert.Contains("position (0, 20, 0)", s[29]);
    }

    [Fact]
    public void DefaultsResetSizeAndSpacing()
    {
        // Defort sets size 80 and spacing -25 on MainText and SubText alike, so its size differs
        // from the template's starting 60.
        string[] s = Play.Steps("hover Arawa", "click Tuika", "click Fontsms", "click Habass", "click Defort",
            "show Dekigoto0");
        Assert.Contains("MainText: \"□□\" size 80 spacing -25", s[6]);
        Assert.Contains("SubText: \"\" size 80 spacing -25", s[6]);
    }
}
