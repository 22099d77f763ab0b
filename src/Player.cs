/*
 * Models a player's stored and transmitted state and the rules that update it. Player is the root:
 * it owns the account, game data, battle counters, tower records and session-only data, and its
 * methods adjust rank points and layer with clamping. PlayerData holds currencies, scores and the
 * item inventory; each Set method applies an increment and then a floor or cap. TowerAttr holds
 * per-tower level, stat points and talents, with methods to level up, assign points, refund them
 * with wash items and raise talents toward their maxima. IgnoreMember and BsonIgnore keep account
 * and session data out of messages or out of storage.
 */
using System;
using System.Collections.Generic;
using MessagePack;
using MongoDB.Bson.Serialization.Attributes;

namespace ChatApp.Shared
{
    [MessagePackObject]
    public class Player : MongoId
    {
        /// <summary>
        /// 玩家账号
        /// </summary>
        [Key(0)] public string Username { get; set; }

        /// <summary>
        /// 玩家昵称
        /// </summary>
        [Key(1)] public string Nickname { get; set; }

        /// <summary>
        /// 积分
        /// </summary>
        [Key(2)] public int RankPoint { get; set; }

        /// <summary>
        /// 最大解锁塔层
        /// </summary>
        [Key(3)] public int Layer { get; set; }

        /// <summary>
        /// 会员VIP等级
        /// </summary>
        [Key(4)] public int VipLevel { get; set; }

        /// <summary>
        /// 账号数据
        /// </summary>
        [IgnoreMember] public Account AccountData { get; set; }

        /// <summary>
        /// 玩家游戏数据
        /// </summary>
        [Key(5)] public PlayerData PlayerData { get; set; }

        /// <summary>
        /// 战斗数据
        /// </summary>
        [Key(6)] public Battle BattleData { get; set; }

        /// <summary>
        /// 塔数据
        /// </summary>
        [Key(7)] public List<TowerAttr> TowersData { get; set; }

        /// <summary>
        /// 玩家数据  1：管理员 0：普通玩家
        /// </summary>
        [Key(8)] public bool IsAdmin { get; set; }

        /// <summary>
        /// 是否禁言
        /// </summary>
        [Key(9)] public bool IsForbiddenChat { get; set; }

        /// <summary>
        /// Excluded from both MessagePack and BSON, so this per-session data is neither sent nor
        /// stored. Each constructor starts it as a fresh PlayerIgnore.
        /// </summary>
        [IgnoreMember]
        [BsonIgnore]
        public PlayerIgnore IgnoreData { get; set; }

        /// <summary>
        /// Reads the levels of the first four towers in list order. TowersData must hold at least
        /// four entries; the three-argument constructor creates four, the parameterless one creates
        /// none, and a shorter list throws ArgumentOutOfRangeException.
        /// </summary>
        public int[] LevelArray()
        {
            return new[] { TowersData[0].Level, TowersData[1].Level, TowersData[2].Level, TowersData[3].Level };
        }

        /// <summary>
        /// Applies a signed change and floors the result at zero: 30 points with sub -50 becomes 0,
        /// not -20.
        /// </summary>
        public void SetRankPoint(int sub)
        {
            RankPoint += sub;
            if (RankPoint < 0) RankPoint = 0;
        }

        /// <summary>
        /// Moves the layer by sub, caps it at 300, and raises PlayerData.MaxLayer when the new
        /// layer passes it; MaxLayer is never lowered here. Example: Layer 299 with sub 3 gives
        /// 302, which is capped to 300, and a MaxLayer of 250 becomes 300.
        /// </summary>
        public void SetLayer(int sub = 1)
        {
            Layer += sub;
            if (Layer > 300) Layer = 300;

            if (Layer > PlayerData.MaxLayer) PlayerData.MaxLayer = Layer;
        }

        /// <summary>
        /// Rank points start at 1000 on layer 1. The password goes into AccountData, which is
        /// excluded from MessagePack but not from BSON. Four default towers are added so that
        /// LevelArray can read them.
        /// </summary>
        public Player(string username, string password, string nickname)
        {
            Username = username;
            Nickname = nickname;
            RankPoint = 1000;
            Layer = 1;
            VipLevel = 0;
            IsAdmin = false;
            IsForbiddenChat = false;
            AccountData = new Account(password);
            PlayerData = new PlayerData();
            BattleData = new Battle();
            TowersData = new List<TowerAttr>();
            IgnoreData = new PlayerIgnore();
            for (var i = 0; i < 4; i++) TowersData.Add(new TowerAttr());
        }

