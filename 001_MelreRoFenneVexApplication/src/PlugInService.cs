using System;
using System.Collections.Generic;

using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;

using Newtonsoft.Json;
using MelreRo.FenneVex.Common;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// 插件管理服务
    /// </summary>
    public class PlugInService : IPlugInService
    {
        /// <summary>
        /// 插件管理仓储
        /// </summary>
        private IPlugInRepository _plugInRepository;

        /// <summary>
        /// 构造函数依赖注入
        /// </summary>
        /// <param name="plugInRepository"></param>
        public PlugInService(IPlugInRepository plugInRepository)
        {
            // Kept as given; a null argument is not checked here.
            this._plugInRepository = plugInRepository;
        }

        /// <summary>
        /// 获取插件列表
        /// </summary>
        /// <returns></returns>
        public ResultModel<IList<PlugInModel>> GetPlugInList()
        {
            // Unlike the other services, a null reply is not checked, so reading Result on a null
            // reply throws here.
            var _responseModel = _plugInRepository.GetPlugInList();
            if (_responseModel.Result != RepositoryCode.Successed)
            {
                return new ResultModel<IList<PlugInModel>>
                {
                    Result = ResultCode.Failure,
                    Message = _responseModel.Info
                };
            }

            // Status must be exactly 1; other values map to Exception with the server's Info text.
            if (_responseModel.Status != 1)
            {
                return new ResultModel<IList<PlugInModel>>
                {
                    Result = ResultCode.Exception,
                    Message = _responseModel.Info
                };
            }

            // A null list means the payload could not be read as a plug-in list; an empty JSON
            // array still yields an empty list and counts as success.
            var list = JsonHelper.Deserialize<List<PlugInModel>>(_responseModel.Data);
            if (list == null)
            {
                return new ResultModel<IList<PlugInModel>>
                {
                    Result = ResultCode.ConvertFailure,
                    Message = "无法获取插件列表,请刷新再次获取!"
                };
            }

            return new ResultModel<IList<PlugInModel>>
            {
                Result = ResultCode.Successed,
                Data = list
            };
        }
    }
}
