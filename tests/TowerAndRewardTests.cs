/*
 * Exercises tower growth and reward collection: spending free points on a stat, talents that close
 * part of their gap to 1.5, wash items that move stat points back into the free pool, and how each
 * response type filters and sums dropped items. Towers are built with object initialisers so the
 * starting pools are known. The reward test feeds one drop dictionary to every response so their
 * filters can be compared.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace ChatApp.Shared.Tests
{
    /// <summary>
    /// J7 (tower growth), J8 (point wash) and J9 (reward collection).
    /// </summary>
    public class TowerAndRewardTests
    {
        [Fact]
        public void PointsGoToTheirStatAndLevelsAddPoints()
        {
            var tower = new TowerAttr { Points = 20 };
            // AddPoints returns PointsArray: the free pool first, then the four stats, with stats
            // 1 to 4 landing in slots 1 to 4. Stat 9 matches none of them, yet the expected array
            // still shows the free 6 gone.
            Assert.Equal(new[] { 18, 2, 0, 0, 0 }, tower.AddPoints(1, 2));
            Assert.Equal(new[] { 15, 2, 3, 0, 0 }, tower.AddPoints(2, 3));
            Assert.Equal(new[] { 11, 2, 3, 4, 0 }, tower.AddPoints(3, 4));
            Assert.Equal(new[] { 6, 2, 3, 4, 5 }, tower.AddPoints(4, 5));
            Assert.Equal(new[] { 0, 2, 3, 4, 5 }, tower.AddPoints(9, 6));
            Assert.Equal(new[] { 0, 2, 3, 4, 5 }, tower.PointsArray());

            tower.LevelUp();
            Assert.Equal(new[] { 2, 4, 3, 4, 5, 6 }, tower.ToLevelUpArray());

            // IsHasSkillId checks SkillList membership, so adding 3 turns it true.
            Assert.False(tower.IsHasSkillId(3));
            tower.SkillList.Add(3);
            Assert.True(tower.IsHasSkillId(3));
        }

        [Fact]
        public void TalentsCloseTheirGapToTheMaximumAndStopThere()
        {
            var tower = new TowerAttr();
            // Each gain is a fraction of the gap to 1.5: 1 + 0.5 * 0.2 = 1.1, then 1.1 + 0.4 * 0.2
            // = 1.18. A fraction of 3 stops at 1.5. Six-digit precision absorbs float rounding.
            Assert.Equal(1.1, tower.AddHpTalent(0.2f), 6);
            Assert.Equal(1.18, tower.AddHpTalent(0.2f), 6);
            Assert.Equal(1.5, tower.AddHpTalent(3f));

            Assert.Equal(1.25, tower.AddAtkTalent(0.5f), 6);
            Assert.Equal(1.5, tower.AddSpeedTalent(1f));
            Assert.Equal(1.05, tower.AddRoundTalent(0.1f), 6);
            Assert.Equal(1.5, tower.HpTalent);
            Assert.Equal(1.25, tower.AtkTalent, 6);
            Assert.Equal(1.5, tower.SpeedTalent);
            Assert.Equal(1.05, tower.RoundTalent, 6);
        }

        [Fact]
        public void EachWashItemRefundsItsShareOfItsOwnStat()
        {
            var washes = new Func<TowerAttr, int, int[]>[]
            {
                (t, id) => t.WashHpPoints(id),
                (t, id) => t.WashAtkPoints(id),
                (t, id) => t.WashSpeedPoints(id),
                (t, id) => t.WashRoundPoints(id),
            };
            // Runs the same trace for each stat. The tower spends all 115 free points, so the
            // target stat holds 120 and the free pool 0.
            for (var stat = 0; stat < washes.Length; stat++)
            {
                var tower = new TowerAttr { Points = 115, HpPoints = 5, AtkPoints = 5, SpeedPoints = 5, RoundPoints = 5 };
                tower.AddPoints(stat + 1, 115);
                var wash = washes[stat];

                // Each result is the free pool, then the washed stat. 500051 refunds one, 500052
                // takes 50 (119 to 69), 500054 changes nothing and 500053 refunds the rest. Once
                // the stat is empty, every item leaves it at zero.
                Assert.Equal(new[] { 1, 119 }, wash(tower, 500051));
                Assert.Equal(new[] { 51, 69 }, wash(tower, 500052));
                Assert.Equal(new[] { 51, 69 }, wash(tower, 500054));
                Assert.Equal(new[] { 120, 0 }, wash(tower, 500053));
                Assert.Equal(new[] { 120, 0 }, wash(tower, 500051));
                Assert.Equal(new[] { 120, 0 }, wash(tower, 500052));

                // With only 30 in the stat, 500052 refunds just those 30. The other three stats
                // keep their 5.
                tower.AddPoints(stat + 1, 30);
                Assert.Equal(new[] { 120, 0 }, wash(tower, 500052));
                var expected = new[] { 120, 5, 5, 5, 5 };
                expected[stat + 1] = 0;
                Assert.Equal(expected, tower.PointsArray());
            }
        }

        [Fact]
        public void EachResponseCollectsRewardsThroughItsOwnFilter()
        {
            // The drops mix a zero id, a zero count, a negative id and a negative count, so each
            // filter shows in which entries survive.
            var drops = new Dictionary<int, int> { { 0, 4 }, { 101161, 0 }, { -7, 2 }, { 100131, -3 }, { 500051, 2 } };
            var all = new Dictionary<int, int>(drops);
            var nonZero = new Dictionary<int, int> { { -7, 2 }, { 100131, -3 }, { 500051, 2 } };
            var positive = new Dictionary<int, int> { { 500051, 2 } };

            var battle = new BattleResponse();
            // BattleResponse keeps every entry and sums repeats (-3 - 1 = -4). A null dictionary
            // throws.
            battle.DicHandling(drops);
            Assert.Equal(all, battle.ItemDic);
            battle.DicHandling(100131, -1);
            Assert.Equal(-4, battle.ItemDic[100131]);
            Assert.Throws<NullReferenceException>(() => battle.DicHandling(null));

            var bossEnd = new BossEndResponse();
            // BossEndResponse and GreenCircleResponse drop only zero counts and keep the negative
            // id and the negative count.
            bossEnd.DicHandling(drops);
            Assert.Equal(nonZero, bossEnd.ItemDic);
            var greenCircle = new GreenCircleResponse();
            greenCircle.DicHandling(drops);
            Assert.Equal(nonZero, greenCircle.ItemDic);

            var code = new CodeResponse();
            // CodeResponse, ExchangeResponse and PangolinResponse keep only positive ids with
            // positive counts. PangolinResponse sums its two calls to 4.
            code.DicHandling(drops);
            Assert.Equal(positive, code.ItemDic);
            var exchange = new ExchangeResponse();
            exchange.DicHandling(drops);
            Assert.Equal(positive, exchange.ItemDic);
            var pangolin = new PangolinResponse();
            pangolin.DicHandling(drops);
            pangolin.DicHandling(drops);
            Assert.Equal(new Dictionary<int, int> { { 500051, 4 } }, pangolin.ItemDic);

            // These five responses ignore null and keep what they already hold.
            bossEnd.DicHandling(null);
            greenCircle.DicHandling(null);
            code.DicHandling(null);
            exchange.DicHandling(null);
            pangolin.DicHandling(null);
            Assert.Equal(nonZero, bossEnd.ItemDic);
            Assert.Equal(positive, exchange.ItemDic);
        }
    }
}