        /// <summary>
        /// Same defaults as the other constructor, but with empty strings, an empty password and no
        /// towers, so towers must be added before LevelArray is used.
        /// </summary>
        public Player()
        {
            Username = string.Empty;
            Nickname = string.Empty;
            RankPoint = 1000;
            Layer = 1;
            VipLevel = 0;
            IsAdmin = false;
            IsForbiddenChat = false;
            AccountData = new Account();
            PlayerData = new PlayerData();
            BattleData = new Battle();
            TowersData = new List<TowerAttr>();
            IgnoreData = new PlayerIgnore();
        }
    }

    /// <summary>
    /// Has no MessagePack attributes, and Player marks it IgnoreMember, so the password and status
    /// are not part of the Player message.
    /// </summary>
    public class Account
    {
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 账号状态
        /// </summary>
        public PlayerStatus PlayerStatus { get; set; }

        /// <summary>
        /// 冻结记录的时间
        /// </summary>
        public DateTime RecordTime { get; set; }

        public Account()
        {
            // RecordTime starts at the local construction time from DateTime.Now.
            Password = string.Empty;
            PlayerStatus = PlayerStatus.Normal;
            RecordTime = DateTime.Now;
        }

        public Account(string password)
        {
            Password = password;
            PlayerStatus = PlayerStatus.Normal;
            RecordTime = DateTime.Now;
        }
    }

    /// <summary>
    /// Sent inside Player under key 5. Its Set methods apply an increment and then clamp, with
    /// different bounds for each field.
    /// </summary>
    [MessagePackObject]
    public class PlayerData
    {
        /// <summary>
        /// 已通关的最大层数
        /// </summary>
        [Key(0)] public int MaxLayer { get; set; }

        /// <summary>
        /// 当前失败次数 如果等于3 爬楼层失败需要退回两层
        /// </summary>
        [Key(1)] public int Death { get; set; }

        /// <summary>
        /// 当前赛季积分
        /// </summary>
        [Key(2)] public int Rp { get; set; }

        /// <summary>
        /// 累计累计兑换代金券数量
        /// </summary>
        [Key(3)] public int AllCostVoucher { get; set; }

        /// <summary>
        /// 代金券
        /// </summary>
        [Key(4)] public int Voucher { get; set; }

        /// <summary>
        /// 是否需要提示引导
        /// </summary>
        [Key(5)] public bool IsNeedGuide { get; set; }

        /// <summary>
        /// 金币
        /// </summary>
        [Key(6)] public long Gold { get; set; }

        /// <summary>
        /// 钻石
        /// </summary>
        [Key(7)] public long Diamond { get; set; }

        /// <summary>
        /// 是否是前9层
        /// </summary>
        [Key(8)] public bool IsFirstNineLayers { get; set; }

        /// <summary>
        /// 风控值
        /// </summary>
        [Key(9)] public int RiskValue { get; set; }

        /// <summary>
        /// 是否下拉摇加钻石
        /// </summary>
        [Key(10)] public bool IsPullDownLayerDiamond { get; set; }

        /// <summary>
        /// 是否下拉摇排行金币
        /// </summary>
        [Key(11)] public bool IsPullDownRankGold { get; set; }

        /// <summary>
        /// 最后一次领取签到奖励的时间
        /// </summary>
        [Key(12)] public DateTime LastRewardTime { get; set; }

        /// <summary>
        /// 道具
        /// </summary>
        [BsonDictionaryOptions(MongoDB.Bson.Serialization.Options.DictionaryRepresentation.ArrayOfArrays)]
        [Key(13)]
        public Dictionary<int, int> ItemDic { get; set; }

        /// <summary>
        /// 总积分
        /// </summary>
        [Key(14)] public int TotalScore { get; set; }

        /// <summary>
        /// 增加了的分数， 当凑够1000时， 增加1个totalScore
        /// </summary>
        [Key(15)] public int Integral { get; set; }

