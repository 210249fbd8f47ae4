/*
 * Builds the requests for the server calls that carry no key. Each method pairs one
 * ServerUrlConfig URL with a new dictionary of its string arguments and returns whatever
 * CommonResultRepository.Request gives back. Unlike the scanner and staff repositories, nothing
 * here goes through GetParameters, so no key or secret is added to these requests. The only state
 * is the injected CommonResultRepository, which all calls share, and the calls need no set order.
 */
using System.Collections.Generic;

using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// 其他接口仓储（不带 Key）
    /// </summary>
    public class OtherRespository : IOtherRespository
    {
        private readonly CommonResultRepository _commonResultRepository;

        public OtherRespository(CommonResultRepository commonResultRepository)
        {
            _commonResultRepository = commonResultRepository;
        }

        /// <summary>
        /// 装机量
        /// </summary>
        public ResponseModel SetupNum(string mac, string type)
        {
            // Arguments go in as given, so a null mac or type becomes a null value under its name;
            // nothing is checked here.
            return _commonResultRepository.Request(ServerUrlConfig.SetupNumUrl, new Dictionary<string, string>
            {
                { "mac", mac },
                { "type", type }
            });
        }

        /// <summary>
        /// 行为统计
        /// </summary>
        public ResponseModel Behavior(string mac, string type, string beha)
        {
            return _commonResultRepository.Request(ServerUrlConfig.BehaviorUrl, new Dictionary<string, string>
            {
                { "mac", mac },
                { "type", type },
                { "beha", beha }
            });
        }

        /// <summary>
        /// 下线
        /// </summary>
        public ResponseModel Outonline(string type)
        {
            // Outonline and Online send the same single type parameter and differ only in the URL
            // they use.
            return _commonResultRepository.Request(ServerUrlConfig.OutonlineUrl, new Dictionary<string, string>
            {
                { "type", type }
            });
        }

        /// <summary>
        /// 上线
        /// </summary>
        public ResponseModel Online(string type)
        {
            return _commonResultRepository.Request(ServerUrlConfig.OnlineUrl, new Dictionary<string, string>
            {
                { "type", type }
            });
        }

        /// <summary>
        /// 意见反馈
        /// </summary>
        public ResponseModel Feedback(string type, string suggest, string tel, string cmpany)
        {
            // The four names, cmpany included, are the keys the request carries, and each value is
            // passed unchanged.
            return _commonResultRepository.Request(ServerUrlConfig.FeedbackUrl, new Dictionary<string, string>
            {
                { "type", type },
                { "suggest", suggest },
                { "tel", tel },
                { "cmpany", cmpany }
            });
        }

        /// <summary>
        /// 服务器时间
        /// </summary>
        public ResponseModel GetTime()
        {
            // An empty dictionary, not null, is passed, so Request always gets a collection even
            // when the call has no parameters.
            return _commonResultRepository.Request(ServerUrlConfig.GetTimeUrl, new Dictionary<string, string>());
        }
    }
}
