using System.Collections.Generic;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 在线订单（服务器 JSON，也是本地表 OnlineOrderItem 的行）
    /// </summary>
    public class OnlineOrderItem
    {
        public string OrderId { get; set; }

        /// <summary>
        /// 订单类型：OnlineOrderTypeEnum 名称的小写形式
        /// </summary>
        public string Order_type { get; set; }

        public int? TableId { get; set; }

        public string TableNo { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        public int? Din_Status { get; set; }

        /// <summary>
        /// 付款状态：0 未付款
        /// </summary>
        public int? PaId { get; set; }

        /// <summary>
        /// 发货状态：0 未发货，1 已发货
        /// </summary>
        public int? Sent { get; set; }

        public string Logistics { get; set; }

        public string Logisticsid { get; set; }

        /// <summary>
        /// 快递公司编号
        /// </summary>
        public int? ShipCompany { get; set; }

        /// <summary>
        /// 快递单号
        /// </summary>
        public string TrackNo { get; set; }

        public decimal? TotalPrice { get; set; }

        public decimal? ActualPrice { get; set; }

        /// <summary>
        /// 运费
        /// </summary>
        public decimal? Fregiht { get; set; }

        /// <summary>
        /// 积分抵扣金额
        /// </summary>
        public decimal? ScoreMoney { get; set; }

        public string TrueName { get; set; }

        public string Tel { get; set; }

        public string Consignee { get; set; }

        public string Consigneetel { get; set; }

        public string Address { get; set; }

        public string Des { get; set; }

        /// <summary>
        /// 收货人
        /// </summary>
        public string R_TrueName { get; set; }

        public string R_Tel { get; set; }

        /// <summary>
        /// 提货方式：1 到店自取，2 送货上门
        /// </summary>
        public int? Dc_adr_type { get; set; }

        public string Name { get; set; }

        public string RoomName { get; set; }

        public int? Totalqty { get; set; }

        /// <summary>
        /// 就餐日期
        /// </summary>
        public string Odate { get; set; }

        /// <summary>
        /// 就餐时间
        /// </summary>
        public string Otime { get; set; }

        /// <summary>
        /// 就餐人数
        /// </summary>
        public int? Num { get; set; }

        /// <summary>
        /// 下单时间（Unix 秒）
        /// </summary>
        public int? Time { get; set; }

        /// <summary>
        /// 入住时间（Unix 秒）
        /// </summary>
        public int? CheckTime { get; set; }

        /// <summary>
        /// 离店时间（Unix 秒）
        /// </summary>
        public int? LeaveTime { get; set; }

        /// <summary>
        /// 团购券过期时间（Unix 秒）
        /// </summary>
        public int? OverTime { get; set; }

        /// <summary>
        /// 门店开通的订单类型
        /// </summary>
        public ShopOrderType ShopType { get; set; }

        public List<OnlineOrderProduct> Info { get; set; }
    }
}
