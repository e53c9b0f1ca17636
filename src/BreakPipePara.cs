using System;

namespace AuxiliaryTools
{
    /// <summary>
    /// 打断管道参数，默认值与默认配置文件一致
    /// </summary>
    public class BreakPipePara
    {
        /// <summary>
        /// 打断方式，0到2
        /// </summary>
        public int BreakType = 0;
        /// <summary>
        /// 单点打断间距
        /// </summary>
        public String OnePtBreakGap = "0";
        /// <summary>
        /// 多点打断间距
        /// </summary>
        public String MorePtBreakGap = "3000";
    }
}
