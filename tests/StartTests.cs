/*
 * Replays a typed session through Program.Run and checks the nine "[status]" lines it prints, in
 * order, for scene, clock, level and open panels.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class StartTests : Play
{
    [Fact]
    public void TheReadmeSessionLoadsTheLevelAndGoesHome()
    {
        Program.Run(new StringReader("wait 1\nLevelSelection RoundClick 1\nLevelHandler Play\nwait 5\nLevelHandler Fire\n"
            + "LevelHandler Pause\nLevelHandler Resume\nLevelHandler Home\n"));
        string[] status = Output.ToString().Split('\n').Where(l => l.StartsWith("[status]")).ToArray();
        Assert.Equal(9, status.Length);
        Assert.StartsWith("[status] scene 1 | time 0.0 s", status[0]);
        Assert.Contains("[analytics] level selected: 1", Output.ToString());
        Assert.EndsWith("panels: objectivePanel", status[2].TrimEnd());
        Assert.Contains("panels: HudPanel", status[3]);
        // The clock reads 6.0 s after waits of 1 and 5 s, and at least one enemy must be reported.
        Assert.Matches(@"time 6\.0 s \| level 1 \| health [0-9.]+ \| enemies [1-9]", status[4]);
        Assert.Contains("panels: PausePanel", status[6]);
        Assert.Contains("panels: HudPanel", status[7]);
        // Home returns to scene 1, where the session began.
        Assert.StartsWith("[status] scene 1", status[8]);
    }
}
