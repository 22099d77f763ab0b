namespace ChatApp.Shared
{
    /// <summary>
    /// 账号状态, stored with Account in BSON as its number
    /// </summary>
    public enum PlayerStatus
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal = 0
    }
}
