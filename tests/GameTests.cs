/*
 * Checks the game end to end by feeding Program.Main console lines through a StringReader and
 * splitting the captured output into lines: one state line per input line, plus any logged
 * messages. Engine.Boot clears the objects left over from earlier runs.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class GameTests
{
    static string[] Run(string input)
    {
        Console.SetIn(new StringReader(input));
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Program.Main(new string[0]);
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void PlayOpensMatchAtZero()
    {
        Assert.StartsWith("LeftPoints 0 | RightPoints 0 | Player1 -6.0,0.0", Run("Play\n1\n")[1]);
    }

    [Fact]
    public void MenuIgnoresButtonsNotOnScreenAndQuitEnds()
    {
        // Restart names no menu object, so its line only prints the menu; the Quit line still
        // prints its log and state, and then the loop stops before it reads Play.
        Assert.Equal(new[] { "[Play] | [Quit]", "o jogo fechoou", "[Play] | [Quit]" }, Run("Restart\nQuit\nPlay\n"));
    }

    [Fact]
    public void PaddlesFollowTheirOwnKeys()
    {
        string[] lines = Run("Play\n1\nW DownArrow 10\nS UpArrow 10\nW S UpArrow DownArrow 10\n1\n10\n");
        Assert.Contains("Player1 -6.0,0.9 | Player2 6.0,-0.9", lines[2]);
        Assert.Contains("Player1 -6.0,0.1 | Player2 6.0,-0.1", lines[3]);
        Assert.Contains("Player1 -6.0,0.9 | Player2 6.0,0.9", lines[4]);
        Assert.Contains("Player1 -6.0,1.0 | Player2 6.0,1.0", lines[6]);
    }

    [Fact]
    public void BallScoresForThePlayerFacingTheSideItReaches()
    {
        string[] lines = Run("Play\n1\n100\n");
        Assert.Matches(@"Ball -?0\.1,-?0\.1$", lines[1]);
        // A ball moving left reaches the left trigger and scores for the right side, and a ball
        // moving right does the reverse.
        Assert.Contains(lines[1].Contains("Ball -") ? "LeftPoints 0 | RightPoints 1" : "LeftPoints 1 | RightPoints 0", lines[2]);
        // The backreference requires equal x and y magnitudes after the reset.
        Assert.Matches(@"Ball -?([0-3]\.\d),-?\1$", lines[2]);
    }

    [Fact]
    public void MatchEndsAtThreeNamingItsWinnerAndRestartsFresh()
    {
        string frames = string.Concat(Enumerable.Repeat("1\n", 400));
        string[] lines = Run("Play\n" + frames + "Restart\n" + frames + "Quit\nPlay\n");
        // An end is a WinText line that directly follows a match line; i stays in range for i - 1
        // and i + 1.
        int[] ends = Enumerable.Range(1, lines.Length - 2).Where(i => lines[i].StartsWith("WinText") && lines[i - 1].StartsWith("Left")).ToArray();
        Assert.Equal(2, ends.Length);
        foreach (int i in ends)
        {
            bool right = lines[i - 1].Contains("Ball -");
            Assert.Contains(right ? "RightPoints 2" : "LeftPoints 2", lines[i - 1]);
            Assert.StartsWith(right ? "WinText O Jogador direito ganhou!" : "WinText O Jogador esquerdo ganhou!", lines[i + 1]);
        }
        Assert.StartsWith("LeftPoints 0 | RightPoints 0", lines.Skip(ends[0]).Where(l => l.StartsWith("Left")).ElementAt(1));
        // The log from the final Quit comes just before the last state line.
        Assert.Equal("O Jogo Fechou", lines[^2]);
    }
}
