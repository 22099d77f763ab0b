/*
 * Base class with a Mongo ObjectId that MessagePack skips, so it is not sent in messages.
 */
using MessagePack;
using MongoDB.Bson;

namespace ChatApp.Shared
{
    public class MongoId
    {
        [IgnoreMember]
        public ObjectId _id { get; set; }
    }
}
