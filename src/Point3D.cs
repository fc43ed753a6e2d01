using Autodesk.DesignScript.Geometry;


namespace BridgeCN
{
    internal static class Point3D
    {
        /// <summary>
        ///  ------【ByPointAndElevation】------ 给点赋高程：X、Y 不变，Z 为高程
        /// </summary>
        /// <param name="point">点</param>
        /// <param name="elevation">高程</param>
        /// <returns name="point">赋高程后的点</returns>
        public static Point ByPointAndElevation(Point point, double elevation)
        {
            return Point.ByCoordinates(point.X, point.Y, elevation);
        }
    }

}