        /// <summary>
        /// Accumulates points and turns each full 1000 into one TotalScore, keeping the remainder.
        /// Example: Integral 800 with sub 2500 gives 3300, so total is 3, Integral drops to 300 and
        /// TotalScore rises by 3. Below 1000 nothing converts, and a negative sub can leave
        /// Integral negative.
        /// </summary>
        public void SetIntegral(int sub)
        {
            Integral += sub;
            if (Integral < 1000)
                return;
            var total = Integral / 1000;
            Integral -= 1000 * total;
            TotalScore += total;
        }

        public void SetTotalScore(int sub)
        {
            // Applies a signed change and floors TotalScore at zero.
            TotalScore += sub;
            if (TotalScore < 0) TotalScore = 0;
        }

        public void SetRiskValue(int riskValue)
        {
            // Adds the value with no bound.
            RiskValue += riskValue;
        }

        public void SetRiskValue(bool isFreeze)
        {
            // Sets RiskValue to 90 when isFreeze is true; false leaves it unchanged.
            if (isFreeze) RiskValue = 90;
        }

        public void SetGold(long gold)
        {

            // Gold may go negative but is floored at -10000: 500 plus -12000 gives -10000.
            Gold += gold;
            if (Gold < -10000) Gold = -10000;
        }

        public void SetDiamond(long diamond)
        {

            // Diamonds are floored at zero, unlike gold.
            Diamond += diamond;
            if (Diamond < 0) Diamond = 0;
        }

        public void SetDeathNum(int death)
        {
            // Caps the death count at 100. There is no lower bound, so a negative argument reduces
            // it.
            Death += death;
            if (Death > 100) Death = 100;
        }

        /// <summary>
        /// Adds or removes items. Ids of zero or less and a zero count are ignored. When num is
        /// negative, an entry whose count reaches zero or below is removed. Example: 3 of item 7
        /// with num -3 leaves 0, so the key is deleted and ItemCount(7) returns 0. A negative num
        /// for a missing id first inserts the negative count and then removes it at once.
        /// </summary>
        public void DicHandling(int itemId, int num = 1)
        {
            if (itemId <= 0 || num == 0)
                return;
            if (ItemDic.ContainsKey(itemId))
                ItemDic[itemId] += num;
            else
                ItemDic.Add(itemId, num);
            if (num < 0 && ItemDic.ContainsKey(itemId) && ItemDic[itemId] <= 0) 
                ItemDic.Remove(itemId);
        }

        public void DicHandling(Dictionary<int, int> dictionary)
        {
            // Each entry goes through the single-item overload, so the same filtering and removal
            // rules apply. Null or empty input does nothing.
            if (dictionary == null || dictionary.Count <= 0) return;
            foreach (var keyValuePair in dictionary) DicHandling(keyValuePair.Key, keyValuePair.Value);
        }

        public int ItemCount(int itemId)
        {
            // Returns 0 for an id missing from the inventory, which is also what an exhausted
            // entry reads as, since those are removed.
            if (!ItemDic.ContainsKey(itemId)) return 0;
            return ItemDic[itemId];
        }

        public PlayerData()
        {
            // A new player starts with 2000 diamonds, a TotalScore of 100 and both pull-down flags
            // set.
            MaxLayer = 1;
            Death = 0;
            Rp = 0;
            Voucher = 0;
            AllCostVoucher = 0;
            IsNeedGuide = true;
            Gold = 0;
            Diamond = 2000;
            IsFirstNineLayers = false;
            RiskValue = 0;
            IsPullDownLayerDiamond = true;
            IsPullDownRankGold = true;
            // ItemDic must be created before the DicHandling calls below, which seed the starting
            // inventory; reversing the order would throw NullReferenceException.
            ItemDic = new Dictionary<int, int>();
            LastRewardTime = DateTime.Now;
            TotalScore = 100;
            Integral = 0;

            DicHandling(101161, 3);
            DicHandling(100131, 2);
            DicHandling(500031, 3);
        }
    }

    /// <summary>
    /// Battle attempt counters. Keys start at 2, so slots 0 and 1 of the serialized array are left
    /// empty.
    /// </summary>
    [MessagePackObject]
    public class Battle
    {
        /// <summary>
        /// 路演次数
        /// </summary>
        [Key(2)] public int LuMasterTimes { get; set; }

        /// <summary>
        /// 路演总次数
        /// </summary>
        [Key(3)] public int MaxLuMasterTimes { get; set; }

