/*
 * Carries only Dtel, the same value AddDeliver sends as dtel.
 */
namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 配送员
    /// </summary>
    public class OnlineOrderDelivery
    {
        public string Dtel { get; set; }
    }
}
