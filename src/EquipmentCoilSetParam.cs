using System;

namespace AuxiliaryTools
{
    /// <summary>
    /// 设备盘管设置参数
    /// </summary>
    public class EquipmentCoilSetParam
    {
        /// <summary>
        /// 供水温度
        /// </summary>
        public double SupplyWater;
        /// <summary>
        /// 回水温度
        /// </summary>
        public double ReturnWater;
        /// <summary>
        /// 冷水温度
        /// </summary>
        public double CoolWater;
        /// <summary>
        /// 默认阀门
        /// </summary>
        public String DefaultValve;
    }
}