        /// <summary>
        /// 61绿圈次数
        /// </summary>
        [Key(4)] public int GreenCircleTimes { get; set; }

        /// <summary>
        /// 61绿圈总次数
        /// </summary>
        [Key(5)] public int MaxGreenCircleTimes { get; set; }

        /// <summary>
        /// 绿圈战斗次数
        /// </summary>
        [Key(6)] public int ArenaTimes { get; set; }

        /// <summary>
        /// 绿圈总次数
        /// </summary>
        [Key(7)] public int MaxArenaTimes { get; set; }

        /// <summary>
        /// 今天是否已经直接跳过boss层过
        /// </summary>
        [Key(8)] public bool IsDirectBoss { get; set; }

        /// <summary>
        /// 重生类型
        ///  0 需要翻牌  1 需要分享 2 不需要重生
        /// </summary>
        [Key(9)] public int ResurrectionType { get; set; }

        /// <summary>
        /// 领取每日限免的次数
        /// </summary>
        [Key(10)] public int TicketLimitTimes { get; set; }

        public Battle()
        {
            // Chained assignment sets each current count and its maximum to 1.
            LuMasterTimes = MaxLuMasterTimes = 1;
            GreenCircleTimes = MaxGreenCircleTimes = 1;
            ArenaTimes = MaxArenaTimes = 1;
            IsDirectBoss = false;
            ResurrectionType = 0;
            TicketLimitTimes = 0;
        }
    }

    /// <summary>
    /// Session-only tracking with no serialization attributes. Only TimeQueue is initialized; the
    /// DateTime fields start at DateTime.MinValue and BossEndReward starts as null.
    /// </summary>
    public class PlayerIgnore
    {
        /// <summary>
        /// 是否正在和BOSS战斗
        /// </summary>
        public bool IsGoingBoss { get; set; }

        /// <summary>
        /// 记录上一次完成boss战的时间 当连续小于45秒 算作外挂
        /// </summary>
        public DateTime LastBossOverTime { get; set; }

        /// <summary>
        /// 记录上一次结束汤塔的时间
        /// </summary>
        public DateTime LastClearTime { get; set; }

        /// <summary>
        /// 记录上一次小怪结束的时间、
        /// </summary>
        public DateTime LastWaveOverTime { get; set; }

        /// <summary>
        /// 时间队列 记录玩家行为
        /// </summary>
        public Queue<float> TimeQueue { get; set; }

        /// <summary>
        /// BOSS奖励
        /// </summary>
        public BossEndResponse BossEndReward { get; set; }

        public PlayerIgnore()
        {
            TimeQueue = new Queue<float>();
        }
    }

    /// <summary>
    /// Per-tower attributes: level, unspent Points, points assigned to four stats, and talents that
    /// grow toward their maxima.
    /// </summary>
    [MessagePackObject]
    public class TowerAttr
    {
        /// <summary>
        /// 等级
        /// </summary>
        [Key(1)] public int Level { get; set; }

        /// <summary>
        /// 屬性點数
        /// </summary>
        [Key(2)] public int Points { get; set; }

        [Key(3)] public int HpPoints { get; set; }

        [Key(4)] public int AtkPoints { get; set; }

        [Key(5)] public int SpeedPoints { get; set; }

        [Key(6)] public int RoundPoints { get; set; }

        /// <summary>
        /// 当前血量
        /// </summary>
        [Key(7)] public int Hp { get; set; }

        /// <summary>
        /// 生命天赋
        /// </summary>
        [Key(8)] public double HpTalent { get; set; }

        /// <summary>
        /// 最大生命天赋
        /// </summary>
        [Key(9)] public double MaxHpTalent { get; set; }

        /// <summary>
        /// 攻击天赋
        /// </summary>
        [Key(10)] public double AtkTalent { get; set; }

        [Key(11)] public double MaxAtkTalent { get; set; }

        /// <summary>
        /// 速度天赋
        /// </summary>
        [Key(12)] public double SpeedTalent { get; set; }

        [Key(13)] public double MaxSpeedTalent { get; set; }

        /// <summary>
        /// 圈数天赋
        /// </summary>
        [Key(14)] public double RoundTalent { get; set; }

        [Key(15)] public double MaxRoundTalent { get; set; }

