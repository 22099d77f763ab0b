/*
 * Defines MessagePack result messages for battle, boss, tower-sweep, code and conversion outcomes.
 * Each property's Key number fixes its position in the serialized form, so keys must stay the same
 * on both ends. BattleResponse, BossEndResponse and CodeResponse collect dropped items in a
 * dictionary from item id to count. Their constructors create that dictionary, and their
 * DicHandling overloads merge either one item or a whole dictionary into it by summing counts per
 * id. The three classes filter input differently, so the same drop list can merge differently
 * depending on which response receives it.
 */
using System.Collections.Generic;
using MessagePack;

namespace ChatApp.Shared
{
    [MessagePackObject]
    public class BattleResponse
    {
        /// <summary>
        /// 战斗挑战结果 0:胜利 1：失败 2：退出
        /// </summary>
        [Key(0)] public long Result { get; set; }

        /// <summary>
        /// 胜利分数 显示
        /// </summary>
        [Key(1)] public long RankPoints { get; set; }

        /// <summary>
        /// 绿圈剩余次数
        /// </summary>
        [Key(2)] public int ArenaTimes { get; set; }

        /// <summary>
        /// 挑战奖励金币 显示
        /// </summary>
        [Key(3)] public long GetGold { get; set; }

        /// <summary>
        /// 金币总额
        /// </summary>
        [Key(4)] public long Gold { get; set; }

        /// <summary>
        /// 掉落的道具
        /// </summary>
        [Key(5)] public Dictionary<int, int> ItemDic { get; set; }

        /// <summary>
        /// Adds num to the existing count for itemId, or inserts a new entry. No input is filtered
        /// here: zero and negative ids or counts are merged as given, so merging 3 and then -1 for
        /// item 7 leaves 2.
        /// </summary>
        public void DicHandling(int itemId, int num)
        {
            if (ItemDic.ContainsKey(itemId))
                ItemDic[itemId] += num;
            else
                ItemDic.Add(itemId, num);
        }

        public void DicHandling(Dictionary<int, int> dictionary)
        {
            // Sends each entry of the given dictionary through the single-item overload, so ids
            // already present get their counts summed.
            foreach (var keyValuePair in dictionary) DicHandling(keyValuePair.Key, keyValuePair.Value);
        }

        public BattleResponse()
        {
            // ItemDic has to exist before either DicHandling overload is called, since both index
            // into it directly.
            ItemDic = new Dictionary<int, int>();
        }
    }

    [MessagePackObject]
    public class BossEndResponse
    {
        /// <summary>
        /// 挑战层数
        /// </summary>
        [Key(0)] public int Layer { get; set; }

        /// <summary>
        /// 汤头
        /// </summary>
        [Key(1)] public string CodeStr { get; set; }

        /// <summary>
        /// 得到金币
        /// </summary>
        [Key(2)] public int GetGold { get; set; }

        /// <summary>
        /// 金币总额
        /// </summary>
        [Key(3)] public long Gold { get; set; }

        /// <summary>
        /// 得到钻石
        /// </summary>
        [Key(4)] public int GetDiamond { get; set; }

        /// <summary>
        /// 钻石总额
        /// </summary>
        [Key(5)] public long Diamond { get; set; }

        /// <summary>
        /// 道具掉落
        /// </summary>
        [Key(6)] public Dictionary<int, int> ItemDic { get; set; }

        /// <summary>
        /// 直接结算提供翻花币数量
        /// </summary>
        [Key(7)] public int FhbAmount { get; set; }

        public BossEndResponse()
        {
            // CodeStr starts empty rather than null and ItemDic starts empty, so the object can be
            // used before any drops are merged.
            CodeStr = string.Empty;
            ItemDic = new Dictionary<int, int>();
        }

        /// <summary>
        /// Skips only an id or count of exactly zero, so negative values are still merged. num
        /// defaults to 1, so DicHandling(5) adds one of item 5.
        /// </summary>
        public void DicHandling(int itemId, int num = 1)
        {
            if (itemId == 0 || num == 0) return;
            if (ItemDic.ContainsKey(itemId))
                ItemDic[itemId] += num;
            else
                ItemDic.Add(itemId, num);
        }

        public void DicHandling(Dictionary<int, int> dictionary)
        {
            // A null or empty dictionary is a no-op; otherwise each entry goes through the
            // single-item overload and its zero filter.
            if (dictionary == null || dictionary.Count <= 0) return;
            foreach (var keyValuePair in dictionary) DicHandling(keyValuePair.Key, keyValuePair.Value);
        }
    }

    [MessagePackObject]
    public class ClearResponse
    {
        /// <summary>
        /// 登塔扫荡结果
        /// </summary>
        [Key(0)] public int Result { get; set; }

        /// <summary>
        /// 本次扫荡的重生次数
        /// </summary>
        [Key(1)] public int ResurrectionCount { get; set; }

        /// <summary>
        /// Player state returned together with the sweep result.
        /// </summary>
        [Key(2)] public Player Player { get; set; }
    }

    [MessagePackObject]
    public class CodeResponse
    {
        /// <summary>
        /// 结果
        /// </summary>
        [Key(0)] public int Result { get; set; }

        /// <summary>
        /// 汤头留下的金币
        /// </summary>
        [Key(1)] public long Gold { get; set; }

        /// <summary>
        /// 汤头留下的钻石
        /// </summary>
        [Key(2)] public long Diamond { get; set; }

        /// <summary>
        /// 道具掉落
        /// </summary>
        [Key(3)] public Dictionary<int, int> ItemDic { get; set; }

        /// <summary>
        /// 下降层数
        /// </summary>
        [Key(4)] public int Layers { get; set; }

        public void DicHandling(int itemId, int num)
        {
            // Ignores non-positive ids and counts, so only gains are recorded: merging (9, 2) and
            // then (9, -1) leaves 2 for item 9.
            if (itemId <= 0 || num <= 0) return;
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

        public CodeResponse()
        {
            ItemDic = new Dictionary<int, int>();
        }
    }


    /// <summary>
    /// Declared as a struct, so assigning or passing it copies all four values. A default instance
    /// has Result 0, which the comment below reads as success.
    /// </summary>
    [MessagePackObject]
    public struct ConvertResponse
    {
        /// <summary>
        /// 0:成功 -1：道具不够
        /// </summary>
        [Key(0)] public int Result { get; set; }

        /// <summary>
        /// 兑换获得的代金券
        /// </summary>
        [Key(1)] public long Voucher { get; set; }

        /// <summary>
        /// 剩余钻石
        /// </summary>
        [Key(2)] public long Diamond { get; set; }

        /// <summary>
        /// 累计消耗消耗的代金券数量
        /// </summary>
        [Key(3)] public int AllCostVoucher { get; set; }
    }
}
