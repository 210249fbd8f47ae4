/*
 * Selects which configuration file to save. Several names are aliases of the same value, one value
 * for each configuration class.
 */
namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// 要保存的配置文件
    /// </summary>
    public enum SaveConfigEnum
    {
        /// <summary>
        /// Because aliases share a value, ToString may return any one of the names for that value.
        /// </summary>
        ProgramConfig = 1,
        ProgramSave = ProgramConfig,
        BaseConfig = ProgramConfig,
        ConfigFile = ProgramConfig,

        PrintConfig = 2,
        PrintConfigFile = PrintConfig,

        NavigateConfig = 3,
        Navigate = NavigateConfig,

        OnlineOrderPrintConfig = 4,
        OnlineOrderPrint = OnlineOrderPrintConfig,

        PrintTempletConfig = 5
    }
}
