/*
 * Calls the PlaneCurve nodes as Dynamo would, mostly on one shared curve. The design starts at
 * (0,0) and turns left 45° at (400,0) with radius 300 and spirals 80 and 60. It turns right 45° at
 * (700,300) with radius 250 and no spirals, and ends at (1000,300). Curve parameters are read as
 * mileages, and the expected values are hand-worked main points, headings and offsets.
 */
using System;
using Autodesk.DesignScript.Geometry;
using BridgeCN;
using Xunit;


namespace BridgeCN.Tests
{
    /// <summary>
    /// 通过 PlaneCurve 的节点测试，如 Dynamo 调用；设计数据为 DESIGN.md 的算例
    /// </summary>
    public class PlaneCurveTests
    {
        private static readonly double[] data = { 0, 0, 0, 0, 0, 400, 0, 300, 80, 60, 700, 300, 250, 0, 0, 1000, 300, 0, 0, 0 };
        private static readonly Curve planeCurve = PlaneCurve.ByData(data, "0,0");

        /// <summary>
        /// precision counts decimal places: xUnit rounds both values to it before comparing.
        /// </summary>
        private static void AssertPoint(double x, double y, double z, Point point, int precision = 3)
        {
            Assert.Equal(x, point.X, precision);
            Assert.Equal(y, point.Y, precision);
            Assert.Equal(z, point.Z, precision);
        }

        private static double Distance(double x, double y, Point point)
        {
            return Math.Sqrt((point.X - x) * (point.X - x) + (point.Y - y) * (point.Y - y));
        }

        /// <summary>
        /// 曲线过各主点：左转 JD1 的缓和曲线不等长（T1 ≠ T2），右转 JD2 无缓和曲线
        /// </summary>
        [Theory]
        [InlineData(0, 0, 0)]
        [InlineData(235.941, 235.941, 0)]
        [InlineData(315.941, 315.799, 3.551)]
        [InlineData(481.561, 465.812, 68.638)]
        [InlineData(541.561, 509.609, 109.609)]
        [InlineData(707.261, 626.777, 226.777)]
        [InlineData(903.610, 803.553, 300)]
        [InlineData(1100.057, 1000, 300)]
        public void ByData_PassesThroughMainPointsAtTheirMileage(double mileage, double x, double y)
        {
            // The 0.01 tolerance allows for the chords between samples. JD2 has no spirals, so its
            // ZH equals HY and its YH equals HZ, and these eight rows cover all ten main points.
            Point point = planeCurve.PointAtParameter(mileage);

            Assert.True(Distance(x, y, point) < 0.01, mileage + ": " + point.X + ", " + point.Y);
            Assert.Equal(0, point.Z);
        }

        [Fact]
        public void ByData_KeyLiftsAndOffsetsToTheRight()
        {
            Curve curve = PlaneCurve.ByData(data, "5,2");

            // On the first straight the heading is +X, so 2 m to the right is Y = −2, and
            // elevation 5 becomes Z.
            AssertPoint(100, -2, 5, curve.PointAtParameter(100));
            // 两交点间直线 (400,0)-(700,300) 上：右侧 2 m
            Point point = curve.PointAtParameter(600);
            // (y − (x − 400))/√2 is the signed distance from the line y = x − 400, positive on its
            // left, so −2 means 2 m to the right.
            Assert.Equal(-2, (point.Y - (point.X - 400)) / Math.Sqrt(2), 3);
            Assert.Equal(5, point.Z);
        }

        [Fact]
        public void ByData_TwoRowsGiveTheStraightLine()
        {
            double[] line = { 0, 0, 0, 0, 0, 300, 400, 0, 0, 0 };

            // The straight (0,0)–(300,400) is 500 long, so 250 is its midpoint; at 1000, past ZD,
            // only QD and ZD are counted.
            AssertPoint(150, 200, 0, PlaneCurve.ByData(line, "0,0").PointAtParameter(250));
            Assert.Equal(2, PlaneCurve.BrokenChainage(line, 1000));
        }

        [Fact]
        public void ByData_JDWithoutTransitionsGivesCircularArc()
        {
            // T = 250·tan22.5° = 103.553，ZH (296.447, 0)，圆心 (296.447, 250)，弧长 250·π/4 = 196.350
            double[] arc = { 0, 0, 0, 0, 0, 400, 0, 250, 0, 0, 700, 300, 0, 0, 0 };
            Curve curve = PlaneCurve.ByData(arc, "0,0");

            foreach (double mileage in new[] { 300, 350, 400, 490 })
            {
                Assert.Equal(250, Distance(296.447, 250, curve.PointAtParameter(mileage)), 2);
            }
            // ZH = HY 296.447，YH = HZ 492.797
            Assert.Equal(1, PlaneCurve.BrokenChainage(arc, 296.4));
            Assert.Equal(3, PlaneCurve.BrokenChainage(arc, 296.5));
            Assert.Equal(5, PlaneCurve.BrokenChainage(arc, 492.8));
        }

