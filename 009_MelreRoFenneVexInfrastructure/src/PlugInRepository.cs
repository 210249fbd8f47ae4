/*
 * Fetches the plug-in list by handing PlugInListUrl and an empty parameter dictionary to the
 * injected CommonResultRepository and returning its ResponseModel as is; no key or secret is
 * attached.
 */
using System.Collections.Generic;

using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// 插件仓储
    /// </summary>
    public class PlugInRepository : IPlugInRepository
    {
        private readonly CommonResultRepository _commonResultRepository;

        /// <summary>
        /// The repository is stored once and never replaced, so every call goes through it.
        /// </summary>
        public PlugInRepository(CommonResultRepository commonResultRepository)
        {
            _commonResultRepository = commonResultRepository;
        }

        /// <summary>
        /// 插件列表
        /// </summary>
        public ResponseModel GetPlugInList()
        {
            return _commonResultRepository.Request(ServerUrlConfig.PlugInListUrl, new Dictionary<string, string>());
        }
    }
}
