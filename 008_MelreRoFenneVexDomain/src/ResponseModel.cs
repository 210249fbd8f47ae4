using MelreRo.FenneVex.Domain.Enum;

namespace MelreRo.FenneVex.Domain
{
    /// <summary>
    /// 仓储层返回的服务器应答：Status 为 1 表示成功，Data 为 data 的 JSON 文本
    /// </summary>
    public class ResponseModel
    {
        public RepositoryCode Result { get; set; }

        public int Status { get; set; }

        public string Info { get; set; }

        public string Data { get; set; }
    }
}
