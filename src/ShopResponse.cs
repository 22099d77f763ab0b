/*
 * MessagePack messages for shop actions: exchange results with updated currencies, counters and
 * items, bundle definitions, tower level-up results and green-circle rewards. ExchangeResponse and
 * GreenCircleResponse collect items through DicHandling into a dictionary that their constructors
 * create. They filter differently: the exchange version drops non-positive ids and counts, while
 * the green-circle version drops only exact zeros.
 */
using System.Collections.Generic;
using MessagePack;

namespace ChatApp.Shared
{
    [MessagePackObject]
    public class ExchangeResponse
    {
        [Key(0)] public int Result { get; set; }

        /// <summary>
        /// 金币
        /// </summary>
        [Key(1)] public int Gold { get; set; }

        /// <summary>
        /// 路演次数
        /// </summary>
        [Key(2)] public int LuMasterTimes { get; set; }

        /// <summary>
        /// 绿圈次数
        /// </summary>
        [Key(3)] public int GreenCircleTimes { get; set; }

        /// <summary>
        /// 道具
        /// </summary>
        [Key(4)] public Dictionary<int, int> ItemDic { get; set; }
        /// <summary>
        /// 代金券
        /// </summary>
        [Key(5)] public int Voucher { get; set; }
        /// <summary>
        /// 钻石
        /// </summary>
        [Key(6)] public long Diamond { get; set; }
        /// <summary>
        /// 得到的钻石 用于赠送
        /// </summary>
        [Key(7)] public int GetDiamond { get; set; }
        /// <summary>
        /// 预约绿圈次数
        /// </summary>
        [Key(8)] public int ArenaTimes { get; set; }
        /// <summary>
        /// 兑换累计代金券数量
        /// </summary>
        [Key(9)] public int AllCostVoucher { get; set; }

        public ExchangeResponse()
        {
            ItemDic = new Dictionary<int, int>();
        }

        /// <summary>
        /// num defaults to 1. Ids or counts of zero or less are ignored; otherwise counts for the
        /// same id are summed, so (4, 2) and then (4, 3) give 5.
        /// </summary>
        public void DicHandling(int itemId, int num = 1)
        {
            if (itemId <= 0 || num <= 0)
                return;
            if (ItemDic.ContainsKey(itemId))
                ItemDic[itemId] += num;
            else
                ItemDic.Add(itemId, num);
        }

        public void DicHandling(Dictionary<int, int> dictionary)
        {
            // Null or empty input is a no-op; each entry goes through the single-item filter.
            if (dictionary == null || dictionary.Count <= 0) return;
            foreach (var keyValuePair in dictionary) DicHandling(keyValuePair.Key, keyValuePair.Value);
        }
    }

    /// <summary>
    /// RewardTypes and RewardNums are parallel arrays read by index, so element i of one pairs with
    /// element i of the other. Nothing here checks that their lengths match.
    /// </summary>
    [MessagePackObject]
    public class BundleResponse
    {
        [Key(0)] public int Id { get; set; }

        /// <summary>
        /// 礼包类型
        /// </summary>
        [Key(1)] public int BundleType { get; set; }

        /// <summary>
        /// 里面装的什么道具
        /// </summary>
        [Key(2)] public int[] RewardTypes { get; set; }

        /// <summary>
        /// 道具数量
        /// </summary>
        [Key(3)] public int[] RewardNums { get; set; }

        /// <summary>
        /// 兑换需要消耗的代金券数量
        /// </summary>
        [Key(4)] public int VoucherCost { get; set; }

        /// <summary>
        /// 兑换需要消耗的钻石的数量
        /// </summary>
        [Key(5)] public int DiamondCost { get; set; }

        [Key(6)] public string Desc { get; set; }
    }

    /// <summary>
    /// LevelUpArray is a plain int array; TowerAttr.ToLevelUpArray produces one in the order Level,
    /// Points, HP, attack, speed, round.
    /// </summary>
    [MessagePackObject]
    public class LevelUpResponse
    {
        /// <summary>
        /// 当前金币数量
        /// </summary>
        [Key(1)] public long Gold { get; set; }

        /// <summary>
        /// 塔属性升级数组
        /// </summary>
        [Key(2)] public int[] LevelUpArray { get; set; }
    }

    [MessagePackObject]
    public class GreenCircleResponse
    {
        /// <summary>
        /// 剩余次数
        /// </summary>
        [Key(1)] public int GreenCircleTimes { get; set; }

        [Key(2)] public Dictionary<int, int> ItemDic { get; set; }

        public GreenCircleResponse()
        {
            ItemDic = new Dictionary<int, int>();
        }

        /// <summary>
        /// Private, so it is reached only through the dictionary overload. Only an exact zero id or
        /// count is skipped, so negative values are merged.
        /// </summary>
        private void DicHandling(int itemId, int num = 1)
        {
            if (itemId == 0 || num == 0)
                return;
            if (ItemDic.ContainsKey(itemId))
                ItemDic[itemId] += num;
            else
                ItemDic.Add(itemId, num);
        }

        public void DicHandling(Dictionary<int, int> dictionary)
        {
            if (dictionary == null || dictionary.Count <= 0) return;
            foreach (var keyValuePair in dictionary) DicHandling(keyValuePair.Key, keyValuePair.Value);
        }
    }
}
