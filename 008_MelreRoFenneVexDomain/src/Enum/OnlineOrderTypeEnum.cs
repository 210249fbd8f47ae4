namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// 在线订单类型（名称的小写形式存为 Order_type，也是 OrderTypeJson 的键）
    /// </summary>
    public enum OnlineOrderTypeEnum
    {
        Food,
        Waimai,
        Book,
        Retail,
        StorePro,
        Shop,
        Groupon,
        Hotel
    }
}
