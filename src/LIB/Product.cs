using System;
using System.IO;

namespace WelviVio.LIB
{
    /// <summary>
    /// 产品的数据目录
    /// </summary>
    public static class Product
    {
        /// <summary>
        /// Folder of the shipped default files, the Data folder beside the built assembly.
        /// </summary>
        public static String DataLocation { get; set; } = Path.Combine(AppContext.BaseDirectory, "Data");

        /// <summary>
        /// Folder of the user's own copies of the settings files.
        /// </summary>
        public static String UserDataLocation { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AuxiliaryTools");
    }
}
