/*
 * Holds the program-wide settings: the server and update addresses, two key pairs, window and
 * startup flags, hot-key strings and the screen-capture area. ServerUrlConfig reads ServerUrl from
 * an instance of this class to build every API address.
 */
namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// 程序配置（Config\ProgramConfig.xml）
    /// </summary>
    public class ProgramConfig
    {
        /// <summary>
        /// 服务器地址，如 http://127.0.0.1:18650
        /// </summary>
        public string ServerUrl { get; set; }

        /// <summary>
        /// 程序更新时查询当前版本的地址
        /// </summary>
        public string UpdateUrl { get; set; }

        /// <summary>
        /// Key/SecretKey and LfKey/LfSecretKey are separate pairs; nothing here ties one to the
        /// other.
        /// </summary>
        public string Key { get; set; }

        public string SecretKey { get; set; }

        /// <summary>
        /// 商家Key
        /// </summary>
        public string LfKey { get; set; }

        /// <summary>
        /// 商家加密Key
        /// </summary>
        public string LfSecretKey { get; set; }

        /// <summary>
        /// TimeOut is a string with no unit stated, so callers must parse it.
        /// </summary>
        public string TimeOut { get; set; }

        public bool IsTop { get; set; }

        public bool IsStartMin { get; set; }

        public bool IsShowSuperficialForm { get; set; }

        public bool IsAnotherScreen { get; set; }

        public bool IsAutoStart { get; set; }

        /// <summary>
        /// Hot keys are stored as strings; HotKeysEnum only supplies their ids.
        /// </summary>
        public string BossKey { get; set; }

        public string ScreenBossKey { get; set; }

        /// <summary>
        /// 屏幕取数区域 "x,y,w,h"
        /// </summary>
        public string XYWH { get; set; }

        public int OcrType { get; set; }

        /// <summary>
        /// This setting is separate from ServerUrlConfig.PlugInServerUrl, which ignores it and
        /// derives its value from ServerUrl.
        /// </summary>
        public string PlugInServerUrl { get; set; }

        public int PlugInServerPort { get; set; }
    }
}
