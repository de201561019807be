using System;
using System.IO;
using Xunit;

// The engine's state is static, as Unity's is, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays typed commands through the example, from a new run, and gives what it printed.</summary>
static class Play
{
    public static string Run(params string[] lines)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Commands.Start();
        return Then(output, lines);
    }

    /// <summary>More commands in the same run; gives only what they printed.</summary>
    public static string More(params string[] lines)
    {
        return Then(new StringWriter(), lines);
    }

    static string Then(StringWriter output, string[] lines)
    {
        Console.SetOut(output);
        foreach (string line in lines)
        {
            Commands.Do(line);
        }
        return output.ToString();
    }
}
