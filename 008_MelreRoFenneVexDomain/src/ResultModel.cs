/*
 * Generic wrapper that pairs a ResultCode and Message with a typed Data payload, unlike
 * ResponseModel, whose Data is a JSON string.
 */
using MelreRo.FenneVex.Domain.Enum;

namespace MelreRo.FenneVex.Domain
{
    /// <summary>
    /// 服务层返回结果
    /// </summary>
    public class ResultModel<T>
    {
        public ResultCode Result { get; set; }

        public string Message { get; set; }

        public T Data { get; set; }
    }
}
