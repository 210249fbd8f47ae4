using System.Collections.Generic;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Enum;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// 会员服务
    /// </summary>
    public interface IMemberService : IService
    {
        /// <summary>
        /// 获取会员卡列表
        /// </summary>
        /// <returns>会员卡列表</returns>
        ResultModel<List<MemberInfo>> GetCardList();

        /// <summary>
        /// 获取会员列表
        /// </summary>
        /// <param name="page">分页信息</param>
        /// <param name="cardId">会员卡ID</param>
        /// <param name="keyWord">关键字（姓名、卡号、手机号、生日）</param>
        /// <returns>会员列表</returns>
        ResultModel<MemberInfoList> GetMemberList(Page page, string cardId = "", string keyWord = "");

        /// <summary>
        /// 获取会员详情
        /// </summary>
        /// <param name="cardnum">会员卡号</param>
        /// <returns>会员详情</returns>
        ResultModel<MemberInfo> GetMemberDetail(string cardnum = "");

        /// <summary>
        /// 会员注册
        /// </summary>
        /// <param name="cardNum">会员卡号</param>
        /// <param name="cardId">会员卡ID</param>
        /// <param name="name">会员姓名</param>
        /// <param name="genderEnum">性别</param>
        /// <param name="telPhone">手机号</param>
        /// <param name="portrait">会员头像</param>
        /// <param name="notes">备注</param>
        /// <param name="password">会员密码</param>
        /// <returns>会员ID</returns>
        ResultModel<string> Register(string cardNum = "", string cardId = "", string name = "", GenderEnum genderEnum = GenderEnum.NA, string telPhone = "", string portrait = "", string notes = "", string password = "");

        /// <summary>
        /// 生成会员卡号
        /// </summary>
        /// <returns>会员卡号</returns>
        string GenerateCardNum();

        /// <summary>
        /// 会员普通优惠券优惠计算
        /// </summary>
        /// <param name="memberId">会员ID</param>
        /// <param name="totalPrice">订单金额（普通优惠券需要传此参数）</param>
        /// <returns>优惠金额</returns>
        ResultModel<CouponInfo> MemcComputeDiscount(int memberId, decimal totalPrice);

        /// <summary>
        /// 结算会员优惠计算
        /// </summary>
        /// <param name="totalPrice">总价</param>
        /// <param name="memberId">会员ID</param>
        /// <param name="couponId">优惠券ID</param>
        /// <returns>优惠金额详情</returns>
        ResultModel<CouponInfo> CalcComputeDiscount(int memberId, decimal totalPrice, int couponId = 0);

        /// <summary>
        /// 发送平台通卡
        /// </summary>
        /// <param name="memberId">会员ID</param>
        /// <param name="couponTypeId">优惠券类型ID</param>
        /// <param name="remarks">卡券备注</param>
        /// <returns>返回成功或失败提示</returns>
        ResultModel<string> SendPlatPass(int memberId = 0, int couponTypeId = 0, string remarks = "");

        /// <summary>
        /// 发送支付宝通卡
        /// </summary>
        /// <param name="tplId">卡模板编号</param>
        /// <param name="openId">会员openid</param>
        /// <returns>返回成功或失败提示</returns>
        ResultModel<string> SendAlipass(string tplId, string openId);

        /// <summary>
        /// 发送微信通卡
        /// </summary>
        /// <param name="cardId">卡模板编号</param>
        /// <param name="wechaId">会员微信号</param>
        /// <returns>返回成功或失败提示</returns>
        ResultModel<string> SendWxpass(string cardId, string wechaId);

        /// <summary>
        /// 获取充值规则
        /// </summary>
        /// <returns>充值规则列表</returns>
        ResultModel<List<RuleInfo>> GetRuleList();

        /// <summary>
        /// 结算会员支付
        /// </summary>
        /// <param name="memberId">会员卡Id</param>
        /// <param name="totalprice">订单金额</param>
        /// <param name="couponId">优惠券Id</param>
        /// <param name="actualPrice">实付金额</param>
        /// <param name="balance">实际扣款金额</param>
        /// <param name="otherPayAmount">混合支付金额</param>
        /// <param name="reverSeId">会员消费编号</param>
        /// <param name="cardId">会员卡Id</param>
        /// <param name="notes">账目备注</param>
        /// <param name="mobileAmount">手机付金额</param>
        /// <param name="payTypeEnum">支付方式(0 余额支付,2 计次支付 )</param>
        /// <param name="orderId">结算编号</param>
        /// <returns>优惠金额详情</returns>
        bool PayOrder(int memberId = 0, decimal totalprice = 0, int couponId =0, decimal actualPrice =0, decimal balance =0, decimal otherPayAmount =0, string reverSeId = "", int cardId =0, string notes ="", decimal mobileAmount = 0, PayTypeEnum payTypeEnum = 0, string orderId = "");

        /// <summary>
        /// 会员充值
        /// </summary>
        /// <param name="memberId">会员卡Id</param>
        /// <param name="ruleId">充值规则Id</param>
        /// <param name="recAmount">充值实收金额</param>
        /// <param name="reverseId">会员消费编号</param>
        /// <param name="mobileAmount">手机付金额</param>
        /// <param name="payTypeEnum">支付方式(0 余额支付,2 计次支付 )</param>
        /// <param name="orderId">结算编号</param>
        /// <param name="byCash">现金金额</param>
        /// <returns>是否成功</returns>
        bool Recharge(int memberId = 0, int ruleId = 0, decimal recAmount = 0, string reverseId = "", decimal mobileAmount = 0, PayTypeEnum payTypeEnum = 0, string orderId = "", decimal byCash = 0);

        /// <summary>
        /// 获取积分原因
        /// </summary>
        /// <returns>积分原因列表</returns>
        ResultModel<List<ScoreInfo>> GetScoreReason();

        /// <summary>
        /// 积分赠送
        /// </summary>
        /// <param name="score">积分</param>
        /// <param name="reason">积分原因</param>
        /// <param name="notes">备注</param>
        /// <param name="memberId">会员Id</param>
        bool SendScore(int memberId = 0, int score = 0, string reason ="", string notes ="");

        /// <summary>
        /// 获取会员卡券列表by 会员id
        /// </summary>
        /// <param name="memberId">会员id</param>
        /// <returns>会员卡券列表</returns>
        ResultModel<List<CouponInfo>> GetCardCouponListByMemId(int memberId = 0);

        /// <summary>
        /// 获取平台卡券列表列表
        /// </summary>
        /// <returns>平台卡券</returns>
        ResultModel<List<CouponInfo>> GetCardCouponPLatList();

        /// <summary>
        /// 获取支付宝卡券列表
        /// </summary>
        /// <returns>支付宝卡券</returns>
        ResultModel<List<CouponInfo>> GetAlipassList();

        /// <summary>
        /// 获取微信卡券列表
        /// </summary>
        /// <returns>微信卡券</returns>
        ResultModel<List<CouponInfo>> GetWxpassList();

        /// <summary>
        /// 会员支付密码设置
        /// </summary>
        /// <param name="memberId">会员id</param>
        /// <param name="password">会员密码</param>
        /// <returns>成功、失败标识</returns>
        ResultModel<string> MemberPaypwd(int memberId, string password);

        /// <summary>
        /// 打印会员凭条
        /// </summary>
        /// <param name="transType">消费类型</param>
        /// <param name="dicItem">小票数据</param>
        /// <returns>成功、失败标识</returns>
        ResultModel<string> PrintVoucher(MemberTransTypeEnum transType, Dictionary<string, string> dicItem);

        /// <summary>
        /// 获取会员消费记录
        /// </summary>
        /// <param name="keyWord">会员开始时间-会员卡号</param>
        /// <param name="page">分页实体</param>
        /// <returns>会员消费记录</returns>
        ResultModel<MemberRecordInfo> GetMemberExpenseLog(string keyWord, Page page);

        /// <summary>
        /// 获取会员积分记录
        /// </summary>
        /// <param name="keyWord">会员开始时间-会员卡号</param>
        /// <param name="page">分页实体</param>
        /// <returns>会员积分记录</returns>
        ResultModel<MemberRecordInfo> GetMemberScoreLog(string keyWord, Page page);

        /// <summary>
        /// 获取会员充值记录
        /// </summary>
        /// <param name="keyWord">会员开始时间-会员卡号</param>
        /// <param name="page">分页实体</param>
        /// <returns>会员充值记录</returns>
        ResultModel<MemberRecordInfo> GetMemberRechargeLog(string keyWord, Page page);

        /// <summary>
        /// 根据excel导入生成会员列表
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <returns>会员列表</returns>
        ResultModel<MemberInfo> UploadFile(string fileName);

        /// <summary>
        /// 清减积分
        /// </summary>
        /// <param name="score">积分</param>
        /// <param name="info">积分标签</param>
        /// <param name="memberId">会员id</param>
        /// <param name="staffId">员工id</param>
        /// <returns>操作结果</returns>
        ResultModel<string> MemberDelscore(int score, string info, int memberId, int staffId);



    }
}
