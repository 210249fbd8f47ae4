/*
 * Gives the repository result codes; Successed and Normal alias 1, and Error aliases 2.
 */
namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// 仓储层结果码：Success 表示读到了服务器应答，Failure 表示请求失败
    /// </summary>
    public enum RepositoryCode
    {
        Success = 1,
        Successed = Success,
        Normal = Success,

        Failure = 2,
        Error = Failure
    }
}
