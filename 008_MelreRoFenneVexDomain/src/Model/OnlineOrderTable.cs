/*
 * Holds only a nullable Id and has no other members.
 */
namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 餐桌
    /// </summary>
    public class OnlineOrderTable
    {
        public int? Id { get; set; }
    }
}
