/*
 * Runs the example with no arguments, so it reads jd.txt from the test run's base directory. It
 * captures the output by swapping Console.Out for a StringWriter, and the finally block restores
 * the old writer even if Main throws. The test then checks the nine labels in order and the
 * BrokenChainage line.
 */
using System;
using System.IO;
using Xunit;


namespace BridgeCN.Tests
{
    /// <summary>
    /// 示例程序：读入 example/jd.txt，每个节点输出一行
    /// </summary>
    public class ExampleTests
    {
        [Fact]
        public void Main_PrintsOneLineForEachNode()
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                Example.Program.Main(new string[0]);
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Equal(new[] { "AzimuthAtMileage", "TangentAtMileage", "PointAtMileage", "PointForSidePile", "PointsForUnequalDistance", "PointsForEqualDistance", "PointsForPiles", "BrokenChainage", "InitialPoint" },
                Array.ConvertAll(output.ToString().Trim().Split('\n'), line => line.Split(':')[0]));
            Assert.Contains("BrokenChainage: 2" + Environment.NewLine, output.ToString());
        }
    }
}
