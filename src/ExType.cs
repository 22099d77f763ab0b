namespace ChatApp.Shared
{
    /// <summary>
    /// NetException type
    /// </summary>
    public class ExType
    {
        /// <summary>
        /// 网络
        /// </summary>
        public const string NetError = "NetError";

        /// <summary>
        /// 道具不足
        /// </summary>
        public const string ItemNotEnough = "ItemNotEnough";

        /// <summary>
        /// 金币不足
        /// </summary>
        public const string GoldNotEnough = "GoldNotEnough";

        /// <summary>
        /// 钻石不足
        /// </summary>
        public const string DiamondNotEnough = "DiamondNotEnough";

        /// <summary>
        /// 代金券不足
        /// </summary>
        public const string VoucherNotEnough = "VoucherNotEnough";

        /// <summary>
        /// 可挑战次数不足
        /// </summary>
        public const string ChallengeNotEnough = "ChallengeNotEnough";

        /// <summary>
        /// 重复登录
        /// </summary>
        public const string ClientError = "ClientError";

        /// <summary>
        /// 版本冲突
        /// </summary>
        public const string Conflict = "Conflict";

        /// <summary>
        /// 账号冻结
        /// </summary>
        public const string Freeze = "Freeze";
    }
}
