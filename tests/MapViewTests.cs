/*
 * Drives the program through Play.Steps with the same commands Program reads, one per step, and
 * checks the printed lines for the map-style, seafloor, border, mountain-height, zoom, turn, pan,
 * centre and camera-jump controls. The indices line up so that s[k] holds what follows the k-th
 * step, counting from one, and s[0] the state before any step: in the first test, "show Terrainh"
 * is the third step and is read from s[3]. Assert.Contains matches substrings, so a line only has
 * to hold the expected text somewhere.
 */
using Xunit;

/// <summary>Jobs 2 to 10: map style, seafloor, borders, mountain height, zoom, turn, pan, centre
/// and camera jump.</summary>
public class MapViewTests
{
    [Fact]
    public void MapStyleSetsItsTexturesAndTargets()
    {
        string[] s = Play.Steps("hover Arawa", "click Map2", "show Terrainh", "show Sea7", "show Kaitei",
            "show Map3", "click Map3", "show Terraink", "show Map3");
        Assert.Contains("texture hokaidop", s[3]);
        Assert.Contains("texture nanseip", s[4]);
        // Kaitei is hidden once Map2 is chosen (s[5]). Map3 is shown before it is clicked (s[6])
        // and hidden after (s[9]).
        Assert.Contains("Kaitei: hidden", s[5]);
        Assert.Contains("Map3: shown", s[6]);
        Assert.Contains("texture kantows", s[8]);
        Assert.Contains("Map3: hidden", s[9]);
    }

    [Fact]
    public void SeafloorSwapsTheTextureSets()
    {
        string[] s = Play.Steps("hover Arawa", "hover Kaitei", "click Kaitei", "show Terrainq", "show Sea1",
            "hover Kaitei", "click Kaitei", "show Terrainq", "show Sea1");
        // Hovering Kaitei puts a hint in StmText. After the click, hovering again shows the
        // opposite hint, so the hint follows the seafloor state.
        Assert.Contains("StmText: 海底地形を消す。", s[2]);
        Assert.Contains("texture kyusyus", s[4]);
        Assert.Contains("texture seablue", s[5]);
        Assert.Contains("StmText: 海底地形を表示する。", s[6]);
        // The trailing comma pins the whole name, because Show prints a comma after the texture
        // name; "kyusyus," from s[4] would not match here.
        Assert.Contains("texture kyusyu,", s[8]);
        Assert.Contains("texture sea1,", s[9]);
    }

    [Fact]
    public void BordersSwapTheTextureSets()
    {
        string[] s = Play.Steps("hover Arawa", "click Sakai", "show Terrainh", "click Sakai", "show Terrainh");
        // The first Sakai click plays pa and turns Terrainh to hokaidob; the second plays shu and
        // brings back hokaido.
        Assert.Contains("sound: pa", s[2]);
        Assert.Contains("texture hokaidob,", s[3]);
        Assert.Contains("sound: shu", s[4]);
        Assert.Contains("texture hokaido,", s[5]);
    }

    /// <summary>Every style, with the seafloor on and off and the borders on and off.</summary>
    [Fact]
    public void TextureSetFollowsStyleSeafloorAndBorders()
    {
        string[] s = Play.Steps("hover Arawa", "click Kaitei", "click Sakai", "show Terrainh", "click Kaitei", "show Terrainh",
            "click Map3", "show Terrainh", "show Sea7", "click Sakai", "show Terrainh", "click Map2", "show Terrainh",
            "click Sakai", "show Terrainh", "click Map3", "show Terrainh", "show Sea7", "hover Arawa", "click Map1",
            "show Terrainh", "show Sea7");
        Assert.Contains("texture hokaidosb,", s[4]);
        Assert.Contains("texture hokaidob,", s[6]);
        Assert.Contains("texture hokaidowb,", s[8]);
        Assert.Contains("texture nanseiw,", s[9]);
        Assert.Contains("texture hokaidow,", s[11]);
        Assert.Contains("texture hokaidop,", s[13]);
        Assert.Contains("texture hokaidopb,", s[15]);
        // The photo map leaves the seafloor off, so the outline map after it has none either.
        Assert.Contains("texture hokaidowsb,", s[17]);
        Assert.Contains("texture nanseiws,", s[18]);
        Assert.Contains("texture hokaidosb,", s[21]);
        Assert.Contains("texture nanseis,", s[22]);
    }

    [Fact]
    public void MountainHeightMovesEveryTerrain()
    {
        string[] s = Play.Steps("hover Arawa", "click Mhtup", "show Terrainh", "show Terrainq", "click Mhtdwn", "show Terraink");
        // One click up from level 2 gives 3, and both Terrainh and Terrainq then report height
        // 10.5. One click down gives back level 2 and height 7.
        Assert.Contains("StmText: 高さ: 3", s[2]);
        Assert.Contains("height 10.5", s[3]);
        Assert.Contains("height 10.5", s[4]);
        Assert.Contains("StmText: 高さ: 2 (基準)", s[5]);
        Assert.Contains("height 7", s[6]);
    }

