// 替身：代替 Dynamo 的 Autodesk.DesignScript.Runtime 库，为本项目而写，只含本项目用到的成员。
// Stand-in for Dynamo's library of the namespace Autodesk.DesignScript.Runtime, written for this project.
using System;

namespace Autodesk.DesignScript.Runtime
{
    /// <summary>
    /// 节点是否在 Dynamo 节点库中显示
    /// </summary>
    public class IsVisibleInDynamoLibraryAttribute : Attribute
    {
        public IsVisibleInDynamoLibraryAttribute(bool visible) { }
    }
}
