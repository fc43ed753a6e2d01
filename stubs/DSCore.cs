// 替身：代替 Dynamo 的 DSCore 库，为本项目而写，只含本项目用到的成员。
// Stand-in for Dynamo's library of the namespace DSCore, written for this project.

namespace DSCore
{
    /// <summary>
    /// 三角函数，角度制
    /// </summary>
    public static class Math
    {
        public static double Sin(double degree)
        {
            return System.Math.Sin(degree * System.Math.PI / 180);
        }

        public static double Cos(double degree)
        {
            return System.Math.Cos(degree * System.Math.PI / 180);
        }

        public static double Tan(double degree)
        {
            return System.Math.Tan(degree * System.Math.PI / 180);
        }
    }
}
