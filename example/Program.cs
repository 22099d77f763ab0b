using System;
using ChatApp.Shared;
using MessagePack;
using MongoDB.Bson;

namespace ChatApp.Shared.Example
{
    /// <summary>
    /// A server's view of one climb: a new player wins a battle, collects its drops, levels a tower,
    /// and is then sent to the client and stored.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var player = new Player("alice", "s3cret", "Alice");

            var battle = new BattleResponse { Result = 0, GetGold = 120 };
            battle.DicHandling(500051, 2);
            battle.DicHandling(101161, 1);
            player.PlayerData.SetGold(battle.GetGold);
            player.PlayerData.DicHandling(battle.ItemDic);

            var tower = player.TowersData[0];
            tower.LevelUp();
            tower.AddPoints(1, 2);

            var bytes = MessagePackSerializer.Serialize(new LoginResponse { Result = 1, Player = player });
            Console.WriteLine("LoginResponse sent: " + MessagePackSerializer.ConvertToJson(bytes));
            Console.WriteLine("Player stored: " + player.ToBsonDocument().ToJson());
        }
    }
}
