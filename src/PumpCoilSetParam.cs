using System;

namespace AuxiliaryTools
{
    /// <summary>
    /// 泵阀设置参数
    /// </summary>
    public class PumpCoilSetParam
    {
        /// <summary>
        /// 供水温度
        /// </summary>
        public double SupplyWater;
        /// <summary>
        /// 默认阀门
        /// </summary>
        public String DefaultValve;
    }
}
