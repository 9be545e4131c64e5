/*
 * Runs Program.Main on scripted console input and checks its four output lines: face, x, y and z
 * angle for each die, then the hint and sound state. Static stub values such as Input.acceleration
 * and Application.targetFrameRate carry over between calls to Play within one process.
 */
using System;
using System.IO;
using Xunit;

public class GameTests
{
    static string[] Play(string input)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        Program.Main();
        return output.ToString().Split('\n');
    }

    static void AssertRolled(string[] lines)
    {
        for (int i = 0; i < 3; i++)
        {
            var die = lines[i].Split(' ');
            Assert.Contains(die[0], "NAI BAU GA TOM CA CUA".Split(' '));
            Assert.InRange(float.Parse(die[1]), -1.72f, 1.72f);
            Assert.InRange(float.Parse(die[2]), -1.26f, 5f);
            // A rolled die must end with a nonzero z angle.
            Assert.NotEqual(0f, float.Parse(die[3]));
        }
        Assert.Equal("hint shown: False, sound playing: False", lines[3]);
    }

    [Fact]
    public void ShakeRollsThreeFaces()
    {
        AssertRolled(Play("0 0 -1\n2 0 -1\n"));
        AssertRolled(Play("0 0 -1\n1 0 -1\n2 0 -1\n"));
    }

    [Fact]
    public void TapRollsThreeFaces() => AssertRolled(Play("0 0 -1\ntap\n"));

    [Fact]
    public void SmallJoltRollsNothing()
    {
        // From rest, an x change of 1.2 must roll nothing, so every die prints "-" and the hint
        // stays shown.
        var lines = Play("0 0 -1\n1.2 0 -1\n");
        Assert.All(lines[..3], line => Assert.StartsWith("- ", line));
        Assert.Equal("hint shown: True, sound playing: False", lines[3]);
    }
}
