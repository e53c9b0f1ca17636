namespace AuxiliaryTools
{
    /// <summary>
    /// 连接样式
    /// </summary>
    public enum ConnectStyleEnum
    {
        /// <summary>
        /// 区域选择
        /// </summary>
        AreaSelection,
        /// <summary>
        /// 确认区域选择
        /// </summary>
        ConfirmAreaSelection
    }

    /// <summary>
    /// 管风对齐类型
    /// </summary>
    public enum DuctAlignmentType
    {
        /// <summary>
        /// 无效
        /// </summary>
        Invalid = 0,

        /// <summary>
        /// TopLeft is 1 because Invalid is fixed at 0, so a default-initialised value reads as
        /// Invalid. Adding a member above any later one shifts all following numbers, which matters
        /// wherever values are stored or cast.
        /// </summary>
        TopLeft,

        TopRight,

        TopMiddle,

        BottomLeft,

        BottomRight,

        BottomMiddle,

        MiddleLeft,

        MiddleRight,

        MiddleMiddle,

        /// <summary>
        /// Top through HorizontalMiddle share names with Alignments but not numbers: Top is 10 here
        /// and 0 there. Convert between the two enums by name, not by integer cast.
        /// </summary>
        Top,

        Bottom,

        /// <summary>
        /// 垂直中间
        /// </summary>
        VerticalMiddle,

        Left,

        Right,

        /// <summary>
        /// HorizontalMiddle is 15, the highest value.
        /// </summary>
        HorizontalMiddle
    }

    /// <summary>
    /// 主体类型
    /// </summary>
    public enum SubjectType
    {
        /// <summary>
        /// Architecture is 0, so an unset SubjectType field reads as Architecture.
        /// </summary>
        Architecture,

        HVAC,

        Electric,

        Plumbing,

        System,

        Project,

        Company,

        MyCollect
    }

    /// <summary>
    /// 拓扑分析枚举
    /// </summary>
    public enum TopologyRelateKindEnum
    {
        /// <summary>
        /// 两个包含空间完全相等
        /// </summary>
        Equal,
        /// <summary>
        /// 两个包含空间分离
        /// </summary>
        Disjoint,
        /// <summary>
        /// 两个包含空间相交
        /// </summary>
        Intersection,
        /// <summary>
        /// 两个包含空间接触
        /// </summary>
        Touches,
        /// <summary>
        /// 两个包含空间交叉
        /// </summary>
        Crosses,
        /// <summary>
        /// 两个包含空间其中之一在另一个包含空间的内部
        /// </summary>
        Within,
        /// <summary>
        /// 两个包含空间有重叠区域，并且该重叠被两个几何包含
        /// </summary>
        Overlaps,
        /// <summary>
        /// 第二个包含空间在第一个包含空间的内部
        /// </summary>
        Contains
    }


    /// <summary>
    /// 对齐方式
    /// </summary>
    public enum Alignments
    {
        /// <summary>
        /// 顶部对齐
        /// </summary>
        Top,

        /// <summary>
        /// 底部对齐
        /// </summary>
        Bottom,

        /// <summary>
        /// 垂直中间对齐
        /// </summary>
        VerticalMiddle,

        /// <summary>
        /// 左对齐
        /// </summary>
        Left,

        /// <summary>
        /// 右对齐
        /// </summary>
        Right,

        /// <summary>
        /// 水平中间对齐
        /// </summary>
        HorizontalMiddle
    }
}
