/*
 * Carries one page of players plus paging metadata for MessagePack transfer. The counts and flags
 * are plain settable values that whoever fills the page must keep consistent. Players starts as an
 * empty list, so an empty page has no null list.
 */
using System.Collections.Generic;
using MessagePack;

namespace ChatApp.Shared
{
    [MessagePackObject]
    public class PageModel
    {
        [Key(0)] public int Total { get; set; }

        [Key(1)] public bool HasNext { get; set; }

        [Key(2)] public bool HasPrev { get; set; }

        [Key(3)] public int PageIndex { get; set; }

        [Key(4)] public int PageSize { get; set; }

        [Key(5)] public int TotalPage { get; set; }

        [Key(6)] public List<Player> Players { get; set; }

        public PageModel()
        {
            Players = new List<Player>();
        }
    }
}
