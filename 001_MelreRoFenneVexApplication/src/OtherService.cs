/*
 * Wraps each call on the injected other-repository in one fixed translation from its ResponseModel
 * into a ResultModel<string>. Every public method forwards its arguments unchanged, then tests the
 * response in the same order: a null response, a non-success Result, a Status other than 1 and a
 * null Data. Each of these maps to its own ResultCode, so callers can tell a missing or
 * unsuccessful response (Failure), a status rejection (Exception) and an empty payload
 * (ConvertFailure) apart. On success the Data object is handed back as text through ToString, with
 * no deserialization.
 */
using System;

using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Enum;

using Newtonsoft.Json;
using MelreRo.FenneVex.Common;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// 其他
    /// </summary>
    public class OtherService : IOtherService
    {
        /// <summary>
        /// The only dependency. It is set once in the constructor and every method uses it without
        /// a null check, so a null repository throws a NullReferenceException on the first call.
        /// </summary>
        private IOtherRespository _otherRespository;

        public OtherService(IOtherRespository otherRespository)
        {
            this._otherRespository = otherRespository;
        }

        /// <summary>
        /// 设备信息配置
        /// </summary>
        /// <param name="mac"></param>
        /// <param name="type">类型标示:1为商家，2为用户</param>
        /// <returns></returns>
        public ResultModel<string> SetupNum(string mac, string type)
        {
            // mac and type go to the repository as given. type is documented as 1 or 2 but is not
            // checked here, so any string is forwarded.
            ResponseModel responseModel = _otherRespository.SetupNum(mac, type);
            // The null test must come first, since every later branch reads a member of
            // responseModel and would throw on null.
            if (responseModel == null)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.Failure,
                    Message = "无法获取信息，请再次获取！"
                };
            }
            // Any Result other than Successed stops here with the repository's Info as the
            // message. This happens before Status is read, so Status is only trusted from a
            // successful response.
            if (responseModel.Result != RepositoryCode.Successed)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.Failure,
                    Message = responseModel.Info
                };
            }

            // A successful call whose Status is not 1 is reported as Exception rather than
            // Failure. For example, Status 0 with Info set returns Result Exception and Message
            // equal to that Info.
            if (responseModel.Status != 1)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.Exception,
                    Message = responseModel.Info
                };
            }

            // Data can still be null after Status 1. That case becomes ConvertFailure with the
            // fixed retry message, not a success holding null.
            var responseData = responseModel.Data;
            if (responseData == null)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.ConvertFailure,
                    Message = "无法获取信息，请再次获取！"
                };
            }

            // ToString gives whatever text form the payload object produces. The caller receives
            // it raw and must parse it itself if needed.
            return new ResultModel<string>
            {
                Result = ResultCode.Successed,
                Data = responseData.ToString()
            };
        }
        /// <summary>
        /// 员工统计
        /// </summary>
        /// <param name="mac"></param>
        /// <param name="type">类型标示:1为商家，2为用户</param>
        /// <returns></returns>
        public ResultModel<string> Behavior(string mac,string type,string beha)
        {
            // Same check sequence as SetupNum. beha is forwarded alongside mac and type with no
            // validation, so an empty or null beha goes through unchanged.
            ResponseModel responseModel = _otherRespository.Behavior(mac, type, beha);
            if (responseModel == null)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.Failure,
                    Message = "无法获取信息，请再次获取！"
                };
            }
            if (responseModel.Result != RepositoryCode.Successed)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.Failure,
                    Message = responseModel.Info
                };
            }

            // Status 1 is the only value treated as success. Any other value, including negative
            // ones, maps to Exception with the repository's Info.
            if (responseModel.Status != 1)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.Exception,
                    Message = responseModel.Info
                };
            }

            var responseData = responseModel.Data;
            if (responseData == null)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.ConvertFailure,
                    Message = "无法获取信息，请再次获取！"
                };
            }

            return new ResultModel<string>
            {
                Result = ResultCode.Successed,
                Data = responseData.ToString()
            };
        }
        /// <summary>
        /// 断网统计
        /// </summary>
        /// <param name="type">类型标示:1为商家，2为用户</param>
        /// <returns></returns>
        public ResultModel<string> Outonline(string type)
        {
            // Takes only the type flag and applies the same four-stage mapping, so a caller can
            // check Result alone to know whether Data holds a value.
            ResponseModel responseModel = _otherRespository.Outonline(type);
            if (responseModel == null)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.Failure,
                    Message = "无法获取信息，请再次获取！"
                };
            }
            if (responseModel.Result != RepositoryCode.Successed)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.Failure,
                    Message = responseModel.Info
                };
            }

            if (responseModel.Status != 1)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.Exception,
                    Message = responseModel.Info
                };
            }

            var responseData = responseModel.Data;
            if (responseData == null)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.ConvertFailure,
                    Message = "无法获取信息，请再次获取！"
                };
            }

            return new ResultModel<string>
            {
                Result = ResultCode.Successed,
                Data = responseData.ToString()
            };
        }
        /// <summary>
        /// 恢复网络
        /// </summary>
        /// <param name="type">类型标示:1为商家，2为用户</param>
        /// <returns></returns>
        public ResultModel<string> Online(string type)
        {
            // Mirrors Outonline, with the same single argument and the same mapping. The two share
            // no state in this class, so calling them out of order is not detected here.
            ResponseModel responseModel = _otherRespository.Online(type);
            if (responseModel == null)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.Failure,
                    Message = "无法获取信息，请再次获取！"
                };
            }
            if (responseModel.Result != RepositoryCode.Successed)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.Failure,
                    Message = responseModel.Info
                };
            }

            if (responseModel.Status != 1)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.Exception,
                    Message = responseModel.Info
                };
            }

            var responseData = responseModel.Data;
            if (responseData == null)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.ConvertFailure,
                    Message = "无法获取信息，请再次获取！"
                };
            }

            return new ResultModel<string>
            {
                Result = ResultCode.Successed,
                Data = responseData.ToString()
            };
        }
        /// <summary>
        /// 意见反馈
        /// </summary>
        /// <param name="type">类型标示:1为商家，2为用户</param>
        /// <param name="suggest">问题描述</param>
        /// <param name="tel">联系方式</param>
        /// <param name="cmpany">企业信息</param>
        /// <returns></returns>
        public ResultModel<string> Feedback(string type,string suggest, string tel,string cmpany)
        {
            // suggest, tel and cmpany are forwarded as given, with no length or empty checks in
            // this layer. A failure at any of the four stages returns at once without a retry.
            ResponseModel responseModel = _otherRespository.Feedback(type, suggest, tel, cmpany);
            if (responseModel == null)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.Failure,
                    Message = "无法获取信息，请再次获取！"
                };
            }
            if (responseModel.Result != RepositoryCode.Successed)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.Failure,
                    Message = responseModel.Info
                };
            }

            if (responseModel.Status != 1)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.Exception,
                    Message = responseModel.Info
                };
            }

            var responseData = responseModel.Data;
            if (responseData == null)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.ConvertFailure,
                    Message = "无法获取信息，请再次获取！"
                };
            }

            return new ResultModel<string>
            {
                Result = ResultCode.Successed,
                Data = responseData.ToString()
            };
        }
        /// <summary>
        /// 获取当前时间
        /// </summary>
        /// <returns></returns>
        public ResultModel<string> GetTime()
        {
            // Takes no arguments. The time comes back as the Data object's ToString text, so its
            // format is whatever the repository returns; it is not parsed into a DateTime here.
            ResponseModel responseModel = _otherRespository.GetTime();
            if (responseModel == null)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.Failure,
                    Message = "无法获取信息，请再次获取！"
                };
            }
            if (responseModel.Result != RepositoryCode.Successed)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.Failure,
                    Message = responseModel.Info
                };
            }

            if (responseModel.Status != 1)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.Exception,
                    Message = responseModel.Info
                };
            }

            var responseData = responseModel.Data;
            if (responseData == null)
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.ConvertFailure,
                    Message = "无法获取信息，请再次获取！"
                };
            }

            return new ResultModel<string>
            {
                Result = ResultCode.Successed,
                Data = responseData.ToString()
            };
        }
    }
}
