/*
 * Holds the fitting names used when generating duct fittings, one set for rectangular ducts and
 * one for round ducts; both sets are created with the object, so they start non-null.
 */
using System;

namespace AuxiliaryTools
{
    /// <summary>
    /// 风管生成管件的设置
    /// </summary>
    public class DuctFittingSet
    {
        /// <summary>
        /// 矩形风管管件
        /// </summary>
        public DuctFitting RectFitting = new DuctFitting();
        /// <summary>
        /// 圆形风管管件
        /// </summary>
        public DuctFitting RoundFitting = new DuctFitting();
    }

    /// <summary>
    /// 一种截面风管的管件名称
    /// </summary>
    public class DuctFitting
    {
        /// <summary>
        /// Each name stays null until a caller assigns it.
        /// </summary>
        public String Elbow;
        public String Tee;
        public String Cross;
        public String TYDF;
        public String Transition;
        public String TakeOff;
    }
}
