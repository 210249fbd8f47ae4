/*
 * Looks up members through the scanner repository: either one member by card number or phone, or a
 * filtered, paged list. Both calls pass LfKey and LfSecretKey from
 * GlobalCacheService.Instance.ProgramConfig, so that configuration must be loaded before either is
 * used. Responses go through the same ordered checks as the other services: null, Result, Status
 * 1, then JSON deserialization into MemberInfo or a list of it. Each check returns early with its
 * own ResultCode.
 */
using System;
using System.Collections.Generic;

using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;

using Newtonsoft.Json;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// 扫码管理服务
    /// </summary>
    public class ScannerService : IScannerService
    {
        private IScannerRepository _scannerRepository;

        /// <summary>
        /// 构造函数依赖注入
        /// </summary>
        /// <param name="scannerRepository"></param>
        public ScannerService(IScannerRepository scannerRepository)
        {
            this._scannerRepository = scannerRepository;
        }

        /// <summary>
        /// 扫码
        /// </summary>
        /// <param name="cardNum">会员卡号</param>
        /// <param name="tel">手机号码</param>
        /// <param name="sign">扫码类型:0全部查询，1查询会员卡(默认)，2查询积分，3查询余额，4查询优惠券</param>
        /// <returns></returns>
        public ResultModel<MemberInfo> Scanner(string cardNum = "", string tel = "", int sign = 1)
        {
            // At least one of cardNum or tel must contain non-whitespace text. Blank or whitespace
            // values in both are rejected here without calling the repository, while one filled
            // value is enough.
            if (string.IsNullOrWhiteSpace(cardNum) && string.IsNullOrWhiteSpace(tel))
            {
                return new ResultModel<MemberInfo>
                {
                    Result = ResultCode.Failure,
                    Message = "会员卡号或者手机号码不能为空！"
                };
            }
            // sign is passed through unchecked, so values outside its documented 0 to 4 reach the
            // repository as they are. Both identifiers are forwarded even when one is empty.
            var responseModel = _scannerRepository.Scanner(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey,
                cardNum, tel, sign);
            if (responseModel == null)
            {
                return new ResultModel<MemberInfo>
                {
                    Result = ResultCode.Failure,
                    Message = "无法获取信息，请再次获取！"
                };
            }
            // The null check above must come first, because this line reads Result from the
            // response.
            if (responseModel.Result != RepositoryCode.Successed)
            {
                return new ResultModel<MemberInfo>
                {
                    Result = ResultCode.Failure,
                    Message = responseModel.Info
                };
            }

            // A Status other than 1 after a successful Result is reported as Exception with the
            // repository's Info as the message.
            if (responseModel.Status != 1)
            {
                return new ResultModel<MemberInfo>
                {
                    Result = ResultCode.Exception,
                    Message = responseModel.Info
                };
            }

            // A null MemberInfo from JsonHelper.Deserialize becomes ConvertFailure, with the same
            // retry message as a null response.
            var member = JsonHelper.Deserialize<MemberInfo>(responseModel.Data);
            if (member == null)
            {
                return new ResultModel<MemberInfo>
                {
                    Result = ResultCode.ConvertFailure,
                    Message = "无法获取信息，请再次获取！"
                };
            }

            return new ResultModel<MemberInfo>
            {
                Result = ResultCode.Successed,
                Data = member
            };
        }

        /// <summary>
        /// 会员查询列表
        /// </summary>
        /// <param name="truename">真实姓名</param>
        /// <param name="cardNum">会员卡号</param>
        /// <param name="tel">手机号码</param>
        /// <param name="page">分页参数</param>
        /// <param name="today">今日筛选状态:0不是(默认)，1是</param>
        /// <returns></returns>
        public ResultModel<List<MemberInfo>> ScannerList(string truename = "", string cardNum = "", string tel = "", Page page = null, int today = 0)
        {
            // Unlike Scanner, no filter is required. All-empty strings, a null page and today 0
            // are forwarded as they stand, leaving the meaning of an unfiltered query to the
            // repository.
            var responseModel = _scannerRepository.ScannerList(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey,
                truename, cardNum, tel, page, today);
            if (responseModel == null)
            {
                return new ResultModel<List<MemberInfo>>
                {
                    Result = ResultCode.Failure,
                    Message = "无法获取信息列表，请再次获取！"
                };
            }
            // Any Result other than Successed stops here before Status is read, returning Failure
            // with the repository's Info.
            if (responseModel.Result != RepositoryCode.Successed)
            {
                return new ResultModel<List<MemberInfo>>
                {
                    Result = ResultCode.Failure,
                    Message = responseModel.Info
                };
            }

            if (responseModel.Status != 1)
            {
                return new ResultModel<List<MemberInfo>>
                {
                    Result = ResultCode.Exception,
                    Message = responseModel.Info
                };
            }

            // Only a null result is treated as ConvertFailure. An empty list passes through as a
            // success with no members.
            var memberList = JsonHelper.Deserialize<List<MemberInfo>>(responseModel.Data);
            if (memberList == null)
            {
                return new ResultModel<List<MemberInfo>>
                {
                    Result = ResultCode.ConvertFailure,
                    Message = "无法获取信息列表，请再次获取！"
                };
            }

            return new ResultModel<List<MemberInfo>>
            {
                Result = ResultCode.Successed,
                Data = memberList
            };
        }
    }
}
