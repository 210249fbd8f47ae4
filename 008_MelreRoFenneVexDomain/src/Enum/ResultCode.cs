namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// 服务层结果码。各服务与调用方对同一结果用了不同的名字，这些名字取同一个值。
    /// </summary>
    public enum ResultCode
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 1,
        Successed = Success,
        Normal = Success,
        Ok = Success,
        SUCCESS = Success,

        /// <summary>
        /// 失败（MemberService 返回 Failed，PayOrderPreFrm 判断 Failure）
        /// </summary>
        Failure = 2,
        Failed = Failure,

        Fail = 3,
        Error = 4,
        SystemError = 5,
        Exception = 6,
        ConvertFailure = 7,
        DbException = 8,
        NoData = 9,
        /// <summary>
        /// 输入或登录信息不正确
        /// </summary>
        Property = 10,
        CodeInvalid = 11,
        FAILED = 12
    }
}
