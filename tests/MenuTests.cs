/*
 * Drives the program's real entry point with scripted console answers and asserts on the Korean
 * text it prints. Run swaps Console input and output for in-memory streams, invokes Main, restores
 * both streams and returns everything written. Count tallies a marker in that text, mostly the
 * menu prompt, to tell how many times control returned to the menu. Each test's input is one
 * answer per line, in prompt order.
 */
using System;
using System.IO;
using Xunit;

// Runs the program's own Main with typed input; Console is process-wide, so every test stays in this class.
public class MenuTests
{
    static string Run(string input)
    {
        TextReader oldIn = Console.In;
        TextWriter oldOut = Console.Out;
        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        try
        {
            // The entry point is found through CommandCenter's assembly and gets an empty argument
            // array.
            typeof(CommandCenter).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
        }
        finally
        {
            // Restoring in finally keeps a throwing Main from leaving later tests bound to this
            // test's reader and writer.
            Console.SetIn(oldIn);
            Console.SetOut(oldOut);
        }
        return output.ToString();
    }

    /// <summary>
    /// Split yields one more piece than matches, so "a##b##" gives three pieces and a count of 2.
    /// </summary>
    static int Count(string text, string part) => text.Split(part).Length - 1;

    [Fact]
    public void StartCreatesUnitsAndShowsMenu()
    {
        string output = Run("");
        Assert.StartsWith("CommandCenter가 (0,0)에 생성되었습니다.\nMinerals이 (-5,-4)에 생성되었습니다. 매장량:1500\nSCV가 (-1,-1)에 생성되었습니다.\n", output);
        Assert.EndsWith("##입력 (1: 이동, 2: 건설, 3:미네랄에디트 나머지: 종료##) : ", output);
    }

    [Fact]
    public void OtherMenuInputEnds()
    {
        // Choice 9 ends the loop after the first prompt, so the remaining lines are never read.
        Assert.Equal(1, Count(Run("9\n3\n700\n"), "##입력"));
    }

    [Fact]
    public void MoveWalksXThenYAndNamesCommandCenter()
    {
        string output = Run("1\n0\n0\n");
        Assert.Contains("scv가 미네랄 조각을 가지고 있는가?: False", output);
        Assert.Contains("0,0로 이동합니다.\n(0,-1)\n(0,0)\n이동을 완료합니다.\n커맨드센터가 있습니다.\n", output);
        // "abc" as x and an empty y each send control back to the menu, giving three prompts
        // before 9 ends the run.
        Assert.Equal(3, Count(Run("1\nabc\n1\n0\n\n9\n"), "##입력"));
    }

    [Fact]
    public void GatherAtMineralsCarriesPiece()
    {
        string output = Run("1\n-5\n-4\n1\n-5\n-4\n");
        Assert.Contains("(-5,-4)\n이동을 완료합니다.\n미네랄이 있습니다.\n미네랄을 채취합니다.\nMinerals이 (-5,-4)에 생성되었습니다. 매장량:8\n", output);
        Assert.Contains("scv가 미네랄 조각을 가지고 있는가?: True", output);
    }

    [Fact]
    public void ReturnAddsEightOnlyWithPiece()
    {
        string output = Run("1\n-5\n-4\n1\n0\n0\n1\n0\n0\n2\n1\n1\n9\n");
        Assert.Contains("미네랄을 커맨드센터에 저장합니다.\n58\n", output);
        Assert.Equal(1, Count(output, "미네랄을 커맨드센터에 저장합니다."));
        Assert.Contains("현재 미네랄량 : 58", output);
    }

    [Fact]
    public void BuildTakesCostWalksAndCreates()
    {
        // Stock 250 pays 150 for type 0 and 100 for type 1, leaving 100 and then 0.
        string output = Run("3\n250\n2\n1\n-1\n0\n2\n1\n-1\n1\n2\n2\n2\n1\n");
        Assert.Contains("(0,-1)\n(1,-1)\n이동을 완료합니다.\n(1,-1)에 0를 건설합니다.\nBarracks가 (1,-1)에 생성되었습니다.\n", output);
        Assert.Contains("현재 미네랄량 : 100", output);
        Assert.Contains("(1,-1)에 1를 건설합니다.\nSupplyDepot가 (1,-1)에 생성되었습니다.\n", output);
        Assert.Contains("현재 미네랄량 : 0", output);
    }

    [Fact]
    public void BuildRefusesOccupiedCellsShortMineralsAndUnknownType()
    {
        string output = Run("2\n2\n2\n0\n2\n2\n2\n1\n3\n1000\n2\n2\n2\n2\n2\n0\n0\n0\n2\n-5\n-4\n1\n");
        Assert.Equal(3, Count(output, "미네랄이 부족합니다"));
        Assert.Equal(2, Count(output, "건물을 지을 공간이 없습니다."));
        Assert.Equal(4, Count(output, "현재 미네랄량 : 1000"));
        // The three creations are the start-up units, so no refused build creates anything.
        Assert.Equal(3, Count(output, "생성되었습니다."));
        Assert.Equal(4, Count(Run("2\nx\n2\n1\n\n2\n1\n1\n1.5\n9\n"), "##입력"));
    }

    [Fact]
    public void MineralEditSetsStock()
    {
        Assert.Contains("현재 미네랄량 : 777", Run("3\n777\n"));
        Assert.EndsWith("##입력 (1: 이동, 2: 건설, 3:미네랄에디트 나머지: 종료##) : ", Run("3\nabc\n"));
    }
}