        /// <summary>
        /// 腰带插槽数量
        /// </summary>
        [Key(16)] public int SlotNum { get; set; }

        /// <summary>
        /// 桃心数量
        /// </summary>
        [Key(17)] public int PeachHeart { get; set; }

        /// <summary>
        /// 变异状态
        /// </summary>
        [Key(18)] public int Variation { get; set; }

        /// <summary>
        /// 技能列表
        /// </summary>
        [Key(19)] public List<int> SkillList { get; set; }

        public bool IsHasSkillId(int skillId)
        {
            // Relies on SkillList being non-null; the constructor creates it empty.
            return SkillList.Contains(skillId);
        }

        public int[] PointsArray()
        {
            // Order is unspent Points, then HP, attack, speed and round points; AddPoints returns
            // the same layout.
            return new[] { Points, HpPoints, AtkPoints, SpeedPoints, RoundPoints };
        }

        /// <summary>
        /// Moves points from the unspent pool into one stat: type 1 is HP, 2 attack, 3 speed, 4
        /// round. Points is reduced before the switch, so any other type lowers the pool without
        /// raising a stat. Example: Points 5, type 2 and points 3 give Points 2 and AtkPoints up by
        /// 3.
        /// </summary>
        public int[] AddPoints(int type, int points)
        {
            Points -= points;
            switch (type)
            {
                case 1:
                    HpPoints += points;
                    break;
                case 2:
                    AtkPoints += points;
                    break;
                case 3:
                    SpeedPoints += points;
                    break;
                case 4:
                    RoundPoints += points;
                    break;
            }

            return new[] { Points, HpPoints, AtkPoints, SpeedPoints, RoundPoints };
        }

        /// <summary>
        /// Each level grants 4 unspent points plus 1 in each of the four stats, 8 points in total.
        /// </summary>
        public void LevelUp()
        {
            Level += 1;
            Points += 4;
            HpPoints += 1;
            AtkPoints += 1;
            SpeedPoints += 1;
            RoundPoints += 1;
        }

        public int[] ToLevelUpArray()
        {
            // Same layout as PointsArray with Level in front, six values in all.
            return new[] { Level, Points, HpPoints, AtkPoints, SpeedPoints, RoundPoints };
        }

        /// <summary>
        /// Closes the given fraction of the gap between the current and maximum talent, then clamps
        /// at the maximum. Example: 1 toward 1.5 with addition 0.2 gives 1 + 0.5 × 0.2 = 1.1; an
        /// addition of 1 or more reaches the maximum.
        /// </summary>
        public double AddHpTalent(float addition)
        {
            HpTalent += (MaxHpTalent - HpTalent) * addition;
            if (HpTalent >= MaxHpTalent) HpTalent = MaxHpTalent;
            return HpTalent;
        }

        /// <summary>
        /// Same gap-closing rule as AddHpTalent, applied to attack.
        /// </summary>
        public double AddAtkTalent(float addition)
        {
            AtkTalent += (MaxAtkTalent - AtkTalent) * addition;
            if (AtkTalent >= MaxAtkTalent) AtkTalent = MaxAtkTalent;
            return AtkTalent;
        }

        /// <summary>
        /// Same rule, applied to speed.
        /// </summary>
        public double AddSpeedTalent(float addition)
        {
            SpeedTalent += (MaxSpeedTalent - SpeedTalent) * addition;
            if (SpeedTalent >= MaxSpeedTalent) SpeedTalent = MaxSpeedTalent;
            return SpeedTalent;
        }

        /// <summary>
        /// Same rule, applied to the round talent.
        /// </summary>
        public double AddRoundTalent(float addition)
        {
            RoundTalent += (MaxRoundTalent - RoundTalent) * addition;
            if (RoundTalent >= MaxRoundTalent) RoundTalent = MaxRoundTalent;

            return RoundTalent;
        }

