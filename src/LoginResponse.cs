/*
 * Login result message holding a result code and the player's data, keyed from 1.
 */
using MessagePack;

namespace ChatApp.Shared
{

    /// <summary>
    ///     login info
    /// </summary>
    [MessagePackObject]
    public class LoginResponse
    {
        [Key(1)] public int Result { get; set; }

        [Key(2)] public Player Player { get; set; }
    }
}
