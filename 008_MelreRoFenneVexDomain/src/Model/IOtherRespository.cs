/*
 * Declares miscellaneous server calls that take no key or secretKey: install counts and behaviour
 * by mac, online and offline status, feedback, and server time.
 */
namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 其他接口仓储（装机量、行为统计、在线状态、反馈、服务器时间）
    /// </summary>
    public interface IOtherRespository
    {
        ResponseModel SetupNum(string mac, string type);

        ResponseModel Behavior(string mac, string type, string beha);

        ResponseModel Outonline(string type);

        ResponseModel Online(string type);

        ResponseModel Feedback(string type, string suggest, string tel, string cmpany);

        ResponseModel GetTime();
    }
}
