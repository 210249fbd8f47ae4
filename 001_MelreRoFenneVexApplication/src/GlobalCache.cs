/*
 * Holds process-wide settings in one lazily created instance. Init builds every file path from a
 * start directory, reads five XML config files into public fields, hands ProgramConfig to
 * ServerUrlConfig, and loads the unsettled-payment record. SaveConfig writes one chosen config
 * back to the path it was read from, so Init must run first. Before Init, _startPath is null and
 * string.Format throws. UnSettlementInfo keeps a single guid in its own XML file and writes that
 * file under a static lock after every change.
 */
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using System;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// 全局缓存类
    /// </summary>
    public class GlobalCacheService : IService
    {
        private static GlobalCacheService _instance;

        public static GlobalCacheService Instance
        {
            // The first read creates the instance, and later reads return the same object.
            get { _instance = _instance ?? new GlobalCacheService(); return _instance; }
        }

        public PrintConfig PrintConfig;
        public OnlineOrderPrintConfig OnlineOrderPrintConfig;
        public PrintTempletConfig PrintTempletConfig;
        public ProgramConfig ProgramConfig;
        public NavigateConfig NavigateConfig;

        /// <summary>
        /// 数据存储的路径
        /// </summary>
        private string _printConfigPath = "\\Config\\PrintConfig.xml";
        private string _onlineOrderPrintConfigPath = "\\Config\\OnlineOrderPrintConfig.xml";
        private string _printTempletConfigPath = "\\Config\\PrintTemplet.xml";
        private string _programeConfigPath = "\\Config\\ProgramConfig.xml";
        private string _navigateConfigPath = "\\Config\\NavigateConfig.xml";
        private string unSettlementInfoConfigPath = "\\Data\\UnSettlementInfoConfig.xml";
        

        /// <summary>
        /// 未回款的支付密码
        /// </summary>
        public UnSettlementInfo UnSettlementInfo;
        public string QrCodeSavePath;
        public string ScreenPicTarget;
        public string ZmFileTarget;

        private string _startPath;
        public string Version { get; set; }
        /// <summary>
        /// Each instance starts with a new GUID. With a single instance, that is one value per
        /// process unless GuidValue is set.
        /// </summary>
        private string guidValue = Guid.NewGuid().ToString();

        private GlobalCacheService()
        {
            // Session is assigned here, so it is non-null from the first access to Instance.
            Session = new UserEntity();
        }
        public void Init(string path)
        {
            // The start directory gets a {0} placeholder so each relative path can be added with
            // string.Format. For example, a path of C:\App yields C:\App\Config\PrintConfig.xml.
            _startPath = path + "{0}";
            ProgramConfig = XmlHelper.XmlDeserializeFromFile<ProgramConfig>(string.Format(_startPath, _programeConfigPath));
            // ServerUrlConfig receives the program config right after it is read, before the other
            // files are loaded.
            ServerUrlConfig.ProgramConfig = ProgramConfig;
            PrintConfig = XmlHelper.XmlDeserializeFromFile<PrintConfig>(string.Format(_startPath, _printConfigPath));
            OnlineOrderPrintConfig = XmlHelper.XmlDeserializeFromFile<OnlineOrderPrintConfig>(string.Format(_startPath, _onlineOrderPrintConfigPath));
            PrintTempletConfig = XmlHelper.XmlDeserializeFromFile<PrintTempletConfig>(string.Format(_startPath, _printTempletConfigPath));
            NavigateConfig = XmlHelper.XmlDeserializeFromFile<NavigateConfig>(string.Format(_startPath, _navigateConfigPath));

            string unSettlementInfoFile = string.Format(_startPath, unSettlementInfoConfigPath);
            // Load also stores this path in the static UnSettlementInfo.ConfigPath, which Save
            // later uses. A missing or unreadable file gives an empty record.
            this.UnSettlementInfo = UnSettlementInfo.Load(unSettlementInfoFile);

            // These three paths are only computed. Nothing is created or checked on disk here.
            QrCodeSavePath = string.Format(_startPath, "\\QrCode");
            ScreenPicTarget = string.Format(_startPath, "\\screenPic.jpg");
            ZmFileTarget = string.Format(_startPath, "\\zm.txt");
        }
        public ShopConfig ShopConfig { get; set; }

        /// <summary>
        /// Each case serializes the in-memory object to the same path Init read it from.
        /// UnSettlementInfo is not handled here because it saves itself, and any other enum value
        /// writes nothing.
        /// </summary>
        public void SaveConfig(SaveConfigEnum saveConfigEnum)
        {
            switch (saveConfigEnum)
            {
                case SaveConfigEnum.ProgramConfig:
                    XmlHelper.XmlSerializeToFile(ProgramConfig, string.Format(_startPath, _programeConfigPath));
                    break;
                case SaveConfigEnum.PrintConfig:
                    XmlHelper.XmlSerializeToFile(PrintConfig, string.Format(_startPath, _printConfigPath));
                    break;
                case SaveConfigEnum.NavigateConfig:
                    XmlHelper.XmlSerializeToFile(NavigateConfig, string.Format(_startPath, _navigateConfigPath));
                    break;
                case SaveConfigEnum.OnlineOrderPrintConfig:
                    XmlHelper.XmlSerializeToFile(OnlineOrderPrintConfig, string.Format(_startPath, _onlineOrderPrintConfigPath));
                    break;
                case SaveConfigEnum.PrintTempletConfig:
                    XmlHelper.XmlSerializeToFile(PrintTempletConfig, string.Format(_startPath, _printTempletConfigPath));
                    break;
                default:
                    break;
            }
        }
        public UserEntity Session { get; set; }
        public object TemporaryObject { get; set; }

        public string GuidValue
        {
            get
            {
                return guidValue;
            }
            set
            {
                guidValue = value;
            }
        }
    }

    /// <summary>
    /// 未回款的支付密码
    /// </summary>
    public class UnSettlementInfo
    {
        /// <summary>
        /// guid值
        /// </summary>
        public string guid = string.Empty;

        public string GetGuidValue()
        {
            return guid;
        }

        /// <summary>
        /// Any earlier value is replaced, not appended to, and the file is written at once.
        /// </summary>
        public void AddGuidValue(string strGuidValue)
        {
            guid = strGuidValue;
            Save();
        }

        public void RemoveGuidValue()
        {
            guid = string.Empty;
            Save();
        }


        /// <summary>
        /// Static, so saves from every instance share one lock and the single shared file.
        /// </summary>
        public static object locker = new object();
        /// <summary>
        /// 保存
        /// </summary>
        private void Save()
        {
            try
            {
                lock (UnSettlementInfo.locker)
                {
                    //保存出现异常时，不做处理，以免影响支付操作，保证支付逻辑的安全性
                    if (!string.IsNullOrWhiteSpace(UnSettlementInfo.ConfigPath))
                    {
                        // Writing is skipped when ConfigPath is empty or whitespace, for example
                        // before any Load or after a Load with a blank path.
                        XmlHelper.XmlSerializeToFile(this, UnSettlementInfo.ConfigPath);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged. The guid changed in memory stays changed even when the
                // file was not written.
                LogUtil.ErrorLog(string.Format("UnSettlementInfo save error"), ex);
            }
        }
        /// <summary>
        /// 配置文件路径
        /// </summary>
        public static string ConfigPath = string.Empty;
        /// <summary>
        /// 加载
        /// </summary>
        public static UnSettlementInfo Load(string filePath)
        {
            UnSettlementInfo unSettlementInfo = null;
            // An empty path or a missing file skips reading and falls through to a new object
            // below.
            if (!string.IsNullOrWhiteSpace(filePath) && System.IO.File.Exists(filePath))//支付结算文件存在时，加载该文件
            {
                try
                {
                    // If deserialization throws, ConfigPath is not set on this line but is set
                    // below together with the new object.
                    unSettlementInfo = XmlHelper.XmlDeserializeFromFile<UnSettlementInfo>(filePath);
                    UnSettlementInfo.ConfigPath = filePath;
                }
                catch (Exception ex)
                {
                    LogUtil.ErrorLog(string.Format("UnSettlementInfo load error"), ex);
                }
            }
            // This covers a blank path, a missing file, a read error and a null result from the
            // deserializer. ConfigPath is set even when filePath is blank, and Save then writes
            // nothing.
            if (unSettlementInfo == null)//文件不存在或加载错误时，创建新的对象
            {
                unSettlementInfo = new UnSettlementInfo();
                UnSettlementInfo.ConfigPath = filePath;
            }
            return unSettlementInfo;
        }
    }
}
