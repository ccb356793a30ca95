/*
 * Builds lists of FriendInfo for the UI from server RPCs and social networks. The work runs as
 * coroutines that report through callbacks. RequestParty looks up the game friend ids, while
 * RequestFriends adds the player's own social identity and the social friends mapped to game
 * accounts. Entries are merged by player_id, and each merge keeps the from_game flag of the
 * earlier entry. A completed request replaces last_friends_list, which SocRelate then searches by
 * social id. Combine groups the players from an RPC with their equipment and boosters, optionally
 * keeping only the latest login per social id.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace game
{
    public static class FriendsAPI
    {
        public enum SocRelation
        {
            CANT_TELL,
            SOC_FRIEND,
            NOT_FRIEND,
            /// <summary>
            /// SOC_UNDEFINED is an alias with the same value as CANT_TELL.
            /// </summary>
            SOC_UNDEFINED = CANT_TELL
        }
        /// <summary>
        /// Stays null until the first request completes. Each completed request then replaces it
        /// whole.
        /// </summary>
        static List<FriendInfo> last_friends_list = null;

        public delegate void OnFriendsCb(List<FriendInfo> list);
        public delegate void OnFriendsCbEx(List<FriendInfo> list, int errors_count);

        static void CompleteFriendsReq(OnFriendsCbEx cb, List<FriendInfo> res, int errors)
        {
            last_friends_list = res;
            if(cb != null)
                cb(res, errors);
        }

        public static SocRelation SocRelate(string soc_id)
        {
            // An empty id gives NOT_FRIEND even before any list is cached. Because the cached list
            // also holds the player's own entry, his own social id gives SOC_FRIEND.
            if(string.IsNullOrEmpty(soc_id))
                return SocRelation.NOT_FRIEND;
            if(last_friends_list == null)
                return SocRelation.CANT_TELL;
            for(int i=0; i<last_friends_list.Count; i+= 1)
            {
                if(last_friends_list[i].soc_id == soc_id)
                    return SocRelation.SOC_FRIEND;
            }
            return SocRelation.NOT_FRIEND;
        }
    
        public static IEnumerator RequestParty(OnFriendsCbEx cb)  // for friends only list of me friends
        {
            List<FriendInfo> res = new List<FriendInfo>(FriendsList.Count);
            int errors = 0;
            // Waits for the nested lookup to finish. A null list means the RPC failed, and that is
            // counted as one error.
            yield return G.self.StartCoroutine(MapIdsToFriends(FriendsList.All, delegate(List<FriendInfo> list) {
                if(list != null)
                    Merge(res, list);
                else errors += 1;
            }));
            {
                // The player is merged last, so his fresh entry replaces any copy returned for his
                // id, though the earlier from_game value still wins.
                FriendInfo me = FriendInfo.Make(G.self.player);
                // The player heads his own party (the tavern lists the party from_game, with him).
                me.from_game = true;
                Merge(res, me);
                CompleteFriendsReq(cb, res, errors);
            }
            yield return null;
        }
        public static IEnumerator RequestFriends(OnFriendsCbEx cb)  // for _all_ friends(from me and from game)
        {
            List<FriendInfo> res = new List<FriendInfo>(FriendsList.Count);
            int errors = 0;
            // Cleared by whichever inner callback finishes the request. The loop at the end keeps
            // the coroutine alive until then.
            bool in_progress = true;

            {
                FriendInfo me = FriendInfo.Make(G.self.player);
                // Added first so the list holds the player even if GetMe fails. On success the
                // same object is filled in and merged again, which leaves one entry.
                Merge(res, me);
                G.self.all_soc_nets.GetMe(SocCombiner.RUN_UNTIL_SUCCESS, delegate(SocNetResult err, List<SocNetFriend> friends, int req_code) {
                    if(err == SocNetResult.SUCCESS && friends != null)
                    {
                        me.soc_id = friends[0].id;
                        me.soc_name = friends[0].name.Unescape();
                        me.from_soc = true;
                        Merge(res, me);
                    }
                    else errors += G.self.all_soc_nets.errors;
                    // Friends are requested whatever GetMe returned. Failures add the network
                    // combiner's error count.
                    G.self.all_soc_nets.GetFriends(SocCombiner.RUN_ALL, delegate(SocNetResult err2, List<SocNetFriend> friends2, int req_code2) {
                        if(err2 != SocNetResult.SUCCESS || friends2 == null)
                        {
                            errors += G.self.all_soc_nets.errors;
                            in_progress = false;
                            CompleteFriendsReq(cb, res, errors);
                            return;
                        }
                        // Started without waiting, and its callback completes the request and
                        // clears in_progress.
                        G.self.StartCoroutine(MapFriendsToPlayers(friends2, delegate(List<FriendInfo> list) {
                            if(list != null)
                                Merge(res, list);
                            else errors += 1;
                            in_progress = false;
                            CompleteFriendsReq(cb, res, errors);
                        }));
                    });
                });
            }
            while(in_progress)
                yield return null;
        }
        
        static IEnumerator MapIdsToFriends(IList<uint> ids, OnFriendsCb cb)
        {
            var p = new RPC_GET_PLAYERS_INFO_BY_IDS();
            p.req.ticket = G.RPC_TICKET;
            p.req.player_ids.AddRange(ids);
            yield return G.self.StartCoroutine(G.self.rpc.Call(p));
            if(p.isFailed())
            {
                // Passes null rather than an empty list, so callers can count the failure.
                cb(null);
                yield break;
            }
            var players = p.rsp.players;
            var equipment = p.rsp.equip_players;
            var boosters = p.rsp.boosters;
            List<FriendInfo> list = new List<FriendInfo>();
            Combine(players, equipment, boosters, list);
            for(int i=0; i<list.Count; i+=1)
                list[i].from_game = true;
            cb(list);
        }

        static void Merge(List<FriendInfo> list, FriendInfo fi)
        {
            for(int i=0; i<list.Count; i+=1)
            {
                var f = list[i];
                // A matching player_id is replaced by the new entry, but the new entry takes the
                // old entry's from_game. For example, a game friend with from_game true that is
                // later merged from social data stays from_game true.
                if(f.player_id == fi.player_id)
                {
                    list[i] = fi;
                    list[i].from_game = f.from_game;
                    return;
                } 
            }
            list.Add(fi); // different merge
        }

        static void Merge(List<FriendInfo> dst, IList<FriendInfo> src)
        {
            for(int i=0; i<src.Count; i+=1)
                Merge(dst, src[i]);
        }

        static FriendInfo MakeFriendInfo(DataPlayer tmp, List<DataItem> equipment, List<DataBooster> boosters)
        {
            var tmp_data = new DataSomePlayer();
            tmp_data.player = tmp;
 
            // Matches items and boosters by player id only. Boosters must not be null here.
            for(int j=0; j<equipment.Count; j+=1)
            {
                if(tmp_data.player.id != equipment[j].player_id)
                    continue;
                tmp_data.equip.Add(equipment[j]);
            }

            for(int j=0; j<boosters.Count; j+=1)
            {
                if(tmp_data.player.id != boosters[j].player_id)
                    continue;
                tmp_data.boosters.Add(boosters[j]);
            }
            return FriendInfo.Make(tmp_data);
        }

        /// <summary>
        /// Shared scratch storage, cleared on each Combine. The key list keeps the order in which
        /// social ids were first seen, for the output.
        /// </summary>
        static List<string> soc2player_keys = new List<string>();
        static Dictionary<string, DataPlayer> soc2player = new Dictionary<string, DataPlayer>();
        static void Combine(List<DataPlayer> list, List<DataItem> equipment, List<DataBooster> boosters, List<FriendInfo> res, bool only_freshest = false)
        {
            soc2player.Clear();
            soc2player_keys.Clear();
            for(int i=0; i<list.Count; i+=1)
            {
                DataPlayer tmp = list[i];
                string soc_id = tmp.GetSocId();
                // When one social id has several accounts, the one with the latest login_time
                // wins. For example, A at 100 then B at 200 keeps B, and B then A also keeps B. On
                // equal times the later record wins. In this mode, players with no social id are
                // not added.
                if(only_freshest && soc_id.Length > 0)
                {
                    if(soc2player.ContainsKey(soc_id) && soc2player[soc_id].login_time > tmp.login_time)
                        continue; // do nothing, else if(login_time is same)
                    if(!soc2player.ContainsKey(soc_id))
                        soc2player_keys.Add(soc_id);
                    soc2player[soc_id] = tmp;
                }
                if(!only_freshest)
                    res.Add(MakeFriendInfo(tmp, equipment, boosters));
            }
            if(only_freshest)
            {
                for(int i=0; i<soc2player_keys.Count; i+=1)
                {
                    res.Add(MakeFriendInfo(soc2player[soc2player_keys[i]], equipment, boosters));
                }
            }
        }
        public static IEnumerator MapFriendsToPlayers(List<SocNetFriend> friends, OnFriendsCb cb)
        {
            var p = new RPC_GET_PLAYERS_INFO();
            p.req.ticket = G.RPC_TICKET;
            // Sends every friend's social id in one request.
            p.req.soc_nets = 3;
            for(int i=0; i<friends.Count; i+=1)
                p.req.soc_ids.Add(friends[i].id);
            yield return G.self.StartCoroutine(G.self.rpc.Call(p));
            if(p.isFailed()) // actually fail
            {
                cb(null);
                yield break;
            }
            var players = p.rsp.players;
            var equipment = p.rsp.equip_players;
            var boosters = p.rsp.boosters;
            List<FriendInfo> list = new List<FriendInfo>();
            Combine(players, equipment, boosters, list, true);
            // Copies each social friend's unescaped name onto every merged player with that social
            // id.
            for(int i=0; i<friends.Count; i+=1)
            {
                for(int j=0; j<list.Count; j+=1)
                {
                    if(list[j].soc_id == friends[i].id)
                        list[j].soc_name = friends[i].name.Unescape();
                }
            }
            for(int i=0; i<list.Count; i+=1)
                list[i].from_soc = true;
            cb(list);
        }

        public static IEnumerator RequestOnlinePlayers(int limit, List<FriendInfo> lst)
        {
            if(!Settings.USE_SERVER)
                yield break;
            RPC_GET_ONLINE_PLAYERS_INFO p = MetaPool.Reuse<RPC_GET_ONLINE_PLAYERS_INFO>();
            p.req.ticket = G.RPC_TICKET;
            p.req.limit = (uint)limit;
            // For example, a total power of 1001 gives 1001 * 3 / 4 = 750.75, which is sent as
            // 750.
            p.req.rating = (uint)(G.self.player.TotalPower() * 3f / 4);
            yield return G.self.StartCoroutine(G.self.rpc.Call(p));
            MetaPool.Release(p);
            if(p.isFailed())
                yield break;
            var players = p.rsp.players;
            var equip_players = p.rsp.equip_players;
            var boosters = p.rsp.boosters;
            // Appends to the caller's list without clearing it. Each player is given its own
            // equipment and boosters, matched by id, and is marked from_game.
            for(int i=0; i<players.Count; i+=1)
            {
                DataSomePlayer player = new DataSomePlayer();
                player.player = players[i];
                for(int j=0; j<equip_players.Count; j+=1)
                {
                    if(player.player.id != equip_players[j].player_id)
                        continue;
                    player.equip.Add(equip_players[j]);
                }
                for(int j=0; j<boosters.Count; j+=1)
                {
                    if(player.player.id != boosters[j].player_id)
                        continue;
                    player.boosters.Add(boosters[j]);
                }
                lst.Add(FriendInfo.Make(player));
                lst[lst.Count - 1].from_game = true;
            }
        }
    }
}
