namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// 会员交易类型：OffLine/Online/OffOn 为消费记录的 Type；Pos(Pay)/Charge 为小票类型
    /// </summary>
    public enum MemberTransTypeEnum
    {
        /// <summary>
        /// 线下消费
        /// </summary>
        OffLine = 1,
        /// <summary>
        /// 在线商城
        /// </summary>
        Online = 2,
        /// <summary>
        /// 卡在线商城
        /// </summary>
        OffOn = 3,

        /// <summary>
        /// 会员消费
        /// </summary>
        Pos = 10,
        Pay = Pos,
        /// <summary>
        /// 会员充值
        /// </summary>
        Charge = 11
    }
}
