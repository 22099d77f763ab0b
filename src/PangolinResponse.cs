/*
 * MessagePack messages for the rewarded-video flow. PangolinEndResponse reports view counts and
 * voucher totals. PangolinResponse carries the ids of rewards already claimed and the items
 * granted. Items enter ItemDic only through the public dictionary overload, which forwards each
 * entry to a private single-item version.
 */
using System.Collections.Generic;
using MessagePack;

namespace ChatApp.Shared
{
    /// <summary>
    /// 结算观看激励视频返回的结果
    /// </summary>
    [MessagePackObject]
    public class PangolinEndResponse
    {
        [Key(0)] public int Result { get; set; }

        /// <summary>
        /// 当前观看天数
        /// </summary>
        [Key(1)] public int ViewDays { get; set; }

        /// <summary>
        /// 停留在这个界面看了几次视频
        /// </summary>
        [Key(2)] public int Views { get; set; }

        /// <summary>
        /// 当前代金券数量
        /// </summary>
        [Key(3)] public int Voucher { get; set; }

        /// <summary>
        /// 得到的代金券数量
        /// </summary>
        [Key(4)] public int GetVoucher { get; set; }
    }
    
    /// <summary>
    /// 观看激励视频后返回给服务器的数据
    /// </summary>
    [MessagePackObject]
    public class PangolinResponse
    {
        [Key(0)] public int Result { get; set; }
        /// <summary>
        /// 已经领取的
        /// </summary>
        [Key(1)] public List<int> Rewarded { get; set; }
        /// <summary>
        /// 奖励
        /// </summary>
        [Key(2)] public Dictionary<int, int> ItemDic { get; set; }

        /// <summary>
        /// Private, so it is reached only through the dictionary overload. Entries with a
        /// non-positive id or count are skipped; others add to any existing count.
        /// </summary>
        private void DicHandling(int itemId, int num)
        {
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

        public PangolinResponse()
        {
            // Both collections start empty, so DicHandling and serialization never meet null.
            Rewarded = new List<int>();
            ItemDic = new Dictionary<int, int>();
        }
    }
}