        /// <summary>
        /// Refunds HP points to the unspent pool according to the wash item: 500051 returns one
        /// point, 500052 up to 50, and 500053 all of them; any other id changes nothing. Returns
        /// Points, then HpPoints.
        /// </summary>
        public int[] WashHpPoints(int itemId)
        {
            switch (itemId)
            {
                case 500051:
                    // Post-decrement, so oldHpPoints holds the value from before. At 0 the stat drops
                    // to -1 and is reset to 0, and nothing is refunded.
                    var oldHpPoints = HpPoints--;
                    if (HpPoints < 0) HpPoints = 0;

                    Points += oldHpPoints > 0 ? 1 : 0;
                    break;
                case 500052:
                    // If fewer than 50 remain, only what is left is refunded: 30 HP points give
                    // Points +30 and HpPoints 0.
                    if (HpPoints - 50 >= 0)
                    {
                        Points += 50;
                        HpPoints -= 50;
                    }
                    else
                    {
                        Points += HpPoints;
                        HpPoints = 0;
                    }

                    break;
                case 500053:
                    Points += HpPoints;
                    HpPoints = 0;
                    break;
            }

            return new[] { Points, HpPoints };
        }

        /// <summary>
        /// Same three wash rules as WashHpPoints, applied to attack points; returns Points, then
        /// AtkPoints.
        /// </summary>
        public int[] WashAtkPoints(int itemId)
        {
            switch (itemId)
            {
                case 500051:
                    var oldAtkPoints = AtkPoints--;
                    if (AtkPoints < 0) AtkPoints = 0;

                    Points += oldAtkPoints > 0 ? 1 : 0;
                    break;
                case 500052:
                    if (AtkPoints - 50 >= 0)
                    {
                        Points += 50;
                        AtkPoints -= 50;
                    }
                    else
                    {
                        Points += AtkPoints;
                        AtkPoints = 0;
                    }

                    break;
                case 500053:
                    Points += AtkPoints;
                    AtkPoints = 0;
                    break;
            }

            return new[] { Points, AtkPoints };
        }

        /// <summary>
        /// Same wash rules for speed points.
        /// </summary>
        public int[] WashSpeedPoints(int itemId)
        {
            switch (itemId)
            {
                case 500051:
                    var oldSpeedPoints = SpeedPoints--;
                    if (SpeedPoints < 0) SpeedPoints = 0;

                    Points += oldSpeedPoints > 0 ? 1 : 0;
                    break;
                case 500052:
                    if (SpeedPoints - 50 >= 0)
                    {
                        Points += 50;
                        SpeedPoints -= 50;
                    }
                    else
                    {
                        Points += SpeedPoints;
                        SpeedPoints = 0;
                    }

                    break;
                case 500053:
                    Points += SpeedPoints;
                    SpeedPoints = 0;
                    break;
            }

            return new[] { Points, SpeedPoints };
        }

        /// <summary>
        /// Same wash rules for round points.
        /// </summary>
        public int[] WashRoundPoints(int itemId)
        {
            switch (itemId)
            {
                case 500051:
                    var oldRoundPoints = RoundPoints--;
                    if (RoundPoints < 0) RoundPoints = 0;

                    Points += oldRoundPoints > 0 ? 1 : 0;
                    break;
                case 500052:
                    if (RoundPoints - 50 >= 0)
                    {
                        Points += 50;
                        RoundPoints -= 50;
                    }
                    else
                    {
                        Points += RoundPoints;
                        RoundPoints = 0;
                    }

                    break;
                case 500053:
                    Points += RoundPoints;
                    RoundPoints = 0;
                    break;
            }

            return new[] { Points, RoundPoints };
        }

        /// <summary>
        /// New towers start at level 1 with one unspent point, talents at 1 of a 1.5 maximum, Hp
        /// 999, three slots and three hearts.
        /// </summary>
        public TowerAttr()
        {
            Level = 1;
            Points = 1;

            HpPoints = 0;
            AtkPoints = 0;
            SpeedPoints = 0;
            RoundPoints = 0;

            Hp = 999;

            HpTalent = 1;
            MaxHpTalent = 1.5;

            AtkTalent = 1;
            MaxAtkTalent = 1.5;

            SpeedTalent = 1;
            MaxSpeedTalent = 1.5;

            RoundTalent = 1;
            MaxRoundTalent = 1.5;

            SlotNum = 3;
            PeachHeart = 3;

            Variation = 0;

            SkillList = new List<int>();
        }
    }

    /// <summary>
    /// A pair of float prices sent under keys 0 and 1.
    /// </summary>
    [MessagePackObject]
    public class PriceModel
    {
        /// <summary>
        /// 价格
        /// </summary>
        [Key(0)] public float Price { get; set; }
        [Key(1)] public float CurPrice { get; set; }
    }
}
