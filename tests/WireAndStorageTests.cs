/*
 * Pins the MessagePack layout of the shared contracts and the BSON form of stored documents.
 * RoundTrip serialises and deserialises with default MessagePack options. Json turns the same
 * bytes into JSON text so exact array positions can be asserted. The tests check four things:
 * keyed members survive a round trip, unused keys appear as nil slots, _id, the password and
 * IgnoreData never go on the wire, and BSON stores the account but not IgnoreData.
 */
using System;
using System.Collections.Generic;
using MessagePack;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using Xunit;

namespace ChatApp.Shared.Tests
{
    /// <summary>
    /// J1 (MessagePack wire layout) and J2 (BSON storage).
    /// </summary>
    public class WireAndStorageTests
    {
        private static T RoundTrip<T>(T value)
        {
            // Deserialising freshly serialised bytes brings back only what the keyed layout
            // carries. Anything not keyed returns at its default.
            return MessagePackSerializer.Deserialize<T>(MessagePackSerializer.Serialize(value));
        }

        private static string Json<T>(T value)
        {
            // ConvertToJson writes array contracts in key order, so a null marks an unused key
            // index.
            return MessagePackSerializer.ConvertToJson(MessagePackSerializer.Serialize(value));
        }

        [Fact]
        public void EveryContractRoundTripsItsKeyedMembers()
        {
            // A levelled tower, a skill, a battle counter and gold make the round trip prove
            // nested data, not just constructor defaults.
            var player = new Player("alice", "pw", "Alice");
            player.TowersData[2].LevelUp();
            player.TowersData[0].SkillList.Add(7);
            player.BattleData.ArenaTimes = 4;
            player.PlayerData.SetGold(250);

            var login = RoundTrip(new LoginResponse { Result = 3, Player = player });
            Assert.Equal(3, login.Result);
            Assert.Equal("alice", login.Player.Username);
            Assert.Equal("Alice", login.Player.Nickname);
            Assert.Equal(250, login.Player.PlayerData.Gold);
            Assert.Equal(3, login.Player.PlayerData.ItemCount(101161));
            Assert.Equal(4, login.Player.BattleData.ArenaTimes);
            // LevelArray after the trip shows that TowersData keeps its order.
            Assert.Equal(new[] { 1, 1, 2, 1 }, login.Player.LevelArray());
            Assert.True(login.Player.TowersData[0].IsHasSkillId(7));

            var clear = RoundTrip(new ClearResponse { Result = 1, ResurrectionCount = 2, Player = player });
            Assert.Equal(2, clear.ResurrectionCount);
            Assert.Equal("alice", clear.Player.Username);

            var page = new PageModel { Total = 1, HasNext = true, PageSize = 20 };
            page.Players.Add(player);
            page = RoundTrip(page);
            Assert.True(page.HasNext);
            Assert.Equal(20, page.PageSize);
            Assert.Equal("Alice", Assert.Single(page.Players).Nickname);

            var battle = new BattleResponse { Result = 1, GetGold = 30 };
            battle.DicHandling(101161, 2);
            battle = RoundTrip(battle);
            Assert.Equal(30, battle.GetGold);
            Assert.Equal(2, battle.ItemDic[101161]);

            var bossEnd = RoundTrip(new BossEndResponse { CodeStr = "code", FhbAmount = 5 });
            Assert.Equal("code", bossEnd.CodeStr);
            Assert.Equal(5, bossEnd.FhbAmount);

            Assert.Equal(9, RoundTrip(new CodeResponse { Layers = 9 }).Layers);
            Assert.Equal(-1, RoundTrip(new ConvertResponse { Result = -1, Voucher = 8 }).Result);
            Assert.Equal(12, RoundTrip(new ExchangeResponse { AllCostVoucher = 12 }).AllCostVoucher);

            var bundle = RoundTrip(new BundleResponse { RewardTypes = new[] { 1, 2 }, RewardNums = new[] { 3, 4 }, Desc = "d" });
            Assert.Equal(new[] { 3, 4 }, bundle.RewardNums);
            Assert.Equal("d", bundle.Desc);

            Assert.Equal(new[] { 2, 5 }, RoundTrip(new LevelUpResponse { Gold = 6, LevelUpArray = new[] { 2, 5 } }).LevelUpArray);
            Assert.Equal(4, RoundTrip(new GreenCircleResponse { GreenCircleTimes = 4 }).GreenCircleTimes);

            var pangolin = new PangolinResponse { Result = 1 };
            pangolin.Rewarded.Add(2);
            pangolin.DicHandling(new Dictionary<int, int> { { 500051, 1 } });
            pangolin = RoundTrip(pangolin);
            Assert.Equal(new[] { 2 }, pangolin.Rewarded);
            Assert.Equal(1, pangolin.ItemDic[500051]);
            Assert.Equal(7, RoundTrip(new PangolinEndResponse { GetVoucher = 7 }).GetVoucher);

            var expire = new DateTime(2026, 5, 1, 8, 0, 0, DateTimeKind.Utc);
            var product = RoundTrip(new Product { ItemId = 500052, CurrentPrice = 40, ExpireDate = expire, IsShow = true });
            Assert.Equal(500052, product.ItemId);
            // The date is compared in UTC so the check does not depend on the Kind that
            // MessagePack returns.
            Assert.Equal(expire, product.ExpireDate.ToUniversalTime());
            Assert.True(product.IsShow);

            Assert.Equal(1.5f, RoundTrip(new PriceModel { Price = 2f, CurPrice = 1.5f }).CurPrice);
        }

