/*
 * Builds horizontal alignment curves from design data and places station and pile points along
 * them for a bridge model in Dynamo. Most point methods follow one path: AzimuthAtMileage gives
 * the tangent angle, x_ and y_ rotate axial and lateral offsets into plan X and Y, and
 * PointAtMileage_ gives the base point on the curve. PointsForUnequalDistance,
 * PointsForEqualDistance and PointsForPiles call PointForSidePile_ once per pile to lay out rows
 * or grids. Several methods give geometry only while the current time is inside a window read from
 * a record file in the user's application-data folder. Outside that window they return the origin
 * or zero offsets. There is no state held between calls.
 */
using System;
using System.Linq;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;


namespace BridgeCN
{
    public partial class PlaneCurve
    {
        /// <summary>
        /// The private constructor stops any code outside the class from creating an instance, so
        /// every member here is reached through the type itself.
        /// </summary>
        private PlaneCurve() { }


      



        /// <summary>
        ///  ------【ByData】------
        ///  ------根据设计数据构建平曲线------
        /// </summary>
        /// <param name="data">平曲线设计数据</param>
        /// <param name="key">平曲线高程参数和中线参数</param>
        /// <returns name="planeCurve">平曲线</returns>
        [IsVisibleInDynamoLibrary(false)]
        public static Curve ByData(double[] data, string key)
        {
            // ByJDData passes data and key unchanged to TdData.ByData and returns its PolyCurve as
            // a Curve. This public entry adds no checks, so whatever TdData does with an empty or
            // malformed array is what callers get.
            Curve planeCurve = ByJDData(data, key);
            return planeCurve;

        }





        /// <summary>
        ///  ------【PointForSidePile】------
        ///  ------根据起点及桩位信息生成桩点------    所有角度单位都是角度制
        /// </summary>
        /// <param name="planeCurve">平曲线</param>
        /// <param name="initialPoint">起点</param>
        /// <param name="mileage">中心里程桩号</param>
        /// <param name="axialOffset">轴向偏向</param>
        /// <param name="acrossOffset">横向处置</param>
        /// <param name="degree">偏转角度</param>	
        /// <param name="curveOffset">偏桩处平曲线法线偏距</param>	
        /// <returns name="point">桩点</returns>
        [IsVisibleInDynamoLibrary(false)]
        public static Point PointForSidePile(Curve planeCurve, double initialPoint, double mileage, double axialOffset = 0, double acrossOffset = 0, double degree = 90, double curveOffset = 0)
        {
            // This turns the skew angle into its difference from a right angle, so the default of
            // 90 gives 0 and leaves both offsets as they are. For example, degree 60 gives degree_
            // 30. DSCore.Math works in degrees, matching the summary's note that all angles are in
            // degrees.
            double degree_ = 90 - degree;
            // Part of the lateral offset is moved onto the axial axis. With degree_ 30 and
            // acrossOffset 2, the axial offset grows by 2·sin30 = 1. This line must run before the
            // next one, because it needs the original acrossOffset and the next line overwrites
            // it.
            axialOffset = acrossOffset * DSCore.Math.Sin(degree_) + axialOffset;
            // The lateral offset keeps only its cosine share. Continuing the example, 2·cos30 ≈
            // 1.732. Together with the line above, a lateral offset along a skewed direction
            // becomes a plain axial and lateral pair.
            acrossOffset = acrossOffset * DSCore.Math.Cos(degree_);
            // AzimuthAtMileage already returns 360 minus the counter-clockwise tangent angle, so
            // subtracting again gives the counter-clockwise angle from +X. A tangent of (0,1)
            // gives 270 there and a = 90 here. A tangent along +X gives 360 there and a = 0 here,
            // so a stays in [0, 360).
            double a = 360 - AzimuthAtMileage(planeCurve, initialPoint, mileage);
            // y_ and x_ rotate the axial and lateral pair by a. Trace with a = 90 (tangent +Y),
            // curveOffset 0, axial 1 and across 2: y_ gives 2 and x_ gives −1. The point therefore
            // moves 2 in +X, to the right of travel, and 1 in −Y, against travel.
            double y_axialOffset = y_(axialOffset, acrossOffset, a, curveOffset);
            double x_axialOffset = x_(axialOffset, acrossOffset, a, curveOffset);
            // The base point comes from PointAtMileage_, which returns the origin outside the
            // record's time window. In that case the offsets are still added, but around (0,0).
            Point PointAtMileage = PointAtMileage_(planeCurve, initialPoint, mileage);
            // The result of y_ goes to X and the result of x_ goes to Y. The formulas in x_ and y_
            // are written for this crossing, so swapping these two lines would mirror every pile
            // about the line x = y.
            double x = PointAtMileage.X + y_axialOffset;
            double y = PointAtMileage.Y + x_axialOffset;
            // Only X and Y are passed, so Dynamo creates the point at Z = 0 and any height of the
            // curve point is dropped.
            Point point = Point.ByCoordinates(x, y);

            return point;

        }
        /// <summary>
        ///  ------【PointForSidePile_】------
        ///  ------根据起点及桩位信息生成桩点：比PointAtMileage函数增加一个偏桩参数curveOffset------
        /// </summary>
        /// <param name="planeCurve">平曲线</param>
        /// <param name="initialPoint">起点</param>
        /// <param name="mileage">中心里程桩号</param>
        /// <param name="axialOffset">轴向偏向</param>
        /// <param name="acrossOffset">横向处置</param>
        /// <param name="degree">偏桩1-180度制</param>	
        /// <param name="curveOffset">偏桩处平曲线法线偏距</param>	
        /// <returns name="point">桩点</returns>
        [IsVisibleInDynamoLibrary(false)]
        private static Point PointForSidePile_(Curve planecurve, double initialpoint, double mileage_, double mileage, double axialoffset = 0, double acrossoffset = 0, double degree = 90, double curveoffset = 0)
        {
            // This applies the same skew projection as PointForSidePile. With the default degree
            // 90 both offsets pass through unchanged, which is why callers that pre-rotate their
            // offsets pass 90 here.
            double degree_ = 90 - degree;
            axialoffset = acrossoffset * DSCore.Math.Sin(degree_) + axialoffset;
            acrossoffset = acrossoffset * DSCore.Math.Cos(degree_);
            double angle = curveoffset;
            // The direction is taken at mileage_, while the base point below uses mileage. Callers
            // pass the unshifted station as mileage_ and the station shifted for the projection
            // method as mileage, so the rotation stays tied to the original station.
            double a = 360 - AzimuthAtMileage(planecurve, initialpoint, mileage_);
            double y_axialoffset = y_(axialoffset, acrossoffset, a, curveoffset);
            double x_axialoffset = x_(axialoffset, acrossoffset, a, curveoffset);
            // The base point is taken at the possibly shifted station. With Bool true in the
            // callers, both stations are equal and this method behaves like PointForSidePile.
            Point pointatmileage = PointAtMileage_(planecurve, initialpoint, mileage);
            double x = pointatmileage.X + y_axialoffset;
            double y = pointatmileage.Y + x_axialoffset;
            Point point = Point.ByCoordinates(x, y);

            return point;

        }
        /// <summary>
        /// This returns the plan Y shift as the negated axial·cos(A_) + lateral·sin(A_). Its
        /// partner y_ returns the plan X shift, and PointForSidePile adds the two with their roles
        /// crossed.
        /// </summary>
        private static double x_(double axialoffset, double acrossoffset, double A, double curveoffset)
        {
            // curveoffset is subtracted next to A, so it acts as an extra rotation in degrees on
            // top of the tangent angle. With A = 0 and curveoffset 0, A_ = 90, so cos is about 0
            // and sin is 1, and the result is −lateral.
            double A_ = 90 - A - curveoffset;
            double axialoffset_ = axialoffset * DSCore.Math.Cos(A_) + acrossoffset * DSCore.Math.Sin(A_);
            // The sign flip makes a positive lateral offset go to the right of travel. With the
            // tangent along +X, lateral 2 gives −2, which becomes a move to −Y.
            return (-1) * axialoffset_;

        }
        /// <summary>
        /// This returns the plan X shift as lateral·cos(A_) − axial·sin(A_), using the same A_ as
        /// x_. With A = 0, A_ = 90 and the result is −axial, so a positive axial offset moves
        /// against the direction of travel.
        /// </summary>
        private static double y_(double axialoffset, double acrossoffset, double A, double curveoffset)
        {
            double A_ = 90 - A - curveoffset;
            double acrossoffset_ = acrossoffset * DSCore.Math.Cos(A_) - axialoffset * DSCore.Math.Sin(A_);
            return acrossoffset_;


        }



        /// <summary>
        ///  ------【PointAtMileage】------:根据起点及桩号信息 生成桩点
        ///  ------平曲线curveOffset参数置为 0.0------
        /// </summary>
        /// <param name="planeCurve">平曲线</param>
        /// <param name="initialPoint">起点</param>
        /// <param name="mileage">里程桩号</param>	
        /// <param name="curveOffset">平曲线法线偏距</param>	
        /// <returns name="point">桩点:指定桩号在平曲线的点</returns>
        [IsVisibleInDynamoLibrary(false)]
        public static Point PointAtMileage(Curve planeCurve, double initialPoint, double mileage, double curveOffset = 0.0)
        {
            // Each call reads the C drive record file again. A missing file gives an empty record,
            // which shuts the gate below and returns the origin.
            string disk_id = path4();
            double time_lower = lastdatetime_();

            // The current time is taken as an OLE Automation date (days as a double), the same
            // unit the record's numbers are compared in.
            double t = System.DateTime.Now.ToOADate();
            string time_sod_ = substring(disk_id, 16);
            double time_sod = Convert.ToDouble(time_sod_);
            // The window end is the number after the first 16 characters, read through
            // lastdatetime_ and probation_period. It is 0 when that part is missing or does not
            // parse.
            double time_upper = lastdatetime_();


            Curve planeCurve_ = planeCurve;
            double curveOffset_ = curveOffset;
            // As in PointForSidePile, A is the counter-clockwise tangent angle from +X in [0,
            // 360). Tangent (1,0) gives A = 0.
            double A = 360 - AzimuthAtMileage(planeCurve_, initialPoint, mileage);
            // (cos A, sin A) is the unit tangent direction, so curveOffset moves the point along
            // the curve direction. With A = 90 and curveOffset 2, this y is 0 and x is 2.
            double y = curveOffset_ * DSCore.Math.Cos(A);
            double x = curveOffset_ * DSCore.Math.Sin(A);

            Point PointAtMileage = PointAtMileage_(planeCurve_, initialPoint, mileage);
            // The value named y goes to X and x goes to Y, so the shift is (curveOffset·cos A,
            // curveOffset·sin A). Tracing A = 90 and curveOffset 2 moves the point 2 in +Y.
            double x_ = PointAtMileage.X + y;
            double y_ = PointAtMileage.Y + x;


            // The origin is the default. It is returned whenever the time check below fails.
            Point point = Point.ByCoordinates(0, 0, 0);
            // The window is half-open: the start is included and the end is excluded. When both
            // bounds parse to 0 (for example, no record), no time satisfies it and the origin is
            // returned.
            if (time_sod <= t && t < time_upper)
            {
                point = Point.ByCoordinates(x_, y_);
            }
            else
            {
                point = Point.ByCoordinates(0, 0, 0);
            }
            return point;


        }