    [Fact]
    public void MountainHeightStopsAtTenAndAtZero()
    {
        string[] s = Play.Steps("hover Arawa", "click Mhtup", "click Mhtup", "click Mhtup", "click Mhtup", "click Mhtup",
            "click Mhtup", "click Mhtup", "click Mhtup", "click Mhtup", "show Terrainh",
            "click Mhtdwn", "click Mhtdwn", "click Mhtdwn", "click Mhtdwn", "click Mhtdwn", "click Mhtdwn", "click Mhtdwn",
            "click Mhtdwn", "click Mhtdwn", "click Mhtdwn", "click Mhtdwn", "show Terrainh");
        // Eight clicks take level 2 to 10, read at s[9]. The ninth, at s[10], prints no sound
        // line, and the height is 31. Going down, ten clicks reach 0 at s[21], the eleventh is
        // silent, and the height is 1.
        Assert.Contains("StmText: 高さ: 10", s[9]);
        Assert.DoesNotContain("sound", s[10]);
        Assert.Contains("height 31", s[11]);
        Assert.Contains("StmText: 高さ: 0", s[21]);
        Assert.DoesNotContain("sound", s[22]);
        Assert.Contains("height 1", s[23]);
    }

    [Fact]
    public void ZoomChangesTheCameraDistance()
    {
        string[] s = Play.Steps("wheel 0.001", "show Main Camera", "hover Arawa", "click Kakudai", "show Main Camera",
            "click Syukusyo", "show Main Camera");
        // From 1170 after the small wheel step, Kakudai brings the distance to 870 and Syukusyo
        // takes it back to 1170, a step of 300 either way.
        Assert.Contains("distance 1170", s[2]);
        Assert.Contains("distance 870", s[5]);
        Assert.Contains("distance 1170", s[7]);
    }

    [Fact]
    public void ZoomKeepsWithinItsLimits()
    {
        string[] s = Play.Steps("wheel 1", "show Main Camera", "hover Arawa", "click Kakudai", "show Main Camera",
            "leave Arawa", "wheel -1", "wheel -1", "show Main Camera", "hover Arawa", "click Syukusyo",
            "show Main Camera", "hover Syukusyo", "wheel 0.001", "show Main Camera");
        // Wheel 1 stops at the near limit of 25, and Kakudai cannot go below it. Two wheel -1
        // steps, taken after leaving Arawa, reach the far limit of 3500.
        Assert.Contains("distance 25", s[2]);
        Assert.Contains("distance 25", s[5]);
        Assert.Contains("distance 3500", s[9]);
        Assert.Contains("distance 2800", s[12]);
        // Over a panel button the wheel does nothing.
        Assert.Contains("distance 2800", s[15]);
    }

    [Fact]
    public void MiddleDragTurnsTheView()
    {
        string[] s = Play.Steps("drag middle 2 1", "show Main Camera");
        // Compared with the (23.75, 0, 0) that a left drag with DY 0 leaves in the next test, DY 1
        // takes 5 degrees off x and DX 2 adds 10 to y. The distance stays 1300.
        Assert.Contains("angles (18.75, 10, 0)", s[2]);
        Assert.Contains("distance 1300", s[2]);
    }

    [Fact]
    public void LeftDragTurnsOnlyInTurnMode()
    {
        string[] s = Play.Steps("drag left 2 0", "show Main Camera", "hover Arawa", "click Mapturn", "show Mptbtn",
            "leave Arawa", "drag left 2 0", "show Main Camera", "rclick", "show Mptbtn", "drag left 2 0", "show Main Camera",
            "rclick", "show Mptbtn");
        Assert.Contains("angles (23.75, 0, 0)", s[2]);
        // Mapturn switches left drags to turning, and each rclick flips that mode. While the mode
        // is off, a left drag leaves the angles at (23.75, 10, 0).
        Assert.Contains("SpText: （）地図を回転する。", s[4]);
        Assert.Contains("Mptbtn: shown", s[5]);
        Assert.Contains("angles (23.75, 10, 0)", s[8]);
        Assert.Contains("SpText: ←→地図を移動する。", s[9]);
        Assert.Contains("Mptbtn: hidden", s[10]);
        Assert.Contains("angles (23.75, 10, 0)", s[12]);
        Assert.Contains("Mptbtn: shown", s[14]);
    }

    [Fact]
    public void PanMovesTheSeaAndItsLabels()
    {
        string[] s = Play.Steps("hover Arawa", "click Mapumv", "click Mapumv", "click Maphmv", "show Sea",
            "show Dkgt1", "click Mapsmv", "click Mapmmv", "click Mapmmv", "show Sea");
        // Two Mapumv clicks and one Maphmv click put the sea at (-200, 0, 400). Mapsmv and two
        // Mapmmv clicks then take it to (200, 0, 200).
        Assert.Contains("Sea: shown, position (-200, 0, 400)", s[5]);
        Assert.Contains("Dkgt1: shown, position (-80, 5, 320)", s[6]);
        Assert.Contains("Sea: shown, position (200, 0, 200)", s[10]);
    }

    [Fact]
    public void CentreBackResetsMapHeightAndCamera()
    {
        string[] s = Play.Steps("hover Arawa", "click Mapumv", "click Mhtup", "click Centerback", "show Sea",
            "show Terraink", "show Main Camera");
        // Centerback undoes both the pan and the height step: the sea returns to the origin, the
        // height to 7 as at level 2, and the camera to (0, 1300, 0) with an x angle of 90, looking
        // straight down.
        Assert.Contains("Sea: shown, position (0, 0, 0)", s[5]);
        Assert.Contains("height 7", s[6]);
        Assert.Contains("Main Camera: shown, position (0, 1300, 0), angles (90, 0, 0)", s[7]);
    }

    [Fact]
    public void CameraJumpGoesToTheFrontAndBack()
    {
        string[] s = Play.Steps("click Esyuku", "show Main Camera", "click Esyuku", "show Main Camera");
        Assert.Contains("position (0, 0, -360)", s[2]);
        Assert.Contains("position (0, 0, -1189.9)", s[4]);
    }
}
