/*
 * Holds one selectable reason as an Id with its Reason text.
 */
namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 积分赠送理由
    /// </summary>
    public class ScoreInfo
    {
        public int Id { get; set; }

        public string Reason { get; set; }
    }
}
