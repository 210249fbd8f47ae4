/*
 * Adds member-scan query fields to the keyed parameter set from GetParameters and sends them
 * through the injected CommonResultRepository. Each call builds a fresh set, so calls share no
 * state beyond that repository.
 */
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// 会员扫码查询仓储（/api/scanner/...）
    /// </summary>
    public class ScannerRepository : IScannerRepository
    {
        private readonly CommonResultRepository _commonResultRepository;

        public ScannerRepository(CommonResultRepository commonResultRepository)
        {
            _commonResultRepository = commonResultRepository;
        }

        /// <summary>
        /// 扫码查询会员：按卡号，卡号为空时按手机号；扫码类型 sign 作为参数 type 发送（sign 是签名参数）
        /// </summary>
        public ResponseModel Scanner(string key, string secretKey, string cardNum, string tel, int sign)
        {
            var parameters = _commonResultRepository.GetParameters(key, secretKey);
            parameters.Add("cardnum", cardNum);
            parameters.Add("tel", tel);
            // For example, sign 2 goes out as the string "2". cardnum and tel are both added on
            // every call, even when one of them is null or empty.
            parameters.Add("type", sign.ToString());
            return _commonResultRepository.Request(ServerUrlConfig.ScannerUrl, parameters);
        }

        /// <summary>
        /// 扫码会员列表；page 为 null 时不分页，today 为 1 时只列今日扫码
        /// </summary>
        public ResponseModel ScannerList(string key, string secretKey, string truename, string cardNum, string tel, Page page, int today)
        {
            var parameters = _commonResultRepository.GetParameters(key, secretKey);
            parameters.Add("truename", truename);
            parameters.Add("cardnum", cardNum);
            parameters.Add("tel", tel);
            // With a null page, neither page nor pagesize is added at all; they are not sent as
            // zero.
            if (page != null)
            {
                parameters.Add("page", page.CurrentPage.ToString());
                parameters.Add("pagesize", page.PageSize.ToString());
            }
            // today is added on every call, so 0 is sent explicitly and never left out.
            parameters.Add("today", today.ToString());
            return _commonResultRepository.Request(ServerUrlConfig.ScannerListUrl, parameters);
        }
    }
}