        [Fact]
        public void LayoutLeavesNilSlotsAndNeverSendsIdPasswordOrIgnoreData()
        {
            var player = new Player("bob", "secret-password", "Bob") { _id = ObjectId.GenerateNewId() };
            player.IgnoreData.BossEndReward = new BossEndResponse { CodeStr = "ignored-code" };

            var json = Json(new LoginResponse { Result = 1, Player = player });
            // The login array is nil at key 0, Result at 1, then Player as its own array. That
            // array begins with username, nickname, 1000 rank points and layer 1.
            Assert.StartsWith("[null,1,[\"bob\",\"Bob\",1000,1,0,[", json);
            Assert.DoesNotContain("secret-password", json);
            Assert.DoesNotContain("ignored-code", json);
            Assert.DoesNotContain(player._id.ToString(), json);

            var reader = new MessagePackReader(MessagePackSerializer.Serialize(player));
            // A Player writes a ten-element array header.
            Assert.Equal(10, reader.ReadArrayHeader());

            Assert.Equal("[null,null,1,1,1,1,1,1,false,0,0]", Json(new Battle()));
            // Battle and TowerAttr also leave nil at their unused leading keys.
            Assert.StartsWith("[null,1,1,0,0,0,0,999,", Json(new TowerAttr()));
            Assert.Equal("[null,6,[2]]", Json(new LevelUpResponse { Gold = 6, LevelUpArray = new[] { 2 } }));
            Assert.Equal("[null,4,{}]", Json(new GreenCircleResponse { GreenCircleTimes = 4 }));

            var product = new Product { _id = ObjectId.GenerateNewId(), Amount = 3 };
            reader = new MessagePackReader(MessagePackSerializer.Serialize(product));
            // The product header has nine elements and Amount comes first, so _id takes no slot.
            Assert.Equal(9, reader.ReadArrayHeader());
            Assert.Equal(3, reader.ReadInt32());

            var back = RoundTrip(player);
            // Members left off the wire come back as defaults: an empty ObjectId, an empty
            // password string and no BossEndReward.
            Assert.Equal(ObjectId.Empty, back._id);
            Assert.Equal(string.Empty, back.AccountData.Password);
            Assert.Null(back.IgnoreData.BossEndReward);
        }

        [Fact]
        public void PlayerStoresAccountButNotIgnoreDataAndItemsAsArrayOfArrays()
        {
            var player = new Player("carol", "pw-carol", "Carol");
            player.IgnoreData.IsGoingBoss = true;

            // ToBsonDocument stores AccountData with the password, omits IgnoreData and writes
            // PlayerStatus as an int32. ItemDic becomes an array of [key, value] arrays, with
            // [101161, 3] first.
            var document = player.ToBsonDocument();
            Assert.False(document.Contains("IgnoreData"));
            var account = document["AccountData"].AsBsonDocument;
            Assert.Equal("pw-carol", account["Password"].AsString);
            Assert.Equal(new BsonInt32(0), account["PlayerStatus"]);
            var items = document["PlayerData"]["ItemDic"].AsBsonArray;
            Assert.Equal(new BsonArray { 101161, 3 }, items[0]);
            Assert.Equal(3, items.Count);

            // Reading back restores the account and items. IsGoingBoss returns to false because
            // IgnoreData was never stored.
            var stored = BsonSerializer.Deserialize<Player>(document);
            Assert.Equal("pw-carol", stored.AccountData.Password);
            Assert.Equal(PlayerStatus.Normal, stored.AccountData.PlayerStatus);
            Assert.Equal(player.PlayerData.ItemDic, stored.PlayerData.ItemDic);
            Assert.False(stored.IgnoreData.IsGoingBoss);
        }

        [Fact]
        public void ProductExpireDateReadsBackAsTheSameLocalTime()
        {
            // BSON keeps dates in UTC. Reading back must give Local kind and the same value, so a
            // local expiry is not shifted by the time zone offset.
            var expire = new DateTime(2026, 7, 1, 9, 30, 0, DateTimeKind.Local);
            var product = new Product { ItemId = 500053, ExpireDate = expire };

            var stored = BsonSerializer.Deserialize<Product>(product.ToBsonDocument());

            Assert.Equal(DateTimeKind.Local, stored.ExpireDate.Kind);
            Assert.Equal(expire, stored.ExpireDate);
            Assert.Equal(500053, stored.ItemId);
        }
    }
}
