/*
 * Checks the player rules through public calls only: the defaults the three-argument Player
 * constructor sets, clamped rank and layer, currency floors and the integral-to-score conversion,
 * the risk and death counters, and the inventory's add, sum, subtract and remove behaviour. Each
 * test starts from a fresh Player or PlayerData, so every expected value traces from known
 * starting amounts. A new PlayerData already holds 101161 at 3 and 100131 at 2, and the inventory
 * checks build on those counts.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace ChatApp.Shared.Tests
{
    /// <summary>
    /// J3 (new player), J4 (progress), J5 (currencies and counters) and J6 (inventory).
    /// </summary>
    public class PlayerRulesTests
    {
        [Fact]
        public void NewPlayerStartsWithTheGameDefaults()
        {
            var player = new Player("dave", "pw-dave", "Dave");

            Assert.Equal(1000, player.RankPoint);
            Assert.Equal(1, player.Layer);
            Assert.Equal(4, player.TowersData.Count);
            Assert.Equal(new[] { 1, 1, 1, 1 }, player.LevelArray());
            Assert.Equal("pw-dave", player.AccountData.Password);
            Assert.Equal(PlayerStatus.Normal, player.AccountData.PlayerStatus);
            Assert.Equal(2000, player.PlayerData.Diamond);
            Assert.Equal(100, player.PlayerData.TotalScore);
            Assert.Equal(new Dictionary<int, int> { { 101161, 3 }, { 100131, 2 }, { 500031, 3 } }, player.PlayerData.ItemDic);

            // The parameterless constructor builds no towers but still gives AccountData a Normal
            // status. LevelArray on it is expected to throw ArgumentOutOfRangeException rather
            // than return an empty array.
            var blank = new Player();
            Assert.Empty(blank.TowersData);
            Assert.Equal(PlayerStatus.Normal, blank.AccountData.PlayerStatus);
            Assert.Throws<ArgumentOutOfRangeException>(() => blank.LevelArray());
        }

        [Fact]
        public void RankPointFloorsAtZeroAndLayerCapsAt300RaisingMaxLayer()
        {
            var player = new Player("erin", "pw", "Erin");
            // SetRankPoint adds a delta and floors at zero: 1000 - 1200 gives 0, then 0 + 30 gives
            // 30.
            player.SetRankPoint(-1200);
            Assert.Equal(0, player.RankPoint);
            player.SetRankPoint(30);
            Assert.Equal(30, player.RankPoint);

            // With no argument SetLayer adds one (1 to 2), and MaxLayer follows. 2 + 500 is capped
            // at 300.
            player.SetLayer();
            Assert.Equal(2, player.Layer);
            Assert.Equal(2, player.PlayerData.MaxLayer);
            player.SetLayer(500);
            Assert.Equal(300, player.Layer);
            Assert.Equal(300, player.PlayerData.MaxLayer);
            // Going down is not floored: 300 - 302 leaves Layer at -2, while MaxLayer keeps its
            // highest value, 300.
            player.SetLayer(-302);
            Assert.Equal(-2, player.Layer);
            Assert.Equal(300, player.PlayerData.MaxLayer);

            // LevelArray lists levels in TowersData order, so raising towers 1 and 3 shows in
            // those positions.
            player.TowersData[1].LevelUp();
            player.TowersData[3].LevelUp();
            player.TowersData[3].LevelUp();
            Assert.Equal(new[] { 1, 2, 1, 3 }, player.LevelArray());
        }

        [Fact]
        public void CurrenciesKeepTheirFloorsAndIntegralTurnsIntoTotalScore()
        {
            var data = new PlayerData();
            data.SetGold(500);
            // Gold floors at -10000 instead of zero: 500 - 20000 = -19500 is raised to -10000.
            // Diamond and TotalScore floor at zero.
            data.SetGold(-20000);
            Assert.Equal(-10000, data.Gold);
            data.SetDiamond(-2300);
            Assert.Equal(0, data.Diamond);
            data.SetTotalScore(-150);
            Assert.Equal(0, data.TotalScore);

            // Integral turns into one TotalScore per full thousand: 999 gives nothing, and 999 +
            // 1501 = 2500 gives 2 and leaves 500.
            data.SetIntegral(999);
            Assert.Equal(0, data.TotalScore);
            data.SetIntegral(1501);
            Assert.Equal(2, data.TotalScore);
            Assert.Equal(500, data.Integral);
            // A negative delta is not floored and takes no score back: 500 - 700 leaves -200 while
            // TotalScore stays 2.
            data.SetIntegral(-700);
            Assert.Equal(-200, data.Integral);
            Assert.Equal(2, data.TotalScore);
        }

        [Fact]
        public void RiskValueAndDeathCounterFollowTheirRules()
        {
            var data = new PlayerData();
            // The int overload adds: 15 - 20 = -5. The bool overload leaves the value alone on
            // false and gives 90 on true here.
            data.SetRiskValue(15);
            data.SetRiskValue(-20);
            Assert.Equal(-5, data.RiskValue);
            data.SetRiskValue(false);
            Assert.Equal(-5, data.RiskValue);
            data.SetRiskValue(true);
            Assert.Equal(90, data.RiskValue);

            data.SetDeathNum(3);
            Assert.Equal(3, data.Death);
            // Death is capped at 100 going up (3 + 200) but not floored going down (100 - 150 =
            // -50).
            data.SetDeathNum(200);
            Assert.Equal(100, data.Death);
            data.SetDeathNum(-150);
            Assert.Equal(-50, data.Death);
        }

        [Fact]
        public void InventoryAddsSumsSubtractsAndRemoves()
        {
            var data = new PlayerData();
            // With no count the id gets one. An existing id sums, so the starting 3 of 101161
            // becomes 7.
            data.DicHandling(600001);
            data.DicHandling(101161, 4);
            Assert.Equal(1, data.ItemCount(600001));
            Assert.Equal(7, data.ItemCount(101161));

            data.DicHandling(100131, -1);
            Assert.Equal(1, data.ItemCount(100131));
            // Once a count falls to zero or below the entry is removed, and ItemCount gives 0 for
            // an absent id.
            data.DicHandling(100131, -1);
            Assert.False(data.ItemDic.ContainsKey(100131));
            data.DicHandling(500031, -5);
            Assert.False(data.ItemDic.ContainsKey(500031));
            Assert.Equal(0, data.ItemCount(500031));

            data.DicHandling(new Dictionary<int, int> { { 101161, -2 }, { 700001, 5 } });
            Assert.Equal(5, data.ItemCount(101161));
            Assert.Equal(5, data.ItemCount(700001));
        }

        [Fact]
        public void InventoryIgnoresBadIdsZeroCountsAndMissingDictionaries()
        {
            var data = new PlayerData();
            var before = new Dictionary<int, int>(data.ItemDic);

            // Ids of zero or below, zero counts, null and empty dictionaries, and dictionaries
            // holding only such entries all leave ItemDic as it was.
            data.DicHandling(0, 5);
            data.DicHandling(-3, 5);
            data.DicHandling(101161, 0);
            data.DicHandling(null);
            data.DicHandling(new Dictionary<int, int>());
            data.DicHandling(new Dictionary<int, int> { { -1, 2 }, { 100131, 0 } });

            Assert.Equal(before, data.ItemDic);
            Assert.Equal(0, data.ItemCount(999999));
        }
    }
}
