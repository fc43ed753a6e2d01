// 替身：代替 Dynamo 的 Autodesk.DesignScript.Geometry 库，为本项目而写，只含本项目用到的成员。
// Stand-in for Dynamo's library of the namespace Autodesk.DesignScript.Geometry, written for this project.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    /// <summary>
    /// 点
    /// </summary>
    public class Point
    {
        private Point(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static Point ByCoordinates(double x, double y)
        {
            return new Point(x, y, 0);
        }

        public static Point ByCoordinates(double x, double y, double z)
        {
            return new Point(x, y, z);
        }
    }

    /// <summary>
    /// 向量
    /// </summary>
    public class Vector
    {
        private Vector(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static Vector ByCoordinates(double x, double y, double z)
        {
            return new Vector(x, y, z);
        }

        public Vector Normalized()
        {
            return Scale(1 / System.Math.Sqrt(X * X + Y * Y + Z * Z));
        }

        public Vector Scale(double scale)
        {
            return new Vector(X * scale, Y * scale, Z * scale);
        }

        public Vector Reverse()
        {
            return Scale(-1);
        }

        public Vector Cross(Vector other)
        {
            return new Vector(Y * other.Z - Z * other.Y, Z * other.X - X * other.Z, X * other.Y - Y * other.X);
        }
    }

    /// <summary>
    /// 曲线
    /// </summary>
    public abstract class Curve
    {
        public abstract Point PointAtParameter(double param);

        public abstract Vector TangentAt(double param);
    }

    /// <summary>
    /// 多段线：依次连接各点；参数为自第一点起沿线的距离，两端之外沿首末线段延长
    /// </summary>
    public class PolyCurve : Curve
    {
        private readonly Point[] points;
        private readonly double[] distance;

        private PolyCurve(Point[] points)
        {
            this.points = points;
            distance = new double[points.Length];
            for (int i = 1; i < points.Length; i++)
            {
                distance[i] = distance[i - 1] + Length(i - 1);
            }
        }

        public static PolyCurve ByPoints(IEnumerable<Point> points)
        {
            return new PolyCurve(points.ToArray());
        }

        /// <summary>
        /// In this stub the parameter is the distance along the polyline from its first point,
        /// extended straight past either end, and the tests read it as mileage. Dynamo's
        /// Curve.PointAtParameter instead takes a parameter running from 0 at the start to 1 at the
        /// end.
        /// </summary>
        public override Point PointAtParameter(double param)
        {
            int i = Segment(param);
            Point a = points[i];
            Point b = points[i + 1];
            double t = (param - distance[i]) / Length(i);
            return Point.ByCoordinates(a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t, a.Z + (b.Z - a.Z) * t);
        }

        public override Vector TangentAt(double param)
        {
            int i = Segment(param);
            Point a = points[i];
            Point b = points[i + 1];
            return Vector.ByCoordinates(b.X - a.X, b.Y - a.Y, b.Z - a.Z).Normalized();
        }

        /// <summary>
        /// 参数所在线段的序号：在顶点处取自该点开始的线段，两端之外取首末线段
        /// </summary>
        private int Segment(double param)
        {
            int i = 0;
            while (i < points.Length - 2 && param >= distance[i + 1])
            {
                i++;
            }
            return i;
        }

        private double Length(int i)
        {
            Point a = points[i];
            Point b = points[i + 1];
            return System.Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y) + (b.Z - a.Z) * (b.Z - a.Z));
        }
    }
}