        [Fact]
        public void ByData_RightTurnMirrorsLeftTurn()
        {
            double[] left = { 0, 0, 0, 0, 0, 400, 0, 300, 80, 60, 700, 300, 0, 0, 0 };
            double[] right = { 0, 0, 0, 0, 0, 400, 0, 300, 80, 60, 700, -300, 0, 0, 0 };
            Curve leftCurve = PlaneCurve.ByData(left, "0,0");
            Curve rightCurve = PlaneCurve.ByData(right, "0,0");

            foreach (double mileage in new[] { 280, 400, 520, 700 })
            {
                Point l = leftCurve.PointAtParameter(mileage);
                AssertPoint(l.X, -l.Y, 0, rightCurve.PointAtParameter(mileage));
            }
            // At 700 the left curve heads 45° counterclockwise from +X and the right one −45°. The
            // expected 315 and 45 put the azimuth clockwise from +X, as does 360 for a heading
            // along +X.
            Assert.Equal(360 - 45, PlaneCurve.AzimuthAtMileage(leftCurve, 0, 700), 6);
            Assert.Equal(45, PlaneCurve.AzimuthAtMileage(rightCurve, 0, 700), 6);
        }

        [Fact]
        public void AzimuthAndTangentAtMileage()
        {
            Assert.Equal(360, PlaneCurve.AzimuthAtMileage(planeCurve, 0, 100), 6);
            Assert.Equal(315, PlaneCurve.AzimuthAtMileage(planeCurve, 0, 600), 6);
            Vector T = PlaneCurve.TangentAtMileage(planeCurve, 0, 600);
            Assert.Equal(Math.Sqrt(0.5), T.X, 6);
            Assert.Equal(Math.Sqrt(0.5), T.Y, 6);
        }

        [Fact]
        public void PointAtMileage_WithoutLicenceRecordIsOrigin()
        {
            // The expected origin lies far from the curve, which passes near (551, 151) at 600.
            // The pile tests below likewise expect offsets from (0, 0, 0), not from the curve
            // point.
            AssertPoint(0, 0, 0, PlaneCurve.PointAtMileage(planeCurve, 0, 600, 1));
        }

        [Fact]
        public void PointForSidePile_TurnsOffsetsByLineDirection()
        {
            // 方向 45°：横向 2 偏向右侧，轴向 1 沿线
            AssertPoint(Math.Sqrt(0.5), -3 * Math.Sqrt(0.5), 0, PlaneCurve.PointForSidePile(planeCurve, 0, 600, 1, 2));
            // 方向 0°，斜交 60°：横向 2 分为轴向 1、横向 2·cos30°
            AssertPoint(-1, -Math.Sqrt(3), 0, PlaneCurve.PointForSidePile(planeCurve, 0, 100, 0, 2, 60));
        }

        [Fact]
        public void PointsForUnequalDistance_AddsUpSpacings()
        {
            // Spacings 2 and 3 add up from the first offset 1, giving 1, 3 and 6 to the right,
            // each at elevation 4; with no spacings a single point remains.
            Point[] points = PlaneCurve.PointsForUnequalDistance(planeCurve, 0, 100, new double[] { 2, 3 }, 0, 1, 90, 4);

            Assert.Equal(3, points.Length);
            AssertPoint(0, -1, 4, points[0]);
            AssertPoint(0, -3, 4, points[1]);
            AssertPoint(0, -6, 4, points[2]);
            Assert.Single(PlaneCurve.PointsForUnequalDistance(planeCurve, 0, 100, new double[0]));
        }

        [Fact]
        public void PointsForEqualDistance_SpacesPilesAcrossLine()
        {
            Point[] two = PlaneCurve.PointsForEqualDistance(planeCurve, 0, 100, 2, 0, 4);
            Point[] three = PlaneCurve.PointsForEqualDistance(planeCurve, 0, 100, 3, 0, 4, 90, 1);

            Assert.Equal(2, two.Length);
            // Two piles 4 apart sit 2 either side and three sit at 4, 0 and −4, the left (positive
            // Y) side first; the last argument 1 sets Z.
            AssertPoint(0, 2, 0, two[0]);
            AssertPoint(0, -2, 0, two[1]);
            Assert.Equal(3, three.Length);
            AssertPoint(0, 4, 1, three[0]);
            AssertPoint(0, 0, 1, three[1]);
            AssertPoint(0, -4, 1, three[2]);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(19)]
        public void PointsForEqualDistance_CountOutsideOneToEighteenGivesOrigin(int pileNumber)
        {
            Point[] points = PlaneCurve.PointsForEqualDistance(planeCurve, 0, 100, pileNumber, 0, 4);

            AssertPoint(0, 0, 0, Assert.Single(points));
        }

        [Fact]
        public void PointsForPiles_SupportedAndUnsupportedCount()
        {
            Point[] three = PlaneCurve.PointsForPiles(planeCurve, 0, 100, 3, 5, 4);

            Assert.Equal(3, three.Length);
            AssertPoint(0, 4, 0, three[0]);
            AssertPoint(0, 0, 0, three[1]);
            AssertPoint(0, -4, 0, three[2]);
            AssertPoint(0, 0, 0, Assert.Single(PlaneCurve.PointsForPiles(planeCurve, 0, 100, 7, 5, 4)));
        }

        [Fact]
        public void BrokenChainage_CountsMainPointsBeforeMileage()
        {
            // Before 400 lie QD, ZH 235.941 and HY 315.941. 2000 is past ZD, so all ten count: QD,
            // ZD and four per intersection point.
            Assert.Equal(3, PlaneCurve.BrokenChainage(data, 400));
            Assert.Equal(10, PlaneCurve.BrokenChainage(data, 2000));
        }

        [Fact]
        public void InitialPoint_IsHYLessT2AndLs1()
        {
            // 1200 − 150 − 60 = 990; leaving out the third argument gives 1200 − 150 = 1050, as if
            // it were 0.
            Assert.Equal(990, PlaneCurve.InitialPoint(1200, 150, 60));
            Assert.Equal(1050, PlaneCurve.InitialPoint(1200, 150));
        }
    }
}
