using MessagePack;
using System;
using MongoDB.Bson.Serialization.Attributes;

namespace ChatApp.Shared
{
    /// <summary>
    /// Stored in MongoDB with the inherited _id, which MessagePack skips. BSON keeps dates as UTC,
    /// so ExpireDate is converted back to local time on read.
    /// </summary>
    [MessagePackObject]
    public class Product : MongoId
    {
        /// <summary>
        /// 数量
        /// </summary>
        [Key(0)]
        public int Amount { get; set; }
        /// <summary>
        /// 物品id
        /// </summary>
        [Key(1)]
        public int ItemId { get; set; }
        /// <summary>
        /// 限量
        /// </summary>
        [Key(2)]
        public int SaleNum { get; set; }
        /// <summary>
        /// 剩余
        /// </summary>
        [Key(3)]
        public int LeftNum { get; set; }
        /// <summary>
        /// 原价
        /// </summary>
        [Key(4)]
        public int OriginalPrice { get; set; }
        /// <summary>
        /// 现价
        /// </summary>
        [Key(5)]
        public int CurrentPrice { get; set; }
        /// <summary>
        /// 每个角色限购
        /// </summary>
        [Key(6)]
        public int LimitTimes { get; set; }
        /// <summary>
        /// 过期时间
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [Key(7)]
        public DateTime ExpireDate { get; set; }
        /// <summary>
        /// 是否上架
        /// </summary>
        [Key(8)]
        public bool IsShow { get; set; }
    }
}
