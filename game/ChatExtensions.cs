/*
 * Extension methods that give typed access to the generated chat structs: the raw integer fields
 * of events, messages and room ids are cast to their enums, and room ids are built, compared and
 * queried. A room id is read by its type: a global room keeps its locale in id and its partition
 * in id2, a private room holds two ordered player ids, and a guild room holds the guild id with
 * id2 zero. The Init methods and SetPartition assign fields on the given id and return it, so they
 * chain after construction.
 */
using System;

namespace game
{
    public static class ChatExtensions
    {
        public static ChatEvent Type(this NetChatEvent ev)
        {
            return (ChatEvent)ev.code;
        }

        public static ChatArg Arg(this NetChatEvent ev)
        {
            return (ChatArg)((int)ev.arg);
        }

        public static ChatMsgType Type(this NetChatMsg m)
        {
            return (ChatMsgType)m.type;
        }

        public static DateTime Time(this NetChatMsg m)
        {
            return m.time.ToDateTime();
        }

        public static ChatRoomType Type(this NetChatRoomId rid)
        {
            return (ChatRoomType)rid.type;
        }

        /// <summary>
        /// All global rooms compare equal whatever their partition or locale. Other types need both
        /// ids to match.
        /// </summary>
        public static bool IsEqual(this NetChatRoomId rid, NetChatRoomId other_rid)
        {
            // Type is compared first, so a global id and a private id never match even when their
            // id fields are equal.
            if (rid.type != other_rid.type)
                return false;
            if (rid.Type() == ChatRoomType.Global)
                return true;
            return (rid.id == other_rid.id) && (rid.id2 == other_rid.id2);
        }

        public static NetChatRoomId InitGlobal(this NetChatRoomId rid, uint partition_id)
        {
            // Only type and id2 are written; id keeps whatever value the given id already had, and
            // GetLocale later returns that value.
            rid.type = (int)ChatRoomType.Global;
            rid.id2 = partition_id;
            return rid;
        }

        /// <summary>
        /// The two pids are ordered, smaller first, so both participants build the same room id.
        /// For example, (7,3) and (3,7) both give id=3, id2=7.
        /// </summary>
        public static NetChatRoomId InitPrivate(this NetChatRoomId rid, uint pid, uint other_pid)
        {
            rid.type = (int)ChatRoomType.Private;
            uint first_pid  = pid;
            uint second_pid = other_pid;
            if (other_pid < pid)
            {
                first_pid = other_pid;
                second_pid = pid;
            }
            rid.id = first_pid;
            rid.id2 = second_pid;
            return rid;
        }

        public static NetChatRoomId InitGuild(this NetChatRoomId rid, uint gid)
        {
            rid.type = (int)ChatRoomType.Guild;
            rid.id = gid;
            rid.id2 = 0;
            return rid;
        }

        public static bool IsPartitioned(this NetChatRoomId rid)
        {
            // A partition of 0 counts as unpartitioned, so a global id built with InitGlobal(0)
            // returns false here.
            return (rid.type == (int)ChatRoomType.Global) && (rid.id2 != 0);
        }

        public static bool IsPrivateWith(this NetChatRoomId rid, uint pid)
        {
            // Either slot is checked because InitPrivate may store the given pid as id or as id2,
            // depending on which pid is smaller.
            return (rid.Type() == ChatRoomType.Private) && ((rid.id == pid) || (rid.id2 == pid));
        }

        public static bool IsPrivate(this NetChatRoomId rid)
        {
            return rid.Type() == ChatRoomType.Private;
        }

        public static bool IsGlobal(this NetChatRoomId rid)
        {
            return rid.Type() == ChatRoomType.Global;
        }

        public static NetChatRoomId SetPartition(this NetChatRoomId rid, uint partition_id)
        {
            // The type is not checked, so this also overwrites id2 on private and guild ids.
            rid.id2 = partition_id;
            return rid;
        }

        public static uint GetPartition(this NetChatRoomId rid)
        {
            return rid.id2;
        }

        public static uint GetLocale(this NetChatRoomId rid)
        {
            return rid.id;
        }

        public static string Str(this NetChatRoomId rid)
        {
            // For example, a global id with id 0 and id2 3 gives "Global,0,3".
            return "" + (ChatRoomType)rid.type + "," + rid.id + "," + rid.id2;
        }

        /// <summary>
        /// Returns the partition of the first global room in the list, or 0 when none is stored.
        /// </summary>
        public static uint FindGlobalRoomPartition(this DataChatLastRooms data)
        {
            for (int i = 0; i < data.rooms.Count; ++i)
            {
                var r = data.rooms[i];
                if (r.id.IsGlobal() == false) continue;
                return r.id.GetPartition();
            }
            return 0;
        }
    }
}
