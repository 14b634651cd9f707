/*
 * xUnit tests drive MonsterController, PlayerInfo and Output as the UI would, then check the
 * running totals in the static Global and the panel texts. xUnit builds a new instance of the
 * class for each test, so the constructor's reset of Global runs before every test. Row builds a
 * monster row by setting its dropdown and then firing the CR, XP and count handlers in that order.
 * Frame runs Output's private Update once through reflection, after which the panel texts are
 * read.
 */
using System.IO;
using System.Reflection;
using Assets;
using TMPro;
using Xunit;

//Global is static, so every test stays in this one class and starts from a reset Global
public class Tests
{
    readonly Output output = new Output
    {
        easy = new TMP_Text(), med = new TMP_Text(), hard = new TMP_Text(), deadly = new TMP_Text(), TotExp = new TMP_Text(),
        Multi = new TMP_Text(), EXp = new TMP_Text(), CR = new TMP_Text(), ER = new TMP_Text()
    };
    readonly PlayerInfo players = new PlayerInfo();

    public Tests()
    {
        Global.updateMonster = true;
        Global.updatePlayers = true;
        Global.totalXP = 0;
        Global.totalCount = 0;
        Global.playerLvl = 1;
        Global.playerCount = 1;
        Global.totatCR = 0;
    }

    //one frame, as the engine runs Output's private Update
    void Frame()
    {
        typeof(Output).GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(output, null);
    }

    /// <summary>
    /// crOption is a dropdown index: 0 is a quarter and 3 is CR 1, following the option list the
    /// example builds.
    /// </summary>
    static MonsterController Row(int crOption, string xp, int count)
    {
        var row = new MonsterController { crDD = new TMP_Dropdown { value = crOption } };
        row.CR_Changed(crOption);
        row.XP_Changed(xp);
        row.count_changed(count);
        return row;
    }

    [Fact]
    public void MonsterRowsKeepRunningTotals()
    {
        // Worked: 3 monsters at option 1 (1/2) with 100 xp, plus 1 at option 4 (2) with 450 xp,
        // gives 300 + 450 = 750 xp, 4 monsters and CR 1.5 + 2 = 3.5.
        var first = Row(1, "100", 3);
        Row(4, "450", 1);
        Assert.Equal((750, 4, 3.5), (Global.totalXP, Global.totalCount, Global.totatCR));

        // One fewer monster in the first row removes 100 xp and 0.5 CR.
        first.count_changed(2);
        Assert.Equal((650, 3, 3.0), (Global.totalXP, Global.totalCount, Global.totatCR));

        // Moving the first row's two monsters to option 3 (CR 1) gives 2 + 2 = 4.0, with xp
        // unchanged.
        first.crDD.value = 3;
        first.CR_Changed(3);
        Assert.Equal((650, 3, 4.0), (Global.totalXP, Global.totalCount, Global.totatCR));
    }

    [Fact]
    public void PartySetsThresholds()
    {
        // The arguments are indices, so the party is 4 players at level 7, and each expected
        // threshold is 4 times a per-player value (4 × 350 = 1400).
        players.updateCount(3);
        players.updateLevel(6);
        Frame();
        Assert.Equal(new[] { "1400 xp", "3000 xp", "4400 xp", "6800 xp" },
            new[] { output.easy.text, output.med.text, output.hard.text, output.deadly.text });
    }

    [Theory]
    [InlineData(1, "1", "10 xp")]
    [InlineData(2, "1.5", "30 xp")]
    [InlineData(6, "2", "120 xp")]
    [InlineData(7, "2.5", "175 xp")]
    [InlineData(14, "3", "420 xp")]
    [InlineData(15, "4", "600 xp")]
    public void MultiplierFollowsMonsterCount(int count, string multi, string adjusted)
    {
        // Each monster gives 10 xp, so the total is count × 10 and the adjusted figure is that
        // times the multiplier: 6 monsters give 60 × 2 = 120.
        Row(0, "10", count);
        Frame();
        Assert.Equal((multi, adjusted, $"{count * 10} xp"), (output.Multi.text, output.EXp.text, output.TotExp.text));
    }

    [Theory]
    [InlineData(49, "Easy")]
    [InlineData(50, "Medium")]
    [InlineData(74, "Medium")]
    [InlineData(75, "Hard")]
    [InlineData(99, "Hard")]
    [InlineData(100, "Deadly")]
    public void RatingComparesAdjustedXpWithThresholds(int xp, string rating)
    {
        // One monster gives multiplier 1, so the adjusted xp equals the entered xp against the
        // reset party of one level-1 player.
        Row(3, xp.ToString(), 1);
        Frame();
        Assert.Equal((rating, "1"), (output.ER.text, output.CR.text));
    }

    [Theory]
    [InlineData("")]
    [InlineData("ten")]
    public void XpThatIsNotANumberCountsAsZero(string xp)
    {
        // The row first adds 200 xp, so the non-number text must take all of it back out.
        Row(0, "100", 2).XP_Changed(xp);
        Assert.Equal(0, Global.totalXP);
    }

    [Fact]
    public void CountBeforeAnyCrCountsAtQuarter()
    {
        // The dropdown value stays 0 and CR_Changed is never called, so 2 monsters count as 2 ×
        // 1/4.
        new MonsterController { crDD = new TMP_Dropdown() }.count_changed(2);
        Assert.Equal(0.5, Global.totatCR);
    }

    [Fact]
    public void SaveMonsterWritesTheEncounter()
    {
        // The arguments are indices, so 2 players at level 5 are expected in encounter.txt in the
        // working directory, with CR 2 × 1/2 = 1.
        players.updateCount(1);
        players.updateLevel(4);
        Row(1, "200", 2);
        output.SaveMonster();
        Assert.Equal(new[] { "playerCount=2", "playerLvl=5", "totalCount=2", "totalXP=400", "totatCR=1" },
            File.ReadAllLines("encounter.txt"));
    }
}