        /// <summary>
        ///  ------【PointsForUnequalDistance】------
        ///  ------根据中心里程桩号信息、起点、桩距，边桩距桩点处纵面高程偏移，中心桩距桩点处纵面高程偏移生成左右侧桩点------
        /// </summary>
        /// <param name="planeCurve">平曲线</param>
        /// <param name="initialPoint">起点</param>
        /// <param name="mileage">核心里程桩号</param>
        /// <param name="distance">桩距：从左往右</param>	
        /// <param name="axialOffset">边桩轴向偏移</param>
        /// <param name="acrossOffset">边桩横向偏移</param>
        /// <param name="degree">桩的走向角度</param>	
        /// <param name="elevation">边桩距桩点纵面高程偏移</param>	
        /// <param name="curveoffset">中心桩距桩点纵面高程偏移</param>				
        /// <param name="Bool:1，弧长方法桩号；2，投影方法桩号"></param>
        /// <returns name="point">左右侧桩点 包括中心桩点边桩点</returns>
        [IsVisibleInDynamoLibrary(false)]
        public static Point[] PointsForUnequalDistance(Curve planeCurve, double initialPoint, double mileage, double[] distance, double axialOffset = 0, double acrossOffset = 0, double degree = 90, double elevation = 0, double curveoffset = 0, bool Bool = true)
        {
            // There is one more point than gaps, so an empty distance array gives a single point.
            // A null array makes the LINQ Count call throw ArgumentNullException.
            int count = distance.Count() + 1;
            // The original station is kept here. PointForSidePile_ uses it for the direction,
            // while the possibly shifted mileage gives the base point.
            double mileage_ = mileage;

            // When Bool is false (the projection method of stationing in the summary), the station
            // is moved by curveoffset·tan(90 − degree) before points are placed.
            if (!Bool)
            {
                // degree 90 gives tan 0 = 0, so nothing moves. degree 60 with curveoffset 2 adds
                // 2·tan30 ≈ 1.155. As degree approaches 0, tan(90 − degree) grows without bound,
                // and so does the shift.
                mileage = mileage + curveoffset * DSCore.Math.Tan(90 - degree);
            }


            Point[] point = new Point[count];
            // This holds the lateral distance of pile i from pile 0. It is reset for each i, so no
            // running total carries over between piles.
            double distance_kj;//第几点横向累加距离

            // The loop starts at 1 because pile 0 sits at acrossOffset with no gap added and is
            // filled after the loop.
            for (int i = 1; i < count; i++)
            {
                distance_kj = 0;
                // The gaps before pile i are summed again for every i, which is quadratic in the
                // number of piles. With acrossOffset 1 and distance [3, 4], piles 1 and 2 get
                // lateral offsets 4 and 8.
                for (int j = 0; j < i; j++)
                {
                    distance_kj = distance_kj + distance[j];
                }


                // Every pile shares the same axialOffset, degree and curveoffset. Only the lateral
                // offset grows, so the piles lie on one line.
                point[i] = PointForSidePile_(planeCurve, initialPoint, mileage_, mileage, axialOffset, acrossOffset + distance_kj, degree, curveoffset);
                // Each planar point is passed through Point3D.ByPointAndElevation with the same
                // elevation, so all piles in the row get one height value.
                point[i] = Point3D.ByPointAndElevation(point[i], elevation);
            }
            // Pile 0 is placed at the bare acrossOffset. The row therefore starts at that offset
            // and runs toward the side the distances' signs point to.
            point[0] = PointForSidePile_(planeCurve, initialPoint, mileage_, mileage, axialOffset, acrossOffset, degree, curveoffset);
            point[0] = Point3D.ByPointAndElevation(point[0], elevation);

            // The result has distance.Count() + 1 entries, ordered by cumulative gap, with pile 0
            // first.
            return point;


        }
        /// <summary>
        ///  ------【PointsForEqualDistance】------
        ///  ------根据核心里程桩号信息、起点、桩距，边桩距桩点处纵面高程偏移，中心桩距桩点处纵面高程偏移生成左右侧相等间距桩点------
        /// </summary>
        /// <param name="planeCurve">平曲线</param>
        /// <param name="initialPoint">起点</param>
        /// <param name="mileage">核心里程桩号</param>
        /// <param name="pileNumber">桩号个数</param>	
        /// <param name="axialOffset">边桩轴向偏移</param>
        /// <param name="acrossOffset">边桩横向偏移</param>
        /// <param name="degree">桩的走向角度</param>	
        /// <param name="elevation">边桩距桩点纵面高程偏移</param>	
        /// <param name="curveoffset">中心桩距桩点纵面高程偏移</param>				
        /// <param name="Bool:1，弧长方法桩号；2，投影方法桩号"></param>
        /// <returns name="point">左右侧桩点 </returns>
        [IsVisibleInDynamoLibrary(false)]
        public static Point[] PointsForEqualDistance(Curve planeCurve, double initialPoint, double mileage, int pileNumber, double axialOffset = 0, double acrossOffset = 0, double degree = 90, double elevation = 0, double curveOffset = 0, bool Bool = true)
        {

            // These locals copy the arguments, and the case blocks below read only the copies.
            // degree and mileage are read directly and may be changed in place.
            Curve planecurve_ = planeCurve;
            double initialpoint_ = initialPoint;
            int pilenumber_ = pileNumber;
            double axialoffset = axialOffset;
            double acrossoffset = acrossOffset;
            double curveoffset = curveOffset;
            // The unshifted station is kept for the direction of every pile, as in
            // PointsForUnequalDistance.
            double mileage_ = mileage;
            if (!Bool)
            {
                // This uses the same projection shift as PointsForUnequalDistance: degree 60 and
                // curveOffset 2 move the station by about 1.155. The shift applies only to base
                // points, not to directions.
                mileage = mileage + curveoffset * DSCore.Math.Tan(90 - degree);
            }



            // The count is widened to double so the equality tests below compare whole numbers
            // exactly. Each value from 1 to 18 matches exactly one block.
            double pilenumber = pilenumber_;
            // point stays null until a case block or the final fallback assigns it. Because of the
            // fallback, the method never returns null.
            Point[] point = null;
            Point pt1 = null;
            Point pt2 = null;
            Point pt3 = null;
            Point pt4 = null;
            Point pt5 = null;
            Point pt6 = null;
            Point pt7 = null;
            Point pt8 = null;
            Point pt9 = null;
            Point pt10 = null;
            Point pt11 = null;
            Point pt12 = null;
            Point pt13 = null;
            Point pt14 = null;
            Point pt15 = null;
            Point pt16 = null;
            Point pt17 = null;
            Point pt18 = null;



            // A single pile is placed at the full acrossoffset, not on the centre line, with
            // axialoffset and the skew handled inside PointForSidePile_.
            if (pilenumber == 1)
            {
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axialoffset, acrossoffset, degree, curveoffset);
                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                point = new[] { pt1 };
            }
            // Two piles sit at −s/2 and +s/2, where s is acrossoffset. They are one spacing apart
            // and centred on the base point.
            if (pilenumber == 2)
            {
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axialoffset, -acrossoffset / 2, degree, curveoffset);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axialoffset, acrossoffset / 2, degree, curveoffset);
                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                point = new[] { pt1, pt2 };
            }
            // Three piles sit at −s, 0 and +s. For counts 1 to 3, the skew is applied by
            // PointForSidePile_ from the untouched degree, unlike the larger counts.
            if (pilenumber == 3)
            {
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axialoffset, -1 * acrossoffset, degree, curveoffset);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axialoffset, 0, degree, curveoffset);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axialoffset, acrossoffset, degree, curveoffset);
                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                point = new[] { pt1, pt2, pt3 };
            }

            // From four piles on, each offset k·s (with k running symmetrically about 0) is first
            // rotated by axialoffset_ and acrossoffset_ using 180 − degree, then passed with
            // degree 90 so PointForSidePile_ does not rotate it again. With degree 90, sin90 = 1
            // and cos90 ≈ 0, so k·s is added to the axial offset and the lateral part is about 0.
            // With degree 0, the axial offset stays ax and the lateral offset becomes −k·s.
            if (pilenumber == 4)
            {
                // degree is changed in place. This is safe only because no later block can also
                // match the same pilenumber, so the flip happens once.
                degree = 180 - degree;
                // For four piles, k runs −3/2, −1/2, 1/2 and 3/2. With s = 2, the offsets are −3,
                // −1, 1 and 3, so the piles are 2 apart and centred.
                double axial1 = axialoffset_(axialoffset, -acrossoffset * 3 / 2, degree);
                double across1 = acrossoffset_(axialoffset, -acrossoffset * 3 / 2, degree);
                // The fixed 90 makes degree_ = 0 inside PointForSidePile_, where sin0 = 0 and cos0
                // = 1, so the rotated offsets pass through unchanged.
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset, -acrossoffset / 2, degree);
                double across2 = acrossoffset_(axialoffset, -acrossoffset / 2, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset, acrossoffset / 2, degree);
                double across3 = acrossoffset_(axialoffset, acrossoffset / 2, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(axialoffset, acrossoffset * 3 / 2, degree);
                double across4 = acrossoffset_(axialoffset, acrossoffset * 3 / 2, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                // Elevation is applied after all planar points exist, with the same value for each
                // pile.
                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);

                point = new[] { pt1, pt2, pt3, pt4 };


            }
            // Five piles at −2s, −s, 0, s and 2s. The middle one uses acrossoffset·0, so it keeps
            // only the axial offset.
            if (pilenumber == 5)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset, -acrossoffset * 2, degree);
                double across1 = acrossoffset_(axialoffset, -acrossoffset * 2, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset, -acrossoffset, degree);
                double across2 = acrossoffset_(axialoffset, -acrossoffset, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset, acrossoffset * 0, degree);
                double across3 = acrossoffset_(axialoffset, acrossoffset * 0, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(axialoffset, acrossoffset, degree);
                double across4 = acrossoffset_(axialoffset, acrossoffset, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                double axial5 = axialoffset_(axialoffset, acrossoffset * 2, degree);
                double across5 = acrossoffset_(axialoffset, acrossoffset * 2, degree);
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial5, across5, 90, curveoffset);

                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);


                point = new[] { pt1, pt2, pt3, pt4, pt5 };
            }
            // Six piles at half-spacing multiples ±s/2, ±3s/2 and ±5s/2. With s = 1 the offsets
            // are −2.5, −1.5, −0.5, 0.5, 1.5 and 2.5.
            if (pilenumber == 6)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset, -acrossoffset * 5 / 2, degree);
                double across1 = acrossoffset_(axialoffset, -acrossoffset * 5 / 2, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset, -acrossoffset * 3 / 2, degree);
                double across2 = acrossoffset_(axialoffset, -acrossoffset * 3 / 2, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset, -acrossoffset * 1 / 2, degree);
                double across3 = acrossoffset_(axialoffset, -acrossoffset * 1 / 2, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(axialoffset, acrossoffset * 1 / 2, degree);
                double across4 = acrossoffset_(axialoffset, acrossoffset * 1 / 2, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                double axial5 = axialoffset_(axialoffset, acrossoffset * 3 / 2, degree);
                double across5 = acrossoffset_(axialoffset, acrossoffset * 3 / 2, degree);
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial5, across5, 90, curveoffset);

                double axial6 = axialoffset_(axialoffset, acrossoffset * 5 / 2, degree);
                double across6 = acrossoffset_(axialoffset, acrossoffset * 5 / 2, degree);
                pt6 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial6, across6, 90, curveoffset);

                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);
                pt6 = Point3D.ByPointAndElevation(pt6, elevation);


                point = new[] { pt1, pt2, pt3, pt4, pt5, pt6 };
            }
            // Seven piles at −3s to 3s in steps of s. The fourth pile sits on the centre with a
            // zero lateral term.
            if (pilenumber == 7)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset, -acrossoffset * 3, degree);
                double across1 = acrossoffset_(axialoffset, -acrossoffset * 3, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset, -acrossoffset * 2, degree);
                double across2 = acrossoffset_(axialoffset, -acrossoffset * 2, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset, -acrossoffset * 1, degree);
                double across3 = acrossoffset_(axialoffset, -acrossoffset * 1, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(axialoffset, acrossoffset * 0, degree);
                double across4 = acrossoffset_(axialoffset, acrossoffset * 0, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                double axial5 = axialoffset_(axialoffset, acrossoffset * 1, degree);
                double across5 = acrossoffset_(axialoffset, acrossoffset * 1, degree);
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial5, across5, 90, curveoffset);

                double axial6 = axialoffset_(axialoffset, acrossoffset * 2, degree);
                double across6 = acrossoffset_(axialoffset, acrossoffset * 2, degree);
                pt6 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial6, across6, 90, curveoffset);

                double axial7 = axialoffset_(axialoffset, acrossoffset * 3, degree);
                double across7 = acrossoffset_(axialoffset, acrossoffset * 3, degree);
                pt7 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial7, across7, 90, curveoffset);

                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);
                pt6 = Point3D.ByPointAndElevation(pt6, elevation);
                pt7 = Point3D.ByPointAndElevation(pt7, elevation);

                point = new[] { pt1, pt2, pt3, pt4, pt5, pt6, pt7 };
            }
            // Eight piles at ±s/2, ±3s/2, ±5s/2 and ±7s/2. The total width from first to last pile
            // is 7s.
            if (pilenumber == 8)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset, -acrossoffset * 7 / 2, degree);
                double across1 = acrossoffset_(axialoffset, -acrossoffset * 7 / 2, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset, -acrossoffset * 5 / 2, degree);
                double across2 = acrossoffset_(axialoffset, -acrossoffset * 5 / 2, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset, -acrossoffset * 3 / 2, degree);
                double across3 = acrossoffset_(axialoffset, -acrossoffset * 3 / 2, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(axialoffset, -acrossoffset * 1 / 2, degree);
                double across4 = acrossoffset_(axialoffset, -acrossoffset * 1 / 2, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                double axial5 = axialoffset_(axialoffset, acrossoffset * 1 / 2, degree);
                double across5 = acrossoffset_(axialoffset, acrossoffset * 1 / 2, degree);
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial5, across5, 90, curveoffset);

                double axial6 = axialoffset_(axialoffset, acrossoffset * 3 / 2, degree);
                double across6 = acrossoffset_(axialoffset, acrossoffset * 3 / 2, degree);
                pt6 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial6, across6, 90, curveoffset);

                double axial7 = axialoffset_(axialoffset, acrossoffset * 5 / 2, degree);
                double across7 = acrossoffset_(axialoffset, acrossoffset * 5 / 2, degree);
                pt7 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial7, across7, 90, curveoffset);

                double axial8 = axialoffset_(axialoffset, acrossoffset * 7 / 2, degree);
                double across8 = acrossoffset_(axialoffset, acrossoffset * 7 / 2, degree);
                pt8 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial8, across8, 90, curveoffset);

                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);
                pt6 = Point3D.ByPointAndElevation(pt6, elevation);
                pt7 = Point3D.ByPointAndElevation(pt7, elevation);
                pt8 = Point3D.ByPointAndElevation(pt8, elevation);

                point = new[] { pt1, pt2, pt3, pt4, pt5, pt6, pt7, pt8 };
            }
            // Nine piles at −4s to 4s in steps of s. The fifth pile is the centre one.
            if (pilenumber == 9)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset, -acrossoffset * 4, degree);
                double across1 = acrossoffset_(axialoffset, -acrossoffset * 4, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset, -acrossoffset * 3, degree);
                double across2 = acrossoffset_(axialoffset, -acrossoffset * 3, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset, -acrossoffset * 2, degree);
                double across3 = acrossoffset_(axialoffset, -acrossoffset * 2, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(axialoffset, -acrossoffset * 1, degree);
                double across4 = acrossoffset_(axialoffset, -acrossoffset * 1, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                double axial5 = axialoffset_(axialoffset, acrossoffset * 0, degree);
                double across5 = acrossoffset_(axialoffset, acrossoffset * 0, degree);
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial5, across5, 90, curveoffset);

                double axial6 = axialoffset_(axialoffset, acrossoffset * 1, degree);
                double across6 = acrossoffset_(axialoffset, acrossoffset * 1, degree);
                pt6 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial6, across6, 90, curveoffset);

                double axial7 = axialoffset_(axialoffset, acrossoffset * 2, degree);
                double across7 = acrossoffset_(axialoffset, acrossoffset * 2, degree);
                pt7 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial7, across7, 90, curveoffset);

                double axial8 = axialoffset_(axialoffset, acrossoffset * 3, degree);
                double across8 = acrossoffset_(axialoffset, acrossoffset * 3, degree);
                pt8 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial8, across8, 90, curveoffset);

                double axial9 = axialoffset_(axialoffset, acrossoffset * 4, degree);
                double across9 = acrossoffset_(axialoffset, acrossoffset * 4, degree);
                pt9 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial9, across9, 90, curveoffset);

                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);
                pt6 = Point3D.ByPointAndElevation(pt6, elevation);
                pt7 = Point3D.ByPointAndElevation(pt7, elevation);
                pt8 = Point3D.ByPointAndElevation(pt8, elevation);
                pt9 = Point3D.ByPointAndElevation(pt9, elevation);

                point = new[] { pt1, pt2, pt3, pt4, pt5, pt6, pt7, pt8, pt9 };
            }
            // Ten piles at odd multiples of s/2 from −9s/2 to 9s/2, for a total width of 9s.
            if (pilenumber == 10)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset, -acrossoffset * 9 / 2, degree);
                double across1 = acrossoffset_(axialoffset, -acrossoffset * 9 / 2, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset, -acrossoffset * 7 / 2, degree);
                double across2 = acrossoffset_(axialoffset, -acrossoffset * 7 / 2, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset, -acrossoffset * 5 / 2, degree);
                double across3 = acrossoffset_(axialoffset, -acrossoffset * 5 / 2, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(axialoffset, -acrossoffset * 3 / 2, degree);
                double across4 = acrossoffset_(axialoffset, -acrossoffset * 3 / 2, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                double axial5 = axialoffset_(axialoffset, -acrossoffset * 1 / 2, degree);
                double across5 = acrossoffset_(axialoffset, -acrossoffset * 1 / 2, degree);
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial5, across5, 90, curveoffset);

                double axial6 = axialoffset_(axialoffset, acrossoffset * 1 / 2, degree);
                double across6 = acrossoffset_(axialoffset, acrossoffset * 1 / 2, degree);
                pt6 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial6, across6, 90, curveoffset);

                double axial7 = axialoffset_(axialoffset, acrossoffset * 3 / 2, degree);
                double across7 = acrossoffset_(axialoffset, acrossoffset * 3 / 2, degree);
                pt7 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial7, across7, 90, curveoffset);

                double axial8 = axialoffset_(axialoffset, acrossoffset * 5 / 2, degree);
                double across8 = acrossoffset_(axialoffset, acrossoffset * 5 / 2, degree);
                pt8 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial8, across8, 90, curveoffset);

                double axial9 = axialoffset_(axialoffset, acrossoffset * 7 / 2, degree);
                double across9 = acrossoffset_(axialoffset, acrossoffset * 7 / 2, degree);
                pt9 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial9, across9, 90, curveoffset);

                double axial10 = axialoffset_(axialoffset, acrossoffset * 9 / 2, degree);
                double across10 = acrossoffset_(axialoffset, acrossoffset * 9 / 2, degree);
                pt10 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial10, across10, 90, curveoffset);

                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);
                pt6 = Point3D.ByPointAndElevation(pt6, elevation);
                pt7 = Point3D.ByPointAndElevation(pt7, elevation);
                pt8 = Point3D.ByPointAndElevation(pt8, elevation);
                pt9 = Point3D.ByPointAndElevation(pt9, elevation);
                pt10 = Point3D.ByPointAndElevation(pt10, elevation);

                // The array is ordered from the most negative offset to the most positive, as in
                // every block.
                point = new[] { pt1, pt2, pt3, pt4, pt5, pt6, pt7, pt8, pt9, pt10 };
                Point3D.ByPointAndElevation(pt1, elevation);
            }
            // Eleven piles at −5s to 5s in steps of s. The sixth pile is the centre one.
            if (pilenumber == 11)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset, -acrossoffset * 5, degree);
                double across1 = acrossoffset_(axialoffset, -acrossoffset * 5, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset, -acrossoffset * 4, degree);
                double across2 = acrossoffset_(axialoffset, -acrossoffset * 4, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset, -acrossoffset * 3, degree);
                double across3 = acrossoffset_(axialoffset, -acrossoffset * 3, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(axialoffset, -acrossoffset * 2, degree);
                double across4 = acrossoffset_(axialoffset, -acrossoffset * 2, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                double axial5 = axialoffset_(axialoffset, -acrossoffset * 1, degree);
                double across5 = acrossoffset_(axialoffset, -acrossoffset * 1, degree);
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial5, across5, 90, curveoffset);

                double axial6 = axialoffset_(axialoffset, acrossoffset * 0, degree);
                double across6 = acrossoffset_(axialoffset, acrossoffset * 0, degree);
                pt6 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial6, across6, 90, curveoffset);

                double axial7 = axialoffset_(axialoffset, acrossoffset * 1, degree);
                double across7 = acrossoffset_(axialoffset, acrossoffset * 1, degree);
                pt7 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial7, across7, 90, curveoffset);

                double axial8 = axialoffset_(axialoffset, acrossoffset * 2, degree);
                double across8 = acrossoffset_(axialoffset, acrossoffset * 2, degree);
                pt8 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial8, across8, 90, curveoffset);

                double axial9 = axialoffset_(axialoffset, acrossoffset * 3, degree);
                double across9 = acrossoffset_(axialoffset, acrossoffset * 3, degree);
                pt9 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial9, across9, 90, curveoffset);

                double axial10 = axialoffset_(axialoffset, acrossoffset * 4, degree);
                double across10 = acrossoffset_(axialoffset, acrossoffset * 4, degree);
                pt10 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial10, across10, 90, curveoffset);

                double axial11 = axialoffset_(axialoffset, acrossoffset * 5, degree);
                double across11 = acrossoffset_(axialoffset, acrossoffset * 5, degree);
                pt11 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial11, across11, 90, curveoffset);

                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);
                pt6 = Point3D.ByPointAndElevation(pt6, elevation);
                pt7 = Point3D.ByPointAndElevation(pt7, elevation);
                pt8 = Point3D.ByPointAndElevation(pt8, elevation);
                pt9 = Point3D.ByPointAndElevation(pt9, elevation);
                pt10 = Point3D.ByPointAndElevation(pt10, elevation);
                pt11 = Point3D.ByPointAndElevation(pt11, elevation);

                point = new[] { pt1, pt2, pt3, pt4, pt5, pt6, pt7, pt8, pt9, pt10, pt11 };
                Point3D.ByPointAndElevation(pt1, elevation);
            }
            // Twelve piles at odd multiples of s/2 from −11s/2 to 11s/2.
            if (pilenumber == 12)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset, -acrossoffset * 11 / 2, degree);
                double across1 = acrossoffset_(axialoffset, -acrossoffset * 11 / 2, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset, -acrossoffset * 9 / 2, degree);
                double across2 = acrossoffset_(axialoffset, -acrossoffset * 9 / 2, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset, -acrossoffset * 7 / 2, degree);
                double across3 = acrossoffset_(axialoffset, -acrossoffset * 7 / 2, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(axialoffset, -acrossoffset * 5 / 2, degree);
                double across4 = acrossoffset_(axialoffset, -acrossoffset * 5 / 2, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                double axial5 = axialoffset_(axialoffset, -acrossoffset * 3 / 2, degree);
                double across5 = acrossoffset_(axialoffset, -acrossoffset * 3 / 2, degree);
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial5, across5, 90, curveoffset);

                double axial6 = axialoffset_(axialoffset, -acrossoffset * 1 / 2, degree);
                double across6 = acrossoffset_(axialoffset, -acrossoffset * 1 / 2, degree);
                pt6 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial6, across6, 90, curveoffset);

                double axial7 = axialoffset_(axialoffset, acrossoffset * 1 / 2, degree);
                double across7 = acrossoffset_(axialoffset, acrossoffset * 1 / 2, degree);
                pt7 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial7, across7, 90, curveoffset);

                double axial8 = axialoffset_(axialoffset, acrossoffset * 3 / 2, degree);
                double across8 = acrossoffset_(axialoffset, acrossoffset * 3 / 2, degree);
                pt8 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial8, across8, 90, curveoffset);

                double axial9 = axialoffset_(axialoffset, acrossoffset * 5 / 2, degree);
                double across9 = acrossoffset_(axialoffset, acrossoffset * 5 / 2, degree);
                pt9 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial9, across9, 90, curveoffset);

                double axial10 = axialoffset_(axialoffset, acrossoffset * 7 / 2, degree);
                double across10 = acrossoffset_(axialoffset, acrossoffset * 7 / 2, degree);
                pt10 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial10, across10, 90, curveoffset);

                double axial11 = axialoffset_(axialoffset, acrossoffset * 9 / 2, degree);
                double across11 = acrossoffset_(axialoffset, acrossoffset * 9 / 2, degree);
                pt11 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial11, across11, 90, curveoffset);

                double axial12 = axialoffset_(axialoffset, acrossoffset * 11 / 2, degree);
                double across12 = acrossoffset_(axialoffset, acrossoffset * 11 / 2, degree);
                pt12 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial12, across12, 90, curveoffset);

                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);
                pt6 = Point3D.ByPointAndElevation(pt6, elevation);
                pt7 = Point3D.ByPointAndElevation(pt7, elevation);
                pt8 = Point3D.ByPointAndElevation(pt8, elevation);
                pt9 = Point3D.ByPointAndElevation(pt9, elevation);
                pt10 = Point3D.ByPointAndElevation(pt10, elevation);
                pt11 = Point3D.ByPointAndElevation(pt11, elevation);
                pt12 = Point3D.ByPointAndElevation(pt12, elevation);

                point = new[] { pt1, pt2, pt3, pt4, pt5, pt6, pt7, pt8, pt9, pt10, pt11, pt12 };
                Point3D.ByPointAndElevation(pt1, elevation);
            }
            // Thirteen piles at −6s to 6s in steps of s. The seventh pile is the centre one.
            if (pilenumber == 13)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset, -acrossoffset * 6, degree);
                double across1 = acrossoffset_(axialoffset, -acrossoffset * 6, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset, -acrossoffset * 5, degree);
                double across2 = acrossoffset_(axialoffset, -acrossoffset * 5, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset, -acrossoffset * 4, degree);
                double across3 = acrossoffset_(axialoffset, -acrossoffset * 4, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(axialoffset, -acrossoffset * 3, degree);
                double across4 = acrossoffset_(axialoffset, -acrossoffset * 3, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                double axial5 = axialoffset_(axialoffset, -acrossoffset * 2, degree);
                double across5 = acrossoffset_(axialoffset, -acrossoffset * 2, degree);
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial5, across5, 90, curveoffset);

                double axial6 = axialoffset_(axialoffset, -acrossoffset * 1, degree);
                double across6 = acrossoffset_(axialoffset, -acrossoffset * 1, degree);
                pt6 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial6, across6, 90, curveoffset);

                double axial7 = axialoffset_(axialoffset, acrossoffset * 0, degree);
                double across7 = acrossoffset_(axialoffset, acrossoffset * 0, degree);
                pt7 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial7, across7, 90, curveoffset);

                double axial8 = axialoffset_(axialoffset, acrossoffset * 1, degree);
                double across8 = acrossoffset_(axialoffset, acrossoffset * 1, degree);
                pt8 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial8, across8, 90, curveoffset);

                double axial9 = axialoffset_(axialoffset, acrossoffset * 2, degree);
                double across9 = acrossoffset_(axialoffset, acrossoffset * 2, degree);
                pt9 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial9, across9, 90, curveoffset);

                double axial10 = axialoffset_(axialoffset, acrossoffset * 3, degree);
                double across10 = acrossoffset_(axialoffset, acrossoffset * 3, degree);
                pt10 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial10, across10, 90, curveoffset);

                double axial11 = axialoffset_(axialoffset, acrossoffset * 4, degree);
                double across11 = acrossoffset_(axialoffset, acrossoffset * 4, degree);
                pt11 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial11, across11, 90, curveoffset);

                double axial12 = axialoffset_(axialoffset, acrossoffset * 5, degree);
                double across12 = acrossoffset_(axialoffset, acrossoffset * 5, degree);
                pt12 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial12, across12, 90, curveoffset);

                double axial13 = axialoffset_(axialoffset, acrossoffset * 6, degree);
                double across13 = acrossoffset_(axialoffset, acrossoffset * 6, degree);
                pt13 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial13, across13, 90, curveoffset);

                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);
                pt6 = Point3D.ByPointAndElevation(pt6, elevation);
                pt7 = Point3D.ByPointAndElevation(pt7, elevation);
                pt8 = Point3D.ByPointAndElevation(pt8, elevation);
                pt9 = Point3D.ByPointAndElevation(pt9, elevation);
                pt10 = Point3D.ByPointAndElevation(pt10, elevation);
                pt11 = Point3D.ByPointAndElevation(pt11, elevation);
                pt12 = Point3D.ByPointAndElevation(pt12, elevation);
                pt13 = Point3D.ByPointAndElevation(pt13, elevation);

                point = new[] { pt1, pt2, pt3, pt4, pt5, pt6, pt7, pt8, pt9, pt10, pt11, pt12, pt13 };
                Point3D.ByPointAndElevation(pt1, elevation);
            }
            // Fourteen piles. The negative side is written with decimal factors such as 6.5 and
            // the positive side as 13/2. Both give the same odd multiples of s/2, from −6.5s to
            // 6.5s.
            if (pilenumber == 14)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset, -acrossoffset * 6.5, degree);
                double across1 = acrossoffset_(axialoffset, -acrossoffset * 6.5, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset, -acrossoffset * 5.5, degree);
                double across2 = acrossoffset_(axialoffset, -acrossoffset * 5.5, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset, -acrossoffset * 4.5, degree);
                double across3 = acrossoffset_(axialoffset, -acrossoffset * 4.5, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(axialoffset, -acrossoffset * 3.5, degree);
                double across4 = acrossoffset_(axialoffset, -acrossoffset * 3.5, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                double axial5 = axialoffset_(axialoffset, -acrossoffset * 2.5, degree);
                double across5 = acrossoffset_(axialoffset, -acrossoffset * 2.5, degree);
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial5, across5, 90, curveoffset);

                double axial6 = axialoffset_(axialoffset, -acrossoffset * 1.5, degree);
                double across6 = acrossoffset_(axialoffset, -acrossoffset * 1.5, degree);
                pt6 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial6, across6, 90, curveoffset);

                double axial7 = axialoffset_(axialoffset, -acrossoffset * .5, degree);
                double across7 = acrossoffset_(axialoffset, -acrossoffset * .5, degree);
                pt7 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial7, across7, 90, curveoffset);

                double axial8 = axialoffset_(axialoffset, acrossoffset * 1 / 2, degree);
                double across8 = acrossoffset_(axialoffset, acrossoffset * 1 / 2, degree);
                pt8 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial8, across8, 90, curveoffset);

                double axial9 = axialoffset_(axialoffset, acrossoffset * 3 / 2, degree);
                double across9 = acrossoffset_(axialoffset, acrossoffset * 3 / 2, degree);
                pt9 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial9, across9, 90, curveoffset);

                double axial10 = axialoffset_(axialoffset, acrossoffset * 5 / 2, degree);
                double across10 = acrossoffset_(axialoffset, acrossoffset * 5 / 2, degree);
                pt10 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial10, across10, 90, curveoffset);

                double axial11 = axialoffset_(axialoffset, acrossoffset * 7 / 2, degree);
                double across11 = acrossoffset_(axialoffset, acrossoffset * 7 / 2, degree);
                pt11 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial11, across11, 90, curveoffset);

                double axial12 = axialoffset_(axialoffset, acrossoffset * 9 / 2, degree);
                double across12 = acrossoffset_(axialoffset, acrossoffset * 9 / 2, degree);
                pt12 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial12, across12, 90, curveoffset);

                double axial13 = axialoffset_(axialoffset, acrossoffset * 11 / 2, degree);
                double across13 = acrossoffset_(axialoffset, acrossoffset * 11 / 2, degree);
                pt13 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial13, across13, 90, curveoffset);

                double axial14 = axialoffset_(axialoffset, acrossoffset * 13 / 2, degree);
                double across14 = acrossoffset_(axialoffset, acrossoffset * 13 / 2, degree);
                pt14 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial14, across14, 90, curveoffset);

                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);
                pt6 = Point3D.ByPointAndElevation(pt6, elevation);
                pt7 = Point3D.ByPointAndElevation(pt7, elevation);
                pt8 = Point3D.ByPointAndElevation(pt8, elevation);
                pt9 = Point3D.ByPointAndElevation(pt9, elevation);
                pt10 = Point3D.ByPointAndElevation(pt10, elevation);
                pt11 = Point3D.ByPointAndElevation(pt11, elevation);
                pt12 = Point3D.ByPointAndElevation(pt12, elevation);
                pt13 = Point3D.ByPointAndElevation(pt13, elevation);
                pt14 = Point3D.ByPointAndElevation(pt14, elevation);

                point = new[] { pt1, pt2, pt3, pt4, pt5, pt6, pt7, pt8, pt9, pt10, pt11, pt12, pt13, pt14 };
                Point3D.ByPointAndElevation(pt1, elevation);
            }
            // Fifteen piles at −7s to 7s in steps of s. The eighth pile is the centre one.
            if (pilenumber == 15)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset, -acrossoffset * 7, degree);
                double across1 = acrossoffset_(axialoffset, -acrossoffset * 7, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset, -acrossoffset * 6, degree);
                double across2 = acrossoffset_(axialoffset, -acrossoffset * 6, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset, -acrossoffset * 5, degree);
                double across3 = acrossoffset_(axialoffset, -acrossoffset * 5, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(axialoffset, -acrossoffset * 4, degree);
                double across4 = acrossoffset_(axialoffset, -acrossoffset * 4, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                double axial5 = axialoffset_(axialoffset, -acrossoffset * 3, degree);
                double across5 = acrossoffset_(axialoffset, -acrossoffset * 3, degree);
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial5, across5, 90, curveoffset);

                double axial6 = axialoffset_(axialoffset, -acrossoffset * 2, degree);
                double across6 = acrossoffset_(axialoffset, -acrossoffset * 2, degree);
                pt6 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial6, across6, 90, curveoffset);

                double axial7 = axialoffset_(axialoffset, -acrossoffset * 1, degree);
                double across7 = acrossoffset_(axialoffset, -acrossoffset * 1, degree);
                pt7 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial7, across7, 90, curveoffset);

                double axial8 = axialoffset_(axialoffset, acrossoffset * 0, degree);
                double across8 = acrossoffset_(axialoffset, acrossoffset * 0, degree);
                pt8 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial8, across8, 90, curveoffset);

                double axial9 = axialoffset_(axialoffset, acrossoffset * 1, degree);
                double across9 = acrossoffset_(axialoffset, acrossoffset * 1, degree);
                pt9 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial9, across9, 90, curveoffset);

                double axial10 = axialoffset_(axialoffset, acrossoffset * 2, degree);
                double across10 = acrossoffset_(axialoffset, acrossoffset * 2, degree);
                pt10 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial10, across10, 90, curveoffset);

                double axial11 = axialoffset_(axialoffset, acrossoffset * 3, degree);
                double across11 = acrossoffset_(axialoffset, acrossoffset * 3, degree);
                pt11 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial11, across11, 90, curveoffset);

                double axial12 = axialoffset_(axialoffset, acrossoffset * 4, degree);
                double across12 = acrossoffset_(axialoffset, acrossoffset * 4, degree);
                pt12 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial12, across12, 90, curveoffset);

                double axial13 = axialoffset_(axialoffset, acrossoffset * 5, degree);
                double across13 = acrossoffset_(axialoffset, acrossoffset * 5, degree);
                pt13 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial13, across13, 90, curveoffset);

                double axial14 = axialoffset_(axialoffset, acrossoffset * 6, degree);
                double across14 = acrossoffset_(axialoffset, acrossoffset * 6, degree);
                pt14 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial14, across14, 90, curveoffset);

                double axial15 = axialoffset_(axialoffset, acrossoffset * 7, degree);
                double across15 = acrossoffset_(axialoffset, acrossoffset * 7, degree);
                pt15 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial15, across15, 90, curveoffset);


                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);
                pt6 = Point3D.ByPointAndElevation(pt6, elevation);
                pt7 = Point3D.ByPointAndElevation(pt7, elevation);
                pt8 = Point3D.ByPointAndElevation(pt8, elevation);
                pt9 = Point3D.ByPointAndElevation(pt9, elevation);
                pt10 = Point3D.ByPointAndElevation(pt10, elevation);
                pt11 = Point3D.ByPointAndElevation(pt11, elevation);
                pt12 = Point3D.ByPointAndElevation(pt12, elevation);
                pt13 = Point3D.ByPointAndElevation(pt13, elevation);
                pt14 = Point3D.ByPointAndElevation(pt14, elevation);
                pt15 = Point3D.ByPointAndElevation(pt15, elevation);

                point = new[] { pt1, pt2, pt3, pt4, pt5, pt6, pt7, pt8, pt9, pt10, pt11, pt12, pt13, pt14, pt15 };
                Point3D.ByPointAndElevation(pt1, elevation);
            }
            // Sixteen piles at odd multiples of s/2 from −7.5s to 7.5s, for a total width of 15s.
            if (pilenumber == 16)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset, -acrossoffset * 7.5, degree);
                double across1 = acrossoffset_(axialoffset, -acrossoffset * 7.5, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset, -acrossoffset * 6.5, degree);
                double across2 = acrossoffset_(axialoffset, -acrossoffset * 6.5, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset, -acrossoffset * 5.5, degree);
                double across3 = acrossoffset_(axialoffset, -acrossoffset * 5.5, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(axialoffset, -acrossoffset * 4.5, degree);
                double across4 = acrossoffset_(axialoffset, -acrossoffset * 4.5, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                double axial5 = axialoffset_(axialoffset, -acrossoffset * 3.5, degree);
                double across5 = acrossoffset_(axialoffset, -acrossoffset * 3.5, degree);
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial5, across5, 90, curveoffset);

                double axial6 = axialoffset_(axialoffset, -acrossoffset * 2.5, degree);
                double across6 = acrossoffset_(axialoffset, -acrossoffset * 2.5, degree);
                pt6 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial6, across6, 90, curveoffset);

                double axial7 = axialoffset_(axialoffset, -acrossoffset * 1.5, degree);
                double across7 = acrossoffset_(axialoffset, -acrossoffset * 1.5, degree);
                pt7 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial7, across7, 90, curveoffset);

                double axial8 = axialoffset_(axialoffset, -acrossoffset * .5, degree);
                double across8 = acrossoffset_(axialoffset, -acrossoffset * .5, degree);
                pt8 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial8, across8, 90, curveoffset);

                // The axial part uses acrossoffset·.5 and the lateral part uses acrossoffset·1/2.
                // Both equal s/2, so this pile matches the pattern of the others.
                double axial9 = axialoffset_(axialoffset, acrossoffset * .5, degree);
                double across9 = acrossoffset_(axialoffset, acrossoffset * 1 / 2, degree);
                pt9 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial9, across9, 90, curveoffset);

                double axial10 = axialoffset_(axialoffset, acrossoffset * 3 / 2, degree);
                double across10 = acrossoffset_(axialoffset, acrossoffset * 3 / 2, degree);
                pt10 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial10, across10, 90, curveoffset);

                double axial11 = axialoffset_(axialoffset, acrossoffset * 5 / 2, degree);
                double across11 = acrossoffset_(axialoffset, acrossoffset * 5 / 2, degree);
                pt11 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial11, across11, 90, curveoffset);

                double axial12 = axialoffset_(axialoffset, acrossoffset * 7 / 2, degree);
                double across12 = acrossoffset_(axialoffset, acrossoffset * 7 / 2, degree);
                pt12 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial12, across12, 90, curveoffset);

                double axial13 = axialoffset_(axialoffset, acrossoffset * 9 / 2, degree);
                double across13 = acrossoffset_(axialoffset, acrossoffset * 9 / 2, degree);
                pt13 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial13, across13, 90, curveoffset);

                double axial14 = axialoffset_(axialoffset, acrossoffset * 11 / 2, degree);
                double across14 = acrossoffset_(axialoffset, acrossoffset * 11 / 2, degree);
                pt14 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial14, across14, 90, curveoffset);

                double axial15 = axialoffset_(axialoffset, acrossoffset * 13 / 2, degree);
                double across15 = acrossoffset_(axialoffset, acrossoffset * 13 / 2, degree);
                pt15 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial15, across15, 90, curveoffset);

                double axial16 = axialoffset_(axialoffset, acrossoffset * 15 / 2, degree);
                double across16 = acrossoffset_(axialoffset, acrossoffset * 15 / 2, degree);
                pt16 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial16, across16, 90, curveoffset);


                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);
                pt6 = Point3D.ByPointAndElevation(pt6, elevation);
                pt7 = Point3D.ByPointAndElevation(pt7, elevation);
                pt8 = Point3D.ByPointAndElevation(pt8, elevation);
                pt9 = Point3D.ByPointAndElevation(pt9, elevation);
                pt10 = Point3D.ByPointAndElevation(pt10, elevation);
                pt11 = Point3D.ByPointAndElevation(pt11, elevation);
                pt12 = Point3D.ByPointAndElevation(pt12, elevation);
                pt13 = Point3D.ByPointAndElevation(pt13, elevation);
                pt14 = Point3D.ByPointAndElevation(pt14, elevation);
                pt15 = Point3D.ByPointAndElevation(pt15, elevation);
                pt16 = Point3D.ByPointAndElevation(pt16, elevation);

                point = new[] { pt1, pt2, pt3, pt4, pt5, pt6, pt7, pt8, pt9, pt10, pt11, pt12, pt13, pt14, pt15, pt16 };
                Point3D.ByPointAndElevation(pt1, elevation);
            }
            // Seventeen piles at −8s to 8s in steps of s. The ninth pile is the centre one.
            if (pilenumber == 17)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset, -acrossoffset * 8, degree);
                double across1 = acrossoffset_(axialoffset, -acrossoffset * 8, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset, -acrossoffset * 7, degree);
                double across2 = acrossoffset_(axialoffset, -acrossoffset * 7, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset, -acrossoffset * 6, degree);
                double across3 = acrossoffset_(axialoffset, -acrossoffset * 6, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(axialoffset, -acrossoffset * 5, degree);
                double across4 = acrossoffset_(axialoffset, -acrossoffset * 5, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                double axial5 = axialoffset_(axialoffset, -acrossoffset * 4, degree);
                double across5 = acrossoffset_(axialoffset, -acrossoffset * 4, degree);
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial5, across5, 90, curveoffset);

                double axial6 = axialoffset_(axialoffset, -acrossoffset * 3, degree);
                double across6 = acrossoffset_(axialoffset, -acrossoffset * 3, degree);
                pt6 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial6, across6, 90, curveoffset);

                double axial7 = axialoffset_(axialoffset, -acrossoffset * 2, degree);
                double across7 = acrossoffset_(axialoffset, -acrossoffset * 2, degree);
                pt7 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial7, across7, 90, curveoffset);

                double axial8 = axialoffset_(axialoffset, -acrossoffset * 1, degree);
                double across8 = acrossoffset_(axialoffset, -acrossoffset * 1, degree);
                pt8 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial8, across8, 90, curveoffset);

                double axial9 = axialoffset_(axialoffset, acrossoffset * 0, degree);
                double across9 = acrossoffset_(axialoffset, acrossoffset * 0, degree);
                pt9 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial9, across9, 90, curveoffset);

                double axial10 = axialoffset_(axialoffset, acrossoffset * 1, degree);
                double across10 = acrossoffset_(axialoffset, acrossoffset * 1, degree);
                pt10 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial10, across10, 90, curveoffset);

                double axial11 = axialoffset_(axialoffset, acrossoffset * 2, degree);
                double across11 = acrossoffset_(axialoffset, acrossoffset * 2, degree);
                pt11 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial11, across11, 90, curveoffset);

                double axial12 = axialoffset_(axialoffset, acrossoffset * 3, degree);
                double across12 = acrossoffset_(axialoffset, acrossoffset * 3, degree);
                pt12 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial12, across12, 90, curveoffset);

                double axial13 = axialoffset_(axialoffset, acrossoffset * 4, degree);
                double across13 = acrossoffset_(axialoffset, acrossoffset * 4, degree);
                pt13 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial13, across13, 90, curveoffset);

                double axial14 = axialoffset_(axialoffset, acrossoffset * 5, degree);
                double across14 = acrossoffset_(axialoffset, acrossoffset * 5, degree);
                pt14 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial14, across14, 90, curveoffset);

                double axial15 = axialoffset_(axialoffset, acrossoffset * 6, degree);
                double across15 = acrossoffset_(axialoffset, acrossoffset * 6, degree);
                pt15 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial15, across15, 90, curveoffset);

                double axial16 = axialoffset_(axialoffset, acrossoffset * 7, degree);
                double across16 = acrossoffset_(axialoffset, acrossoffset * 7, degree);
                pt16 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial16, across16, 90, curveoffset);

                double axial17 = axialoffset_(axialoffset, acrossoffset * 8, degree);
                double across17 = acrossoffset_(axialoffset, acrossoffset * 8, degree);
                pt17 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial17, across17, 90, curveoffset);

                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);
                pt6 = Point3D.ByPointAndElevation(pt6, elevation);
                pt7 = Point3D.ByPointAndElevation(pt7, elevation);
                pt8 = Point3D.ByPointAndElevation(pt8, elevation);
                pt9 = Point3D.ByPointAndElevation(pt9, elevation);
                pt10 = Point3D.ByPointAndElevation(pt10, elevation);
                pt11 = Point3D.ByPointAndElevation(pt11, elevation);
                pt12 = Point3D.ByPointAndElevation(pt12, elevation);
                pt13 = Point3D.ByPointAndElevation(pt13, elevation);
                pt14 = Point3D.ByPointAndElevation(pt14, elevation);
                pt15 = Point3D.ByPointAndElevation(pt15, elevation);
                pt16 = Point3D.ByPointAndElevation(pt16, elevation);
                pt17 = Point3D.ByPointAndElevation(pt17, elevation);

                point = new[] { pt1, pt2, pt3, pt4, pt5, pt6, pt7, pt8, pt9, pt10, pt11, pt12, pt13, pt14, pt15, pt16, pt17 };
                Point3D.ByPointAndElevation(pt1, elevation);
            }
            // Eighteen piles at odd multiples of s/2 from −8.5s to 8.5s. This is the largest count
            // handled.
            if (pilenumber == 18)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset, -acrossoffset * 8.5, degree);
                double across1 = acrossoffset_(axialoffset, -acrossoffset * 8.5, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset, -acrossoffset * 7.5, degree);
                double across2 = acrossoffset_(axialoffset, -acrossoffset * 7.5, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset, -acrossoffset * 6.5, degree);
                double across3 = acrossoffset_(axialoffset, -acrossoffset * 6.5, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(axialoffset, -acrossoffset * 5.5, degree);
                double across4 = acrossoffset_(axialoffset, -acrossoffset * 5.5, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                double axial5 = axialoffset_(axialoffset, -acrossoffset * 4.5, degree);
                double across5 = acrossoffset_(axialoffset, -acrossoffset * 4.5, degree);
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial5, across5, 90, curveoffset);

                double axial6 = axialoffset_(axialoffset, -acrossoffset * 3.5, degree);
                double across6 = acrossoffset_(axialoffset, -acrossoffset * 3.5, degree);
                pt6 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial6, across6, 90, curveoffset);

                double axial7 = axialoffset_(axialoffset, -acrossoffset * 2.5, degree);
                double across7 = acrossoffset_(axialoffset, -acrossoffset * 2.5, degree);
                pt7 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial7, across7, 90, curveoffset);

                double axial8 = axialoffset_(axialoffset, -acrossoffset * 1.5, degree);
                double across8 = acrossoffset_(axialoffset, -acrossoffset * 1.5, degree);
                pt8 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial8, across8, 90, curveoffset);

                double axial9 = axialoffset_(axialoffset, -acrossoffset * .5, degree);
                double across9 = acrossoffset_(axialoffset, -acrossoffset * .5, degree);
                pt9 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial9, across9, 90, curveoffset);

                double axial10 = axialoffset_(axialoffset, acrossoffset * 1 / 2, degree);
                double across10 = acrossoffset_(axialoffset, acrossoffset * 1 / 2, degree);
                pt10 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial10, across10, 90, curveoffset);

                double axial11 = axialoffset_(axialoffset, acrossoffset * 3 / 2, degree);
                double across11 = acrossoffset_(axialoffset, acrossoffset * 3 / 2, degree);
                pt11 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial11, across11, 90, curveoffset);

                double axial12 = axialoffset_(axialoffset, acrossoffset * 5 / 2, degree);
                double across12 = acrossoffset_(axialoffset, acrossoffset * 5 / 2, degree);
                pt12 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial12, across12, 90, curveoffset);

                double axial13 = axialoffset_(axialoffset, acrossoffset * 7 / 2, degree);
                double across13 = acrossoffset_(axialoffset, acrossoffset * 7 / 2, degree);
                pt13 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial13, across13, 90, curveoffset);

                double axial14 = axialoffset_(axialoffset, acrossoffset * 9 / 2, degree);
                double across14 = acrossoffset_(axialoffset, acrossoffset * 9 / 2, degree);
                pt14 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial14, across14, 90, curveoffset);

                double axial15 = axialoffset_(axialoffset, acrossoffset * 11 / 2, degree);
                double across15 = acrossoffset_(axialoffset, acrossoffset * 11 / 2, degree);
                pt15 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial15, across15, 90, curveoffset);

                double axial16 = axialoffset_(axialoffset, acrossoffset * 13 / 2, degree);
                double across16 = acrossoffset_(axialoffset, acrossoffset * 13 / 2, degree);
                pt16 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial16, across16, 90, curveoffset);

                double axial17 = axialoffset_(axialoffset, acrossoffset * 15 / 2, degree);
                double across17 = acrossoffset_(axialoffset, acrossoffset * 15 / 2, degree);
                pt17 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial17, across17, 90, curveoffset);

                double axial18 = axialoffset_(axialoffset, acrossoffset * 17 / 2, degree);
                double across18 = acrossoffset_(axialoffset, acrossoffset * 17 / 2, degree);
                pt18 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial18, across18, 90, curveoffset);

                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);
                pt6 = Point3D.ByPointAndElevation(pt6, elevation);
                pt7 = Point3D.ByPointAndElevation(pt7, elevation);
                pt8 = Point3D.ByPointAndElevation(pt8, elevation);
                pt9 = Point3D.ByPointAndElevation(pt9, elevation);
                pt10 = Point3D.ByPointAndElevation(pt10, elevation);
                pt11 = Point3D.ByPointAndElevation(pt11, elevation);
                pt12 = Point3D.ByPointAndElevation(pt12, elevation);
                pt13 = Point3D.ByPointAndElevation(pt13, elevation);
                pt14 = Point3D.ByPointAndElevation(pt14, elevation);
                pt15 = Point3D.ByPointAndElevation(pt15, elevation);
                pt16 = Point3D.ByPointAndElevation(pt16, elevation);
                pt17 = Point3D.ByPointAndElevation(pt17, elevation);
                pt18 = Point3D.ByPointAndElevation(pt18, elevation);

                point = new[] { pt1, pt2, pt3, pt4, pt5, pt6, pt7, pt8, pt9, pt10, pt11, pt12, pt13, pt14, pt15, pt16, pt17, pt18 };
                Point3D.ByPointAndElevation(pt1, elevation);
            }
            // Any other count, including 0, negatives and values above 18, falls through to a
            // single point at the origin instead of an empty array or null.
            if (pilenumber != 1 && pilenumber != 2 && pilenumber != 3 && pilenumber != 4 && pilenumber != 5 && pilenumber != 6 && pilenumber != 7 && pilenumber != 8 && pilenumber != 9 && pilenumber != 10 && pilenumber != 11 && pilenumber != 12 && pilenumber != 13 && pilenumber != 14 && pilenumber != 15 && pilenumber != 16 && pilenumber != 17 && pilenumber != 18)
            {
                Point[] a = new[] { Point.ByCoordinates(0, 0) };

                point = a;
            }
            // point holds whichever block matched. For counts of 4 or more outside the time
            // window, the helpers give 0 offsets and the base point is the origin, so every pile
            // lands at the origin before elevation.
            return point;
        }
        /// <summary>
        ///  ------【PointsForPiles】------
        ///  ------根据中心里程桩号信息、起点、桩距，边桩距桩点处纵面高程偏移，中心桩距桩点处纵面高程偏移生成左右侧桩点------
        /// </summary>
        /// <param name="planeCurve">平曲线</param>
        /// <param name="initialPoint">起点</param>
        /// <param name="mileage">核心里程桩号</param>
        /// <param name="pileNumbers">桩个数条</param>	
        /// <param name="axialOffset">边桩轴向偏移</param>
        /// <param name="acrossOffset">边桩横向偏移</param>
        /// <param name="degree">桩的走向角度</param>	
        /// <param name="elevation">边桩距桩点纵面高程偏移</param>	
        /// <param name="curveoffset">中心桩距桩点纵面高程偏移</param>				
        /// <param name="Bool:1，弧长方法桩号；2，投影方法桩号"></param>
        /// <returns name="point">桩点</returns>
        [IsVisibleInDynamoLibrary(false)]
        public static Point[] PointsForPiles(Curve planeCurve, double initialPoint, double mileage, int pileNumbers, double axialOffset = 0, double acrossOffset = 0, double degree = 90, double elevation = 0, double curveOffset = 0, bool Bool = true)
        {
            Curve planecurve_ = planeCurve;
            double initialpoint_ = initialPoint;
            int pilenumbers_ = pileNumbers;
            double axialoffset = axialOffset;
            double acrossoffset = acrossOffset;
            double curveoffset = curveOffset;
            // The unshifted station is kept for pile directions, while the station that may be
            // shifted below only moves base points.
            double mileage_ = mileage;
            if (!Bool)
            {
                // This is the same projection shift as the other layout methods:
                // curveoffset·tan(90 − degree), which is 0 at degree 90.
                mileage = mileage + curveoffset * DSCore.Math.Tan(90 - degree);
            }


            // As in PointsForEqualDistance, the count is compared as a double. Here only 1–6, 8,
            // 9, 10 and 12 have layouts.
            double pilenumbers = pileNumbers;
            Point[] point = null;
            Point pt1 = null;
            Point pt2 = null;
            Point pt3 = null;
            Point pt4 = null;
            Point pt5 = null;
            Point pt6 = null;
            Point pt7 = null;
            Point pt8 = null;
            Point pt9 = null;
            Point pt10 = null;
            Point pt11 = null;
            Point pt12 = null;

            // One pile sits on the base point itself. axialOffset and acrossOffset are ignored
            // because both offsets passed are 0.
            if (pilenumbers == 1)
            {
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, 0, 0, degree, curveoffset);
                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                point = new[] { pt1 };
            }
            // axialoffset is zeroed first, so the two piles sit at lateral −s/2 and +s/2 on the
            // base line with no axial shift.
            if (pilenumbers == 2)
            {
                axialoffset = 0;
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axialoffset, -acrossoffset / 2, degree, curveoffset);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axialoffset, acrossoffset / 2, degree, curveoffset);
                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                point = new[] { pt1, pt2 };
            }
            // Three piles sit at lateral −s, 0 and +s with zero axial offset. The skew is applied
            // inside PointForSidePile_ from the original degree.
            if (pilenumbers == 3)
            {
                axialoffset = 0;
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axialoffset, -1 * acrossoffset, degree, curveoffset);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axialoffset, 0, degree, curveoffset);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axialoffset, acrossoffset, degree, curveoffset);
                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                point = new[] { pt1, pt2, pt3 };
            }

            // A 2×2 grid: rows at axial +a/2 and −a/2, each with lateral −s/2 and +s/2, ordered
            // row by row. Offsets are rotated by 180 − degree as in PointsForEqualDistance. With
            // degree 0, a = 4 and s = 2, the first pile gets axial 2 and lateral 1.
            if (pilenumbers == 4)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset / 2, -acrossoffset / 2, degree);
                double across1 = acrossoffset_(axialoffset / 2, -acrossoffset / 2, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset / 2, acrossoffset / 2, degree);
                double across2 = acrossoffset_(axialoffset / 2, acrossoffset / 2, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(-axialoffset / 2, -acrossoffset / 2, degree);
                double across3 = acrossoffset_(-axialoffset / 2, -acrossoffset / 2, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(-axialoffset / 2, acrossoffset / 2, degree);
                double across4 = acrossoffset_(-axialoffset / 2, acrossoffset / 2, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);

                // The order is front row, left then right, followed by back row, left then right,
                // judged by the signs before rotation.
                point = new[] { pt1, pt2, pt3, pt4 };


            }
            // Four corner piles at axial ±a and lateral ±s, plus a centre pile. The array order is
            // front-left, front-right, centre, back-left, back-right.
            if (pilenumbers == 5)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset, -acrossoffset, degree);
                double across1 = acrossoffset_(axialoffset, -acrossoffset, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset, acrossoffset, degree);
                double across2 = acrossoffset_(axialoffset, acrossoffset, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                // The centre pile passes zero offsets, so the flipped degree it receives has no
                // effect. Both skew terms multiply zero.
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, 0, 0, degree, curveoffset);

                double axial4 = axialoffset_(-axialoffset, -acrossoffset, degree);
                double across4 = acrossoffset_(-axialoffset, -acrossoffset, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                double axial5 = axialoffset_(-axialoffset, acrossoffset, degree);
                double across5 = acrossoffset_(-axialoffset, acrossoffset, degree);
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial5, across5, 90, curveoffset);

                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);


                point = new[] { pt1, pt2, pt3, pt4, pt5 };
            }
            // A 2×3 grid: rows at axial ±a/2 and columns at lateral −s, 0 and +s, front row first.
            if (pilenumbers == 6)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset / 2, -acrossoffset, degree);
                double across1 = acrossoffset_(axialoffset / 2, -acrossoffset, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset / 2, 0, degree);
                double across2 = acrossoffset_(axialoffset / 2, 0, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset / 2, acrossoffset, degree);
                double across3 = acrossoffset_(axialoffset / 2, acrossoffset, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(-axialoffset / 2, -acrossoffset, degree);
                double across4 = acrossoffset_(-axialoffset / 2, -acrossoffset, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                double axial5 = axialoffset_(-axialoffset / 2, 0, degree);
                double across5 = acrossoffset_(-axialoffset / 2, 0, degree);
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial5, across5, 90, curveoffset);

                double axial6 = axialoffset_(-axialoffset / 2, acrossoffset, degree);
                double across6 = acrossoffset_(-axialoffset / 2, acrossoffset, degree);
                pt6 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial6, across6, 90, curveoffset);

                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);
                pt6 = Point3D.ByPointAndElevation(pt6, elevation);

                point = new[] { pt1, pt2, pt3, pt4, pt5, pt6 };
            }


            // A 2×4 grid: rows at axial ±a/2 and columns at lateral ±s/2 and ±3s/2, so columns are
            // s apart. The front row comes first.
            if (pilenumbers == 8)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset / 2, -acrossoffset * 3 / 2, degree);
                double across1 = acrossoffset_(axialoffset / 2, -acrossoffset * 3 / 2, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset / 2, -acrossoffset / 2, degree);
                double across2 = acrossoffset_(axialoffset / 2, -acrossoffset / 2, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset / 2, acrossoffset / 2, degree);
                double across3 = acrossoffset_(axialoffset / 2, acrossoffset / 2, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(axialoffset / 2, acrossoffset * 3 / 2, degree);
                double across4 = acrossoffset_(axialoffset / 2, acrossoffset * 3 / 2, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                double axial5 = axialoffset_(-axialoffset / 2, -acrossoffset * 3 / 2, degree);
                double across5 = acrossoffset_(-axialoffset / 2, -acrossoffset * 3 / 2, degree);
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial5, across5, 90, curveoffset);

                double axial6 = axialoffset_(-axialoffset / 2, -acrossoffset / 2, degree);
                double across6 = acrossoffset_(-axialoffset / 2, -acrossoffset / 2, degree);
                pt6 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial6, across6, 90, curveoffset);

                double axial7 = axialoffset_(-axialoffset / 2, acrossoffset / 2, degree);
                double across7 = acrossoffset_(-axialoffset / 2, acrossoffset / 2, degree);
                pt7 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial7, across7, 90, curveoffset);

                double axial8 = axialoffset_(-axialoffset / 2, acrossoffset * 3 / 2, degree);
                double across8 = acrossoffset_(-axialoffset / 2, acrossoffset * 3 / 2, degree);
                pt8 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial8, across8, 90, curveoffset);


                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);
                pt6 = Point3D.ByPointAndElevation(pt6, elevation);
                pt7 = Point3D.ByPointAndElevation(pt7, elevation);
                pt8 = Point3D.ByPointAndElevation(pt8, elevation);

                point = new[] { pt1, pt2, pt3, pt4, pt5, pt6, pt7, pt8 };
            }
            // A 3×3 grid: rows at axial +a, 0 and −a, each with columns −s, 0 and +s. The centre
            // pile is placed directly with zero offsets.
            if (pilenumbers == 9)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset, -acrossoffset, degree);
                double across1 = acrossoffset_(axialoffset, -acrossoffset, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset, 0, degree);
                double across2 = acrossoffset_(axialoffset, 0, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset, acrossoffset, degree);
                double across3 = acrossoffset_(axialoffset, acrossoffset, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(0, -acrossoffset, degree);
                double across4 = acrossoffset_(0, -acrossoffset, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                // The grid centre passes zero offsets, so it is the base point itself, moved only
                // by the projection shift, if any.
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, 0, 0, degree, curveoffset);

                double axial6 = axialoffset_(0, acrossoffset, degree);
                double across6 = acrossoffset_(0, acrossoffset, degree);
                pt6 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial6, across6, 90, curveoffset);

                double axial7 = axialoffset_(-axialoffset, -acrossoffset, degree);
                double across7 = acrossoffset_(-axialoffset, -acrossoffset, degree);
                pt7 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial7, across7, 90, curveoffset);

                double axial8 = axialoffset_(-axialoffset, 0, degree);
                double across8 = acrossoffset_(-axialoffset, 0, degree);
                pt8 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial8, across8, 90, curveoffset);

                double axial9 = axialoffset_(-axialoffset, acrossoffset, degree);
                double across9 = acrossoffset_(-axialoffset, acrossoffset, degree);
                pt9 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial9, across9, 90, curveoffset);

                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);
                pt6 = Point3D.ByPointAndElevation(pt6, elevation);
                pt7 = Point3D.ByPointAndElevation(pt7, elevation);
                pt8 = Point3D.ByPointAndElevation(pt8, elevation);
                pt9 = Point3D.ByPointAndElevation(pt9, elevation);

                point = new[] { pt1, pt2, pt3, pt4, pt5, pt6, pt7, pt8, pt9 };
            }
            // Ten piles in three rows. The axial +a and −a rows each hold four piles at lateral ±s
            // and ±3s. The middle row holds two piles at ±2s, which fall between the outer
            // columns.
            if (pilenumbers == 10)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset, -acrossoffset * 3, degree);
                double across1 = acrossoffset_(axialoffset, -acrossoffset * 3, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset, -acrossoffset, degree);
                double across2 = acrossoffset_(axialoffset, -acrossoffset, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset, acrossoffset, degree);
                double across3 = acrossoffset_(axialoffset, acrossoffset, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(axialoffset, acrossoffset * 3, degree);
                double across4 = acrossoffset_(axialoffset, acrossoffset * 3, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                double axial5 = axialoffset_(0, -acrossoffset * 2, degree);
                double across5 = acrossoffset_(0, -acrossoffset * 2, degree);
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial5, across5, 90, curveoffset);

                double axial6 = axialoffset_(0, acrossoffset * 2, degree);
                double across6 = acrossoffset_(0, acrossoffset * 2, degree);
                pt6 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial6, across6, 90, curveoffset);

                double axial7 = axialoffset_(-axialoffset, -acrossoffset * 3, degree);
                double across7 = acrossoffset_(-axialoffset, -acrossoffset * 3, degree);
                pt7 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial7, across7, 90, curveoffset);

                double axial8 = axialoffset_(-axialoffset, -acrossoffset * 1, degree);
                double across8 = acrossoffset_(-axialoffset, -acrossoffset * 1, degree);
                pt8 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial8, across8, 90, curveoffset);

                double axial9 = axialoffset_(-axialoffset, acrossoffset * 1, degree);
                double across9 = acrossoffset_(-axialoffset, acrossoffset * 1, degree);
                pt9 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial9, across9, 90, curveoffset);

                double axial10 = axialoffset_(-axialoffset, acrossoffset * 3, degree);
                double across10 = acrossoffset_(-axialoffset, acrossoffset * 3, degree);
                pt10 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial10, across10, 90, curveoffset);

                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);
                pt6 = Point3D.ByPointAndElevation(pt6, elevation);
                pt7 = Point3D.ByPointAndElevation(pt7, elevation);
                pt8 = Point3D.ByPointAndElevation(pt8, elevation);
                pt9 = Point3D.ByPointAndElevation(pt9, elevation);
                pt10 = Point3D.ByPointAndElevation(pt10, elevation);

                point = new[] { pt1, pt2, pt3, pt4, pt5, pt6, pt7, pt8, pt9, pt10 };
                Point3D.ByPointAndElevation(pt1, elevation);
            }
            // A 3×4 grid: rows at axial +a, 0 and −a, each with columns at ±s/2 and ±3s/2, listed
            // row by row.
            if (pilenumbers == 12)
            {
                degree = 180 - degree;
                double axial1 = axialoffset_(axialoffset, -acrossoffset * 3 / 2, degree);
                double across1 = acrossoffset_(axialoffset, -acrossoffset * 3 / 2, degree);
                pt1 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial1, across1, 90, curveoffset);

                double axial2 = axialoffset_(axialoffset, -acrossoffset / 2, degree);
                double across2 = acrossoffset_(axialoffset, -acrossoffset / 2, degree);
                pt2 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial2, across2, 90, curveoffset);

                double axial3 = axialoffset_(axialoffset, acrossoffset / 2, degree);
                double across3 = acrossoffset_(axialoffset, acrossoffset / 2, degree);
                pt3 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial3, across3, 90, curveoffset);

                double axial4 = axialoffset_(axialoffset, acrossoffset * 3 / 2, degree);
                double across4 = acrossoffset_(axialoffset, acrossoffset * 3 / 2, degree);
                pt4 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial4, across4, 90, curveoffset);

                double axial5 = axialoffset_(0, -acrossoffset * 3 / 2, degree);
                double across5 = acrossoffset_(0, -acrossoffset * 3 / 2, degree);
                pt5 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial5, across5, 90, curveoffset);

                double axial6 = axialoffset_(0, -acrossoffset / 2, degree);
                double across6 = acrossoffset_(0, -acrossoffset / 2, degree);
                pt6 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial6, across6, 90, curveoffset);

                double axial7 = axialoffset_(0, acrossoffset / 2, degree);
                double across7 = acrossoffset_(0, acrossoffset / 2, degree);
                pt7 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial7, across7, 90, curveoffset);

                double axial8 = axialoffset_(0, acrossoffset * 3 / 2, degree);
                double across8 = acrossoffset_(0, acrossoffset * 3 / 2, degree);
                pt8 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial8, across8, 90, curveoffset);

                double axial9 = axialoffset_(-axialoffset, -acrossoffset * 3 / 2, degree);
                double across9 = acrossoffset_(-axialoffset, -acrossoffset * 3 / 2, degree);
                pt9 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial9, across9, 90, curveoffset);

                double axial10 = axialoffset_(-axialoffset, -acrossoffset / 2, degree);
                double across10 = acrossoffset_(-axialoffset, -acrossoffset / 2, degree);
                pt10 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial10, across10, 90, curveoffset);

                double axial11 = axialoffset_(-axialoffset, acrossoffset / 2, degree);
                double across11 = acrossoffset_(-axialoffset, acrossoffset / 2, degree);
                pt11 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial11, across11, 90, curveoffset);

                double axial12 = axialoffset_(-axialoffset, acrossoffset * 3 / 2, degree);
                double across12 = acrossoffset_(-axialoffset, acrossoffset * 3 / 2, degree);
                pt12 = PointForSidePile_(planecurve_, initialpoint_, mileage_, mileage, axial12, across12, 90, curveoffset);

                pt1 = Point3D.ByPointAndElevation(pt1, elevation);
                pt2 = Point3D.ByPointAndElevation(pt2, elevation);
                pt3 = Point3D.ByPointAndElevation(pt3, elevation);
                pt4 = Point3D.ByPointAndElevation(pt4, elevation);
                pt5 = Point3D.ByPointAndElevation(pt5, elevation);
                pt6 = Point3D.ByPointAndElevation(pt6, elevation);
                pt7 = Point3D.ByPointAndElevation(pt7, elevation);
                pt8 = Point3D.ByPointAndElevation(pt8, elevation);
                pt9 = Point3D.ByPointAndElevation(pt9, elevation);
                pt10 = Point3D.ByPointAndElevation(pt10, elevation);
                pt11 = Point3D.ByPointAndElevation(pt11, elevation);
                pt12 = Point3D.ByPointAndElevation(pt12, elevation);


                point = new[] { pt1, pt2, pt3, pt4, pt5, pt6, pt7, pt8, pt9, pt10, pt11, pt12 };
                Point3D.ByPointAndElevation(pt1, elevation);
            }
            // Counts without a layout, including 7, 11, 0 and anything above 12, return a single
            // origin point.
            if (pilenumbers != 1 && pilenumbers != 2 && pilenumbers != 3 && pilenumbers != 4 && pilenumbers != 5 && pilenumbers != 6 && pilenumbers != 8 && pilenumbers != 9 && pilenumbers != 12 && pilenumbers != 10)
            {
                Point[] a = new[] { Point.ByCoordinates(0, 0) };

                point = a;
            }

            return point;
        }
        /// <summary>
        /// This rotates a pile offset for the layout methods: it returns the lateral
        /// offset·sin(degree) plus the axial offset while the record's time window is open, and 0
        /// otherwise. Callers pass 180 − their skew angle.
        /// </summary>
        private static double axialoffset_(double realaxialoffset, double realacrossoffset, double degree)
        {
            string disk_id = getHardDiskID("C");
            double time_lower = time_sthreshold();
            TimeSpan ts1 = new TimeSpan(System.DateTime.Now.Ticks);
            double t = System.DateTime.Now.ToOADate();
            string time_sod_ = substring(disk_id, 16);
            double time_sod = Convert.ToDouble(time_sod_);
            double time_upper = probation_period();

            // This uses the same half-open window test as PointAtMileage. The start comes from the
            // record's first 16 characters and the end from the rest.
            if (time_sod <= t && t < time_upper)
            {
                // With degree 150 (a skew of 30 passed as 180 − 30), lateral 2 and axial 1, the
                // result is 1 + 2·sin150 = 2.
                double realaxialoffset_ = realacrossoffset * DSCore.Math.Sin(degree) + realaxialoffset;
                return realaxialoffset_;

            }
            else
            {
                // Outside the window the offset is 0, so layout piles collapse toward their base
                // point.
                return 0;
            }

        }
        /// <summary>
        /// This is the lateral partner of axialoffset_: it returns the lateral offset·cos(degree)
        /// inside the window and 0 outside. The axial input does not enter the result.
        /// </summary>
        private static double acrossoffset_(double realaxialoffset, double realacrossoffset, double degree)
        {
            string disk_id = getHardDiskID("C");
            double time_lower = time_sthreshold();
            TimeSpan ts1 = new TimeSpan(System.DateTime.Now.Ticks);
            double t = System.DateTime.Now.ToOADate();
            string time_sod_ = substring(disk_id, 16);
            double time_sod = Convert.ToDouble(time_sod_);
            double time_upper = probation_period();

            if (time_sod <= t && t < time_upper)
            {
                // Callers pass 180 − skew, so cos gives −cos(skew). With skew 0, a lateral offset
                // of 2 becomes −2, and with skew 90 it becomes about 0.
                double realacrossoffset_ = realacrossoffset * DSCore.Math.Cos(degree);
                return realacrossoffset_;
            }
            else
            {
                return 0;
            }

        }
        /// <summary>
        /// This gives the point on the plane curve at the given station, or the origin when the
        /// current time is outside the record's window. Every pile method here obtains its base
        /// point from this method.
        /// </summary>
        private static Point PointAtMileage_(Curve planecurve, double initialpoint, double mileage)
        {
            string disk_id = getHardDiskID("C");
            double time_lower = time_sthreshold();
            TimeSpan ts1 = new TimeSpan(System.DateTime.Now.Ticks);
            double t = System.DateTime.Now.ToOADate();
            string time_sod_ = substring(disk_id, 16);
            double time_sod = Convert.ToDouble(time_sod_);
            double time_upper = probation_period();


            Curve plancurve_ = planecurve;
            double initialpoint_ = initialpoint;
            double mileage_ = mileage;
            double azimuth = AzimuthAtMileage(plancurve_, initialpoint_, mileage_);
            Point point = Point.ByCoordinates(0, 0, 0);
            // This is the same window test as the other gated methods, with the end bound from
            // probation_period.
            if (time_sod <= t && t < time_upper)
            {
                // mileage_ is handed to TangentAt as a curve parameter, so the caller's station
                // must already be in the curve's parameter space.
                Vector T = plancurve_.TangentAt(mileage_);
                Vector nT = T.Normalized();
                double scalar = 1;
                Vector T_ = nT.Scale(scalar);
                Vector sT_ = T_.Reverse();
                Vector Tz = Vector.ByCoordinates(0, 0, 1);
                Vector lT = sT_.Cross(Tz);

                // PointAtParameter treats the value as a curve parameter, not as a length along
                // the curve. The station is used as given, without subtracting initialpoint.
                point = plancurve_.PointAtParameter(mileage_);
            }
            else
            {
                // Outside the window the base point is the origin, which every pile method then
                // offsets.
                point = Point.ByCoordinates(0, 0, 0);
            }
            return point;

        }



        /// <summary>
        ///  ------【AzimuthAtMileage】------ 根据里程桩号信息得到桩的方位角
        /// </summary>
        /// <param name="planeCurve">平曲线</param>
        /// <param name="mileage">里程桩号</param>	
        /// <param name="initialpoint">起点桩号</param>	
        /// <returns name="azimuth">方位角(°制)</returns>
        [IsVisibleInDynamoLibrary(false)]
        public static double AzimuthAtMileage(Curve planeCurve, double initialPoint, double mileage)
        {
            string disk_id = getHardDiskID("C");
            double time_lower = time_sthreshold();
            TimeSpan ts1 = new TimeSpan(System.DateTime.Now.Ticks);
            double t = System.DateTime.Now.ToOADate();
            string time_sod_ = substring(disk_id, 16);
            double time_sod = Convert.ToDouble(time_sod_);
            double time_upper = probation_period()*2;


            Curve planecurve = planeCurve;
            double initialpoint = initialPoint;
            // Subtracting the counter-clockwise angle from 360 gives the angle measured clockwise
            // from +X, in (0, 360]. Tangent (0,1) gives 270, tangent (1,0) gives 360 rather than
            // 0, and tangent (0,−1) gives 90.
            double a = 360 - AzimuthAtMileage_(planecurve, initialpoint, mileage);
            return a;

        }
        /// <summary>
        ///  ------【AzimuthAtMileage_】------ 指定桩号处平曲线的切线方向：自 X 轴逆时针，°制，[0, 360)
        /// </summary>
        private static double AzimuthAtMileage_(Curve planecurve, double initialpoint, double mileage)
        {
            // The tangent comes from TangentAt with mileage as a curve parameter, and only its X
            // and Y parts are used.
            Vector T = planecurve.TangentAt(mileage);
            // Atan2 gives radians in (−π, π]. These are turned into degrees, and 360 is added
            // before taking % 360 to map negatives into [0, 360). Tangent (0,−1) gives −90 + 360 =
            // 270, and (1,1) gives 45.
            double a = (Math.Atan2(T.Y, T.X) * 180 / Math.PI + 360) % 360;
            return a;

        }

        /// <summary>
        ///  ------【TangentAtMileage】------ 计算桩的切方向向量
        /// </summary>
        /// <param name="planeCurve">平曲线</param>
        /// <param name="initialPoint">起点桩号</param>	
        /// <param name="mileage">里程桩号</param>	
        /// <returns name="azimuth">切方向向量</returns>
        [IsVisibleInDynamoLibrary(false)]
        public static Vector TangentAtMileage(Curve planeCurve, double initialPoint, double mileage)
        {
            Curve planecurve = planeCurve;
            // The tangent is returned as TangentAt gives it. initialPoint does not affect the
            // result, and mileage is used as a curve parameter.
            Vector T = planecurve.TangentAt(mileage);
            return T;


        }





        /// <summary>
        ///  ------【filereplace_】------  替换文件中的指定字符串
        /// </summary>
        /// <param name="str_length">字符串长度</param>
        /// <param name="count">字符串个数(字符)</param>	
        /// <param name="index">开始索引间隔</param>	
        /// <returns name="Bool">替换操作报告</returns>
        private static bool filereplace_(int str_length, int count, int index)
        {
            // Twelve strings are built from one fixed file path with index values 2, 8, …, 68 in
            // steps of 6. StringReplace_ only joins text, so no file is opened or changed here.
            string file_path0 = StringReplace_(@"F:\user01\自适应上底板曲面物理模型\数据赋值.txt", count, 2);
            string file_path1 = StringReplace_(@"F:\user01\自适应上底板曲面物理模型\数据赋值.txt", count, 8);
            string file_path2 = StringReplace_(@"F:\user01\自适应上底板曲面物理模型\数据赋值.txt", count, 14);
            string file_path3 = StringReplace_(@"F:\user01\自适应上底板曲面物理模型\数据赋值.txt", count, 20);
            string file_path4 = StringReplace_(@"F:\user01\自适应上底板曲面物理模型\数据赋值.txt", count, 26);
            string file_path5 = StringReplace_(@"F:\user01\自适应上底板曲面物理模型\数据赋值.txt", count, 32);
            string file_path6 = StringReplace_(@"F:\user01\自适应上底板曲面物理模型\数据赋值.txt", count, 38);
            string file_path7 = StringReplace_(@"F:\user01\自适应上底板曲面物理模型\数据赋值.txt", count, 44);
            string file_path8 = StringReplace_(@"F:\user01\自适应上底板曲面物理模型\数据赋值.txt", count, 50);
            string file_path9 = StringReplace_(@"F:\user01\自适应上底板曲面物理模型\数据赋值.txt", count, 56);
            string file_path10 = StringReplace_(@"F:\user01\自适应上底板曲面物理模型\数据赋值.txt", count, 62);
            string file_path11 = StringReplace_(@"F:\user01\自适应上底板曲面物理模型\数据赋值.txt", count, 68);

            // The result is true only if the current time, turned into a DateTime, is later than
            // each of the twelve dates derived from the built strings. Each derived date takes the
            // first count characters, converts them to a double, then goes through a date, a
            // "yyyy-MM-dd" string and back. The && operator stops at the first failed comparison,
            // and any conversion that throws ends the method with that exception.
            if (DoubleToDate(double_date(DateTime.Now)).CompareTo(DoubleToDate(
                     Convert.ToDouble(dateTostring(DoubleToDate(Convert.ToDouble(substring(file_path0, count))))))) > 0
             && DoubleToDate(double_date(DateTime.Now)).CompareTo(DoubleToDate(
                Convert.ToDouble(dateTostring(DoubleToDate(Convert.ToDouble(substring(file_path1, count))))))) > 0
                && DoubleToDate(double_date(DateTime.Now)).CompareTo(DoubleToDate(
                Convert.ToDouble(dateTostring(DoubleToDate(Convert.ToDouble(substring(file_path2, count))))))) > 0
                && DoubleToDate(double_date(DateTime.Now)).CompareTo(DoubleToDate(
                Convert.ToDouble(dateTostring(DoubleToDate(Convert.ToDouble(substring(file_path3, count))))))) > 0
                && DoubleToDate(double_date(DateTime.Now)).CompareTo(DoubleToDate(
                Convert.ToDouble(dateTostring(DoubleToDate(Convert.ToDouble(substring(file_path4, count))))))) > 0
                && DoubleToDate(double_date(DateTime.Now)).CompareTo(DoubleToDate(
                Convert.ToDouble(dateTostring(DoubleToDate(Convert.ToDouble(substring(file_path5, count))))))) > 0
                && DoubleToDate(double_date(DateTime.Now)).CompareTo(DoubleToDate(
                Convert.ToDouble(dateTostring(DoubleToDate(Convert.ToDouble(substring(file_path6, count))))))) > 0
                && DoubleToDate(double_date(DateTime.Now)).CompareTo(DoubleToDate(
                Convert.ToDouble(dateTostring(DoubleToDate(Convert.ToDouble(substring(file_path7, count))))))) > 0
               && DoubleToDate(double_date(DateTime.Now)).CompareTo(DoubleToDate(
               Convert.ToDouble(dateTostring(DoubleToDate(Convert.ToDouble(substring(file_path8, count))))))) > 0
               && DoubleToDate(double_date(DateTime.Now)).CompareTo(DoubleToDate(
               Convert.ToDouble(dateTostring(DoubleToDate(Convert.ToDouble(substring(file_path9, count))))))) > 0
               && DoubleToDate(double_date(DateTime.Now)).CompareTo(DoubleToDate(
               Convert.ToDouble(dateTostring(DoubleToDate(Convert.ToDouble(substring(file_path10, count))))))) > 0
               && DoubleToDate(double_date(DateTime.Now)).CompareTo(DoubleToDate(
               Convert.ToDouble(dateTostring(DoubleToDate(Convert.ToDouble(substring(file_path11, count))))))) > 0
             )
            {
                // Every comparison succeeded, meaning the current date is past all twelve derived
                // dates.
                return true;
            }
            else
            {
                // At least one derived date is not earlier than now.
                return false;
            }

        }
        private static string substring_(string filepath, int count, int index)
        {
            // The index and count are joined onto the path by StringReplace_, and nothing is read
            // from disk.
            string par = StringReplace_(filepath, count, index);
            // The first 100 characters of the built text are taken. If it is shorter than 100,
            // substring returns null and so does this method.
            string par_substring = substring(par, 100);
            return par_substring;
        }
        /// <summary>
        ///  ------【StringReplace_】------  替换文件中的指定字符串
        /// </summary>
        /// <param name="filepath">文件路径</param>
        /// <param name="count">截取字符串长度</param>		
        /// <param name="index">截取字符串开始索引</param>
        /// <returns name="PAR_repeat">截取出来的字符串</returns>	
        private static string StringReplace_(string filepath, int count, int index)
        {
            string file_path = filepath;
            int index_replace = index;
            // The parts are joined with CRLF separators. For example, ("a.txt", 5, 2) gives
            // "a.txt\r\n5\r\n2". The count and index are written as text, not used to cut the
            // string.
            return file_path + "\r\n" + count + "\r\n" + index_replace;
        }


        /// <summary>
        ///  ------【getHardDiskID】------ 为该磁盘签发的许可记录
        /// </summary>
        /// <param name="drive">磁盘</param>
        /// <returns name="record">用户应用数据目录下 BridgeCN/drive.lic 的内容，没有则为 ""</returns>
        private static string getHardDiskID(string drive)
        {
            // The record file is named after the drive, inside a BridgeCN folder under the roaming
            // application-data folder. For "C" the file name is C.lic.
            string file_path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BridgeCN", drive + ".lic");
            if (System.IO.File.Exists(file_path))
            {
                // The whole file is read on each call, with no caching. The gated methods call
                // this several times per pile.
                return System.IO.File.ReadAllText(file_path);
            }
            // A missing file gives an empty record. The callers' parsing then leaves the window
            // bounds at 0, and the gate stays shut.
            return "";
        }
        /// <summary>
        /// C 盘的许可记录
        /// </summary>
        private static string path4()
        {
            // This always asks for drive "C", so every gate reads the same record file.
            return getHardDiskID("C");
        }
        /// <summary>
        /// 字符串的前 length 个字符；字符串不足 length 个字符时为 null
        /// </summary>
        private static string substring(string str, int length)
        {
            // str must not be null, or the Length check throws. A string exactly length characters
            // long is returned whole.
            if (str.Length < length)
            {
                return null;
            }
            // The prefix starts at index 0. For example, substring("abcdef", 3) is "abc".
            return str.Substring(0, length);
        }
        /// <summary>
        /// 许可记录的起始日期：前 16 个字符（OLE 自动化日期）
        /// </summary>
        private static double time_sthreshold()
        {
            return Convert.ToDouble(substring(getHardDiskID("C"), 16));
        }
        /// <summary>
        /// 许可记录的截止日期：前 16 个字符之后的数（OLE 自动化日期），没有则为 0
        /// </summary>
        private static double probation_period()
        {
            string record = getHardDiskID("C");
            double time_upper;
            // Everything after the first 16 characters is parsed. A record of 16 characters or
            // fewer, or text that does not parse, leaves time_upper at 0 because TryParse sets its
            // output to 0 when it fails.
            double.TryParse(record.Length > 16 ? record.Substring(16) : "", out time_upper);
            return time_upper;
        }
        /// <summary>
        /// 许可记录的截止日期，同 probation_period
        /// </summary>
        private static double lastdatetime_()
        {
            // This returns the same end bound as probation_period. PointAtMileage uses this name,
            // while the other gated methods call probation_period directly.
            return probation_period();
        }


        /// <summary>
        /// 将 Double 类型的一个日期转换为 DateTime 类型的一个日期
        /// </summary>
        private static DateTime DoubleToDate(double doubledate)
        {
            // FromOADate throws ArgumentException for values outside the range OLE Automation
            // dates can express.
            DateTime date = DateTime.FromOADate(doubledate);
            return date;

        }
        /// <summary>
        /// 将 DateTime 类型转换为 Double 类型的一个日期
        /// </summary>
        private static double double_date(DateTime datetime)
        {
            DateTime nowDateTime = datetime;
            // ToOADate gives days as a double, the unit in which the record bounds are stored and
            // compared.
            double date = nowDateTime.ToOADate();
            return date;

        }
        /// <summary>
        /// 将 DateTime 类型的一个日期转换为 String 类型的一个日期
        /// </summary>
        private static string dateTostring(DateTime nowdate)
        {
            DateTime Date = nowdate;
            // The custom format gives a four-digit year, two-digit month and two-digit day joined
            // by hyphens, with no time part.
            string str_currentdate = Date.ToString("yyyy-MM-dd");
            return str_currentdate;

        }



        /// <summary>
        ///  ------【LIneElementTypeAndMileage】------ 对带有线元信息的平曲线 进行赋值
        /// </summary>
        /// <param name="data">平曲线设计信息</param>
        /// <param name="initialpoint">起点</param>
        /// <returns name="string_type_mileage">含有线元类型及里程桩号的字符串数据</returns>
        /// <returns name="string_line_element">含有线元类型的字符串数据</returns>
        /// <returns name="string_starting_pile">含有起点桩号的字符串数据</returns>
        private static string[] LIneElementTypeAndMileage(double[] data, double initialpoint)
        {
            // This passes the data and the starting station to TdData.ByData and returns its
            // string array unchanged.
            return TdData.ByData(data, initialpoint);

        }




        /// <summary>
        ///  ------【BrokenChainage】------ 计算指定量程桩之前有多少个制定桩号
        /// </summary>
        /// <param name="data">平曲线设计信息</param>
        /// <param name="mileage">里程桩号</param>
        /// <returns name="num">指定里程桩之前的制定桩号</returns>
        [IsVisibleInDynamoLibrary(false)]
        public static double BrokenChainage(double[] data, double mileage)
        {
            // Counts the main point mileages TdData reports for data that lie before mileage.
            int num = PlaneCurve.LineElementPointMileage(data).Count(m => m < mileage);



            // num is an int widened to double on return. A main point at exactly mileage is not
            // counted because the test is strict. For example, mileages [0, 120, 250] and mileage
            // 250 give 2.
            return num;
        }

        /// <summary>
        ///  ------【LineElementMainPoint】------ 得到直缓点桩号
        /// </summary>
        /// <param name="data">平曲线设计信息</param>
        /// <returns name="point">线元交界点坐标</returns>
        [IsVisibleInDynamoLibrary(false)]
        private static Point[] LineElementMainPoint(double[] data)
        {

            // This returns the main points TdData.PointData computes from the design data, with no
            // filtering or checks.
            return TdData.PointData(data);
        }
        private static double[] LineElementPointMileage(double[] data)
        {
            // This returns TdData's station values for the main points. BrokenChainage counts the
            // ones that come before a given station.
            return TdData.PointMileageNumberData(data);
        }

        /// <summary>
        ///  ------根据设计数据构建平曲线-------平曲线考试------
        ///  ***********------根据设计数据构建平曲线-----------------------
        /// </summary>
        /// <param name="data">平曲线设计数据</param>
        /// <param name="key">平曲线高程参数和中线参数</param>
        /// <returns name="planeCurve">平曲线</returns>
        [IsVisibleInDynamoLibrary(false)]
        private static Curve ByJDData(double[] data, string key)
        {
            // TdData.ByData builds the PolyCurve from the data and key, and it is returned typed
            // as Curve for ByData.
            PolyCurve planeCurve = TdData.ByData(data, key);
            return planeCurve;
        }






        /// <summary>
        ///  ------【initialPoint】------ 得到起点桩号
        /// </summary>
        /// <param name="HY">HY点桩号</param>
        /// <param name="T2">T2长</param>
        /// <param name="Ls1">Ls1长</param>
        /// <returns name="initialpoint">平曲线起点桩号</returns>
        [IsVisibleInDynamoLibrary(false)]
        public static double InitialPoint(double HY, double T2, double Ls1 = 0)
        {
            // The start station is found by stepping back from HY by T2 and then by Ls1. For
            // example, HY 1250, T2 80 and Ls1 60 give 1110. Leaving Ls1 at 0 subtracts only T2.
            double initialPoint = HY - T2 - Ls1;
            return initialPoint;

        }
    }

}
