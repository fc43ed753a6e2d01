/*
 * Runs the PlaneCurve nodes outside Dynamo. It reads numbers from a text file and builds one plane
 * curve from them with key "0,0". It then prints one labelled line per node, each called at a
 * single mileage with start chainage 0. The path and the mileage come from the first two
 * arguments, or else jd.txt beside the executable and 300.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.DesignScript.Geometry;
using BridgeCN;


namespace Example
{
    /// <summary>
    ///  ------示例：代替 Dynamo 调用 PlaneCurve 的各节点------
    ///  dotnet run --project example -- [设计数据文件] [里程桩号]
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // AppContext.BaseDirectory is the build output folder, so the default jd.txt must sit
            // there; the current directory plays no part.
            string file_path = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "jd.txt");
            double mileage = args.Length > 1 ? Convert.ToDouble(args[1], CultureInfo.InvariantCulture) : 300;
            double[] data = File.ReadAllText(file_path).Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => Convert.ToDouble(s, CultureInfo.InvariantCulture)).ToArray();
            double initialPoint = 0;

            Curve planeCurve = PlaneCurve.ByData(data, "0,0");
            Vector T = PlaneCurve.TangentAtMileage(planeCurve, initialPoint, mileage);

            Console.WriteLine("AzimuthAtMileage: " + Text(PlaneCurve.AzimuthAtMileage(planeCurve, initialPoint, mileage)));
            Console.WriteLine("TangentAtMileage: (" + Text(T.X) + ", " + Text(T.Y) + ", " + Text(T.Z) + ")");
            Console.WriteLine("PointAtMileage: " + Text(PlaneCurve.PointAtMileage(planeCurve, initialPoint, mileage)));
            Console.WriteLine("PointForSidePile: " + Text(PlaneCurve.PointForSidePile(planeCurve, initialPoint, mileage, 1, 2, 60)));
            Console.WriteLine("PointsForUnequalDistance: " + Text(PlaneCurve.PointsForUnequalDistance(planeCurve, initialPoint, mileage, new double[] { 2, 3 })));
            Console.WriteLine("PointsForEqualDistance: " + Text(PlaneCurve.PointsForEqualDistance(planeCurve, initialPoint, mileage, 3, 0, 2)));
            Console.WriteLine("PointsForPiles: " + Text(PlaneCurve.PointsForPiles(planeCurve, initialPoint, mileage, 2, 0, 3)));
            Console.WriteLine("BrokenChainage: " + Text(PlaneCurve.BrokenChainage(data, mileage)));
            Console.WriteLine("InitialPoint: " + Text(PlaneCurve.InitialPoint(1200, 150, 60)));
        }

        private static string Text(double value)
        {
            // Math.Round without a mode sends midpoints to even. Invariant culture keeps the
            // decimal point a dot, so 2.71828 prints as 2.718 and a whole 2 prints as 2.
            return Math.Round(value, 3).ToString(CultureInfo.InvariantCulture);
        }

        private static string Text(Point point)
        {
            return "(" + Text(point.X) + ", " + Text(point.Y) + ", " + Text(point.Z) + ")";
        }

        private static string Text(Point[] points)
        {
            return string.Join(" ", points.Select(Text));
        }
    }

}
