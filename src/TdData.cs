/*
 * Computes a road centreline by the intersection-point method from rows of five numbers. Calculate
 * walks the intersection points in order, carrying the previous HZ mileage and T2 forward to place
 * each straight. It fills two lists at once: samples {X, Y, azimuth} along straights, spirals and
 * arcs, and main points {mileage, X, Y}. Each public method reruns Calculate and reads one list,
 * as mileages, points, chainage strings or a shifted polyline.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.DesignScript.Geometry;


namespace BridgeCN
{
    /// <summary>
    ///  ------交点法平曲线计算------
    ///  设计数据每行五个数 X、Y、R、Ls1、Ls2：首行为起点 QD，末行为终点 ZD，其间各行为交点 JD
    ///  （圆曲线半径 R，第一、第二缓和曲线长 Ls1、Ls2，0 为无缓和曲线）
    /// </summary>
    internal static class TdData
    {
        /// <summary>
        /// Indexed by (i - 1) % 4 in ByData, which lines up only because Calculate adds exactly
        /// four main points per intersection point after QD.
        /// </summary>
        private static readonly string[] type = { "ZH", "HY", "YH", "HZ" };

        /// <summary>
        ///  ------【PointMileageNumberData】------ 主点桩号：QD，各交点的 ZH、HY、YH、HZ，ZD
        /// </summary>
        /// <param name="data">平曲线设计数据</param>
        /// <returns name="mileage">主点桩号</returns>
        public static double[] PointMileageNumberData(double[] data)
        {
            List<double[]> main;
            Calculate(data, out main);
            return main.Select(m => m[0]).ToArray();
        }

        /// <summary>
        ///  ------【PointData】------ 主点坐标
        /// </summary>
        /// <param name="data">平曲线设计数据</param>
        /// <returns name="point">主点</returns>
        public static Point[] PointData(double[] data)
        {
            List<double[]> main;
            Calculate(data, out main);
            return main.Select(m => Point.ByCoordinates(m[1], m[2])).ToArray();
        }

        /// <summary>
        ///  ------【ByData】------ 主点类型及桩号，如 ZH K1+234.567
        /// </summary>
        /// <param name="data">平曲线设计数据</param>
        /// <param name="initialpoint">起点桩号</param>
        /// <returns name="string_type_mileage">含有线元类型及里程桩号的字符串数据</returns>
        public static string[] ByData(double[] data, double initialpoint)
        {
            List<double[]> main;
            Calculate(data, out main);
            string[] str = new string[main.Count];
            for (int i = 0; i < main.Count; i++)
            {
                string name = i == 0 ? "QD" : i == main.Count - 1 ? "ZD" : type[(i - 1) % 4];
                double mileage = Math.Round(main[i][0] + initialpoint, 3);
                // Rounding before splitting keeps 999.9996 from printing as K0+1000.000: it
                // becomes 1000, km = 1, giving K1+000.000. Floor makes -0.5 read K-1+999.500.
                double km = Math.Floor(mileage / 1000);
                str[i] = name + " K" + km.ToString(CultureInfo.InvariantCulture) + "+" + (mileage - km * 1000).ToString("000.000", CultureInfo.InvariantCulture);
            }
            return str;
        }

        /// <summary>
        ///  ------【ByData】------ 根据设计数据构建平曲线：过各主点，缓和曲线及圆曲线上每隔不超过 1 m 取点
        /// </summary>
        /// <param name="data">平曲线设计数据</param>
        /// <param name="key">平曲线高程参数和中线参数："高程,偏距"，偏距向行进方向右侧为正</param>
        /// <returns name="planeCurve">平曲线</returns>
        public static PolyCurve ByData(double[] data, string key)
        {
            List<double[]> main;
            List<double[]> line = Calculate(data, out main);
            string[] keys = key.Split(',');
            double elevation = Convert.ToDouble(keys[0], CultureInfo.InvariantCulture);
            double offset = Convert.ToDouble(keys[1], CultureInfo.InvariantCulture);
            // Each sample moves by offset along (sin θ, −cos θ), the right-hand normal of heading
            // (cos θ, sin θ): heading +X with offset 2 takes (x, y) to (x, y − 2). A key without a
            // comma makes keys[1] throw.
            return PolyCurve.ByPoints(line.Select(p => Point.ByCoordinates(p[0] + offset * Math.Sin(p[2]), p[1] - offset * Math.Cos(p[2]), elevation)));
        }

        /// <summary>
        /// 逐个交点计算。返回中线上的取点 {X, Y, 方位角(弧度，自 X 轴逆时针)}；main 为各主点 {桩号, X, Y}
        /// </summary>
        private static List<double[]> Calculate(double[] data, out List<double[]> main)
        {
            List<double[]> line = new List<double[]>();
            main = new List<double[]>();
            // Numbers past a multiple of five are ignored. With fewer than two rows, data[6] below
            // is out of range.
            int n = data.Length / 5;
            double mileage = 0;//上一交点 HZ 点桩号
            double t2 = 0;//上一交点 T2

            Add(line, new[] { data[0], data[1], Math.Atan2(data[6] - data[1], data[5] - data[0]) });
            MainPoint(main, line, 0);
            for (int i = 1; i < n - 1; i++)
            {
                double x0 = data[5 * i - 5], y0 = data[5 * i - 4];
                double x = data[5 * i], y = data[5 * i + 1];
                double x1 = data[5 * i + 5], y1 = data[5 * i + 6];
                double R = data[5 * i + 2], ls1 = data[5 * i + 3], ls2 = data[5 * i + 4];

                double li = Distance(x0, y0, x, y);
                double lo = Distance(x, y, x1, y1);
                double tix = (x - x0) / li, tiy = (y - y0) / li;
                double tox = (x1 - x) / lo, toy = (y1 - y) / lo;
                double thetai = Math.Atan2(tiy, tix), thetao = Math.Atan2(toy, tox);
                // 转角 a，左转 s = 1，右转 s = -1
                double angle = Math.Atan2(tix * toy - tiy * tox, tix * tox + tiy * toy);
                double a = Math.Abs(angle);
                double s = Math.Sign(angle);

                double p1 = P(ls1, R), q1 = Q(ls1, R);
                double p2 = P(ls2, R), q2 = Q(ls2, R);
                // Tangent lengths for unequal spirals; with ls1 = ls2 both reduce to (R +
                // p)·tan(a/2) + q. For JD1 of the test data (a = 45°, R 300, spirals 80 and 60),
                // T1 = 164.058 and T2 = 155.011.
                double T1 = ((R + p2) - (R + p1) * Math.Cos(a)) / Math.Sin(a) + q1;
                double T2 = ((R + p1) - (R + p2) * Math.Cos(a)) / Math.Sin(a) + q2;
                // Each spiral takes ls/(2R) of the turn, and the arc keeps the rest: for JD1,
                // 300·π/4 − (80 + 60)/2 = 165.619.
                double lc = R * a - (ls1 + ls2) / 2;

                double zhx = x - T1 * tix, zhy = y - T1 * tiy;
                double hzx = x + T2 * tox, hzy = y + T2 * toy;
                // The centre lies q1 ahead of ZH along the incoming tangent and R + p1 toward the
                // turn: along the left normal (−tiy, tix) when s = 1, the right one when s = −1.
                double cx = zhx + q1 * tix - s * (R + p1) * tiy;
                double cy = zhy + q1 * tiy + s * (R + p1) * tix;

                // ZH
                double zh = mileage + li - t2 - T1;
                Add(line, new[] { zhx, zhy, thetai });
                MainPoint(main, line, zh);
                // 第一缓和曲线，至 HY
                Element(line, ls1, l => Spiral(zhx, zhy, tix, tiy, s, l, R, ls1, thetai + s * l * l / (2 * R * ls1)));
                MainPoint(main, line, zh + ls1);
                // 圆曲线，自 HY 绕圆心转至 YH
                double[] hy = line.Last();
                Element(line, lc, l => new[] { cx + (hy[0] - cx) * Math.Cos(s * l / R) - (hy[1] - cy) * Math.Sin(s * l / R), cy + (hy[0] - cx) * Math.Sin(s * l / R) + (hy[1] - cy) * Math.Cos(s * l / R), hy[2] + s * l / R });
                MainPoint(main, line, zh + ls1 + lc);
                // 第二缓和曲线，至 HZ（l_ 自 HZ 反向量取，逆行时转向相反）
                Element(line, ls2, l => { double l_ = ls2 - l; return Spiral(hzx, hzy, -tox, -toy, -s, l_, R, ls2, thetao - s * l_ * l_ / (2 * R * ls2)); });
                mileage = zh + ls1 + lc + ls2;
                MainPoint(main, line, mileage);
                t2 = T2;
            }
            double xd = data[5 * n - 10], yd = data[5 * n - 9];
            double xz = data[5 * n - 5], yz = data[5 * n - 4];
            Add(line, new[] { xz, yz, Math.Atan2(yz - yd, xz - xd) });
            MainPoint(main, line, mileage + Distance(xd, yd, xz, yz) - t2);
            return line;
        }

        /// <summary>
        /// 缓和曲线使圆曲线内移的距离 p
        /// </summary>
        private static double P(double ls, double R)
        {
            // Truncated series in ls and R; ls = 0 gives p = 0 here and q = 0 in Q, so a missing
            // spiral leaves T and the centre as for a plain arc.
            return ls * ls / (24 * R) - Math.Pow(ls, 4) / (2384 * Math.Pow(R, 3));
        }

        /// <summary>
        /// 缓和曲线的切线增长 q
        /// </summary>
        private static double Q(double ls, double R)
        {
            return ls / 2 - Math.Pow(ls, 3) / (240 * R * R);
        }

        /// <summary>
        /// 缓和曲线上距起点 (x0, y0) l 处的取点：起点切线方向 (dx, dy)，s 为转向（左 1，右 -1），theta 为该点方位角
        /// </summary>
        private static double[] Spiral(double x0, double y0, double dx, double dy, double s, double l, double R, double ls, double theta)
        {
            double x = X(l, R, ls), y = Y(l, R, ls);
            // Local X runs along (dx, dy) and local Y along s·(−dy, dx), the normal on the turning
            // side; Y grows as l³, so the curve leaves the tangent gently.
            return new[] { x0 + x * dx - s * y * dy, y0 + x * dy + s * y * dx, theta };
        }

        /// <summary>
        /// 缓和曲线上距起点 l 处沿切线的坐标
        /// </summary>
        private static double X(double l, double R, double ls)
        {
            return l - Math.Pow(l, 5) / (40 * R * R * ls * ls);
        }

        /// <summary>
        /// 缓和曲线上距起点 l 处垂直切线的坐标
        /// </summary>
        private static double Y(double l, double R, double ls)
        {
            return Math.Pow(l, 3) / (6 * R * ls) - Math.Pow(l, 7) / (336 * Math.Pow(R, 3) * Math.Pow(ls, 3));
        }

        /// <summary>
        /// 沿长为 length 的线元每隔不超过 1 m 取点（不含起点；长为 0 时不取）
        /// </summary>
        private static void Element(List<double[]> line, double length, Func<double, double[]> at)
        {
            // Makes k = Ceiling(length) steps of length/k: 80 gives 80 steps of 1 m, and 165.619
            // gives 166 of about 0.998 m. A length of 0 gives k = 0, so Spiral, which divides by
            // ls, never runs for a missing spiral.
            int k = (int)Math.Ceiling(length);
            for (int j = 1; j <= k; j++)
            {
                Add(line, at(length * j / k));
            }
        }

        /// <summary>
        /// 取点，与上一点重合时不重复
        /// </summary>
        private static void Add(List<double[]> line, double[] point)
        {
            // Dropping points within 1e-6 of the last keeps zero-length segments out of the
            // polyline, for example where an HZ and the next ZH coincide.
            if (line.Count == 0 || Distance(line.Last()[0], line.Last()[1], point[0], point[1]) > 1e-6)
            {
                line.Add(point);
            }
        }

        /// <summary>
        /// 主点：桩号及中线上的最后一个取点
        /// </summary>
        private static void MainPoint(List<double[]> main, List<double[]> line, double mileage)
        {
            // Reads the last sample, so a main point whose sample Add skipped as a duplicate still
            // gets the coincident coordinates.
            main.Add(new[] { mileage, line.Last()[0], line.Last()[1] });
        }

        private static double Distance(double x0, double y0, double x1, double y1)
        {
            return Math.Sqrt((x1 - x0) * (x1 - x0) + (y1 - y0) * (y1 - y0));
        }
    }

}
