/*
 * Keeps the client-side state of the PvP arena and drives its server exchanges: login, opponent
 * list, starting and ending fights, buying attempts, marking log entries seen, and hiring a
 * companion for arena fights. Server calls run as coroutines on G.self, take a pooled RPC object
 * from MetaPool, and most of them show a retry dialog through ResolveConnectionError when they
 * fail. A fight starts when Fight or Revenge stores current_opponent and InitiateFight sets enemy0
 * and enemy1; IsInFight depends on those two, EndFight reports the result, and Reset clears them.
 * Load must run before any CallRPCMeasured call, because it creates the timer those calls use.
 * Changes to stats and to the log are announced through OnEvent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
  public static class PvpArena
  {
    /// <summary>
    /// Status values read from rsp.status by InitiateFight and InitiateEndFight. Any status those
    /// methods do not match is handled as success.
    /// </summary>
    public const int RESP_OK = 0;
    public const int RESP_NOT_LOGGED_IN = 1;
    public const int RESP_NO_ATTEMPTS_LEFT = 2;
    public const int RESP_ALREADY_FIGHTING = 3;
    public const int RESP_NO_ACTIVE_FIGHT = 4;
    public const int RESP_INVALID_OPPONENT = 5;

    /// <summary>
    /// Notifications passed to OnEvent subscribers through CallOnEvent.
    /// </summary>
    public enum Event
    {
      STATS_UPDATED,
      FRIEND_UPDATED,
      RAN_OUT_OF_ATTEMPTS,
      FIGHT_LOG_UPDATED,
      OVERTIME_REQUEST,
      OVERTIME_REQUEST_COMPLETE
    }
    
    /// <summary>
    /// Arena companion held in the PVP_FRIEND companion slot. The id of the last hired player is
    /// kept in player memory, so it outlives Dissmiss.
    /// </summary>
    public static class Friend
    {
      /// <summary>
      /// Key under which Hire stores the hired player's id as a string; GetLastHiredId parses it
      /// back.
      /// </summary>
      static readonly VarName last_player_id_var = new VarName("PVP_ARENA_LAST_COMPANION_ID");

      static CompanionSlot GetSlot()
      {
        return FriendHelper.GetCompanionSlot(EnumCompanionKind.PVP_FRIEND);
      }

      public static void Hire(FriendInfo finfo)
      {
        // The second argument sets how long the slot stays hired; GetTimeLeft later counts
        // expiration_stamp down against G.time_stamp.
        GetSlot().Hire(finfo, 86400u);
        // MakePlayerSnapshot also forces a save, so the new hire is saved along with the snapshot.
        MakePlayerSnapshot();
        G.self.pmemory.Set(last_player_id_var, (DynVal)finfo.player_id.ToString());
        PvpArena.CallOnEvent(PvpArena.Event.FRIEND_UPDATED);
      }

      public static FriendInfo GetFriendInfo()
      {
        return GetSlot().GetFriendInfo();
      }

      public static bool Exists()
      {
        return GetSlot().Exists();
      }

      /// <summary>
      /// A slot can exist but be expired, so IsHired needs both an entry and a nonzero time left.
      /// </summary>
      public static bool IsHired()
      {
        return Exists() && GetTimeLeft() != 0;
      }

      public static bool IsHired(uint player_id)
      {
        return IsHired() && GetFriendInfo().player_id == player_id;
      }

      /// <summary>
      /// Checks that the companion is actually present in play: it scans G.self.units for a
      /// Character whose id equals the hired player's id and whose party is FRIEND. It returns
      /// false when the slot holds no friend info.
      /// </summary>
      public static bool Active()
      {
        FriendInfo finfo = GetFriendInfo();
        if (finfo == null)
          return false;
        var uid = finfo.player_id;
        foreach (Unit unit in G.self.units)
        {
          Character ch = unit as Character;
          if (ch == null)
            continue;
          if (ch.id == uid && unit.combat.party == EnumParty.FRIEND)
            return true;
        }
        return false;
      }

      public static void Dissmiss()
      {
        // Only the slot is cleared; the last hired id in pmemory stays.
        GetSlot().Remove();
        PvpArena.CallOnEvent(PvpArena.Event.FRIEND_UPDATED);
      }

      public static bool CanHire(FriendInfo candidate)
      {
        // A candidate is rejected if it is flagged newer_version, if it is the local player, or if
        // its rating exceeds the local player's total power. For example, rating 1200 against
        // power 1000 fails, and 1000 against 1000 passes.
        return !candidate.newer_version &&
               candidate.player_id != G.PLAYER_ID &&
               candidate.rating <= G.self.player.TotalPower();
      }

      public static uint GetTimeLeft()
      {
        // The expired case is checked first so the unsigned subtraction cannot wrap. For example,
        // expiration 5000 at time_stamp 4200 gives 800, and at 5000 or later it gives 0.
        var expiration_stamp = GetSlot().expiration_stamp;
        if (expiration_stamp <= G.time_stamp)
          return 0;
        return expiration_stamp - (uint)G.time_stamp;
      }

      public static uint GetLastHiredId()
      {
        // Returns 0 when nothing is stored. It also returns 0 when the stored string does not
        // parse, because TryParse leaves lastcid at 0.
        if (!G.self.pmemory.IsSet(last_player_id_var))
          return 0;
        uint lastcid = 0;
        uint.TryParse((string)G.self.pmemory.Get(last_player_id_var), out lastcid);
        return lastcid;
      }
    }
    
    /// <summary>
    /// Obscured anti-cheat values filled from server state by LoginCoroutine; pvp_rating is also
    /// restored by Load.
    /// </summary>
    public static ObscuredUInt pvp_rating { get; private set; }
    public static ObscuredUInt attack_attempts_left { get; private set; }
    public static ObscuredUInt position_in_top { get; private set; }
    public static ObscuredInt league_id { get; private set; }
    public static ObscuredUInt best_pvp_rating { get; private set; }
    public static ObscuredInt best_league_id { get; private set; }
    /// <summary>
    /// Server timestamps. A value of 0 means not yet received, and GetTimeLeft returns 0 for it.
    /// </summary>
    public static uint season_end_stamp { get; private set; }
    public static uint next_attack_attempt_stamp { get; private set; }
    public static bool logged_in { get; private set; }
    /// <summary>
    /// Created in Load. CallRPCMeasured runs requests through it so that slow requests raise the
    /// overtime events.
    /// </summary>
    static CoroutineTimer coroutine_timer;
    /// <summary>
    /// Set by Fight or Revenge before InitiateFight reads it, and cleared by Reset.
    /// </summary>
    static OpponentSpec current_opponent;
    public static System.Action<Event> OnEvent;

    /// <summary>
    /// One fight log entry, built in LoginCoroutine from the server's defence records. Equality and
    /// hashing use only entry_id, so two objects with the same entry_id match in lists and
    /// dictionaries whatever their other fields hold.
    /// </summary>
    public class FightResult : IEquatable<FightResult>
    {
      public double entry_id;
      public uint opponent_id;
      public int outcome;
      public FriendInfo opponent;
      public FriendInfo opponent_companion;
      public int league_old;
      public int league_new;
      public int seen;
      public bool is_attack;
      public double timestamp;

      public bool Equals(FightResult other)
      {
        return other != null && other.entry_id == entry_id;
      }

      public override bool Equals(object obj)
      {
        return this.Equals(obj as FightResult);
      }

      public override int GetHashCode()
      {
        return entry_id.GetHashCode();
      }
    }
    
    public static class MockFightLog
    {
      static List<FightResult> fake_log = new List<FightResult>();
      
      /// <summary>
      /// Entries held here are put into the log ahead of the server entries on each login.
      /// </summary>
      public static void InsertInto(List<FightResult> real_log)
      {
        real_log.AddRange(fake_log);
      }

      public static void AddEntry()
      {
      }
    }

    public struct OpponentSpec
    {
      public FriendInfo player;
      public FriendInfo companion;
      public DataPvpPossibleOutcomes outcomes;
      /// <summary>
      /// GetOpponentAt can return a spec without a companion or outcomes; IsValid is false in that
      /// case and in the default spec.
      /// </summary>
      public bool IsValid() { return player != null && companion != null && outcomes.Valid(); }
    }

    public static LimitId buy_attempt_limit
    {
      // Counts purchased attempts; BuyAttackAttempt increments it after a successful spend.
      get { return EnumLimit.pvp_arena_buy_attempt.AsId(0u); }
    }

    static CompanionSlot GetPlayerSnapshot()
    {
      return FriendHelper.GetCompanionSlot(EnumCompanionKind.PVP_PLAYER_SNAPSHOT);
    }

    static void MakePlayerSnapshot()
    {
      // Stores a FriendInfo built from the local player in the PVP_PLAYER_SNAPSHOT slot with
      // duration 0, then forces a save.
      GetPlayerSnapshot().Hire(FriendInfo.Make(G.self.player), 0);
      G.self.TrySave(true);
    }

    public static void Fight(int opponent_index, bool debug_force = false)
    {
      // A second Fight call is ignored while a fight is set up, unless debug_force is given.
      if (!debug_force && IsInFight())
        return;
      var opponent_spec = GetOpponentAt(opponent_index);
      // The snapshot of the local player is taken before the fight request goes out.
      MakePlayerSnapshot();
      current_opponent = opponent_spec;
      G.self.StartCoroutine(InitiateFight(debug_force));
    }

    public static void Revenge(FightResult fr, int opponent_league = 0)
    {
      // Builds the spec from a log entry instead of the current opponent list, with opponent_order
      // 0.
      current_opponent = new OpponentSpec();
      current_opponent.player = fr.opponent;
      current_opponent.companion = fr.opponent_companion;
      current_opponent.outcomes.opponent_order = 0;
      // A league of 0 means the player's own league. With league_id 3, Revenge(fr) uses 3 and
      // Revenge(fr, 5) uses 5.
      if (opponent_league == 0)
        current_opponent.outcomes.opponent_league = league_id;
      else
        current_opponent.outcomes.opponent_league = opponent_league;
      G.self.StartCoroutine(InitiateFight(false));
    }

    /// <summary>
    /// Guards EndFight against a second call; only Reset clears it.
    /// </summary>
    static bool fight_ending = false;

    public static void EndFight(bool won)
    {
      if (fight_ending)
        return;
      // The flag is set before the IsInFight check, so calls made outside a fight also set it.
      fight_ending = true;
      if (!IsInFight())
        return;
      G.self.StartCoroutine(InitiateEndFight(won));
    }

    public static bool IsInFight()
    {
      // Because InitiateFight sets both enemies before its request, this is already true while the
      // start request is in flight.
      return enemy0 != null && enemy1 != null;
    }

    public static bool IsOnArena()
    {
      // ARENA_LOC_ID is also the target of GoToArena.
      return G.self.curr_loc_id == ARENA_LOC_ID;
    }

    static readonly uint ARENA_LOC_ID = 256672132u;

    static FriendInfo enemy0 = null;
    static FriendInfo enemy1 = null;

    public static FriendInfo GetEnemyFriendInfo(uint index)
    {
      // Index 0 is the opponent player and index 1 is its companion; any other index gives null.
      if (index == 0)
        return enemy0;
      if (index == 1)
        return enemy1;
      return null;
    }

    public static void Load(DataPlayer data)
    {
      // Only the rating comes from saved data. The league and best values stay at 0 until
      // LoginCoroutine fills them.
      pvp_rating = data.pvp_rating;
      league_id = 0;
      best_pvp_rating = 0;
      best_league_id = 0;
      // Each Load creates a new timer and hooks both overtime handlers to it.
      coroutine_timer = new CoroutineTimer(REQUEST_DURATION_THRESHOLD_SEC);
      coroutine_timer.OnTimeLimitReached += SendOvertimeEvent;
      coroutine_timer.OnInvocationComplete += SendOvertimeCompleteEvent;
    }

    public static void Save(ref DataPlayer data)
    {
      // Only the companion id is saved, and it is 0 when no companion is hired or the hire has
      // expired.
      data.pvp_companion_id = !Friend.IsHired() ? 0 : Friend.GetFriendInfo().player_id;
    }

    static void SendOvertimeEvent()
    {
      CallOnEvent(Event.OVERTIME_REQUEST);
    }

    static void SendOvertimeCompleteEvent(bool request_reached_time_limit)
    {
      // OVERTIME_REQUEST_COMPLETE is raised only for requests that reached the limit, so it
      // follows an earlier OVERTIME_REQUEST.
      if (request_reached_time_limit)
        CallOnEvent(Event.OVERTIME_REQUEST_COMPLETE);
    }
    
    public static void Login()
    {
      // report_errors is false here, so a failed login ends without an error dialog.
      G.self.StartCoroutine(LoginCoroutine(false));
    }

    /// <summary>
    /// Set while a login runs, so a concurrent LoginCoroutine waits for it instead of sending a
    /// second request.
    /// </summary>
    static bool is_logging_in = false;
    /// <summary>
    /// Values for FightResult.seen. MarkFightLogSeen sends one of them and stores it on success.
    /// </summary>
    public static readonly int LOG_NOT_SEEN = 0;
    public static readonly int LOG_SEEN_POPUP = 1;
    public static readonly int LOG_SEEN_WINDOW = 2;
    static readonly float REQUEST_DURATION_THRESHOLD_SEC = 1;

    public static IEnumerator LoginCoroutine(bool report_errors = true)
    {
      // A caller arriving during another login waits for that login to finish and then returns
      // without making its own request.
      if (is_logging_in)
      {
        while (is_logging_in)
          yield return null;
        yield break;
      }
      RPC_PVP_ARENA_LOGIN p;
      while (true)
      {
        // Set again on each attempt because the failure path clears it before the error dialog.
        is_logging_in = true;
        p = MetaPool.Reuse<RPC_PVP_ARENA_LOGIN>();
        p.req.ticket = G.RPC_TICKET;
        p.req.locale = L.SystemLocaleId();
        p.req.companion_exists = Friend.Exists().ToByte();
        p.req.companion_is_fresh = Friend.IsHired().ToByte();
        yield return G.self.StartCoroutine(CallRPCMeasured(p));
        if (p.isSuccess())
          break;
        MetaPool.Release(p);
        is_logging_in = false;
        if (!report_errors)
          yield break;
        ConnectionErrStatus s = new ConnectionErrStatus();
        yield return G.self.StartCoroutine(ResolveConnectionError(s));
        if (!s.ShouldRetry())
          yield break;
      }
      // Only the first state record is used.
      DataPvpArenaState state = p.rsp.state[0];
      pvp_rating = state.pvp_rating;
      attack_attempts_left = state.attack_attempts_left;
      position_in_top = state.position_in_top;
      next_attack_attempt_stamp = state.attack_attempt_stamp;
      league_id = state.league;
      best_league_id = state.best_league;
      best_pvp_rating = state.best_pvp_rating;
      // Runs after every arena stat has been copied, so the sync sees the fresh values.
      G.self.player.SyncWithPvpArena();
      for (int i = 0; i < p.rsp.retreats.Count; ++i)
      {
        DataPvpOutcome re = p.rsp.retreats[i];
        int outcome = re.outcome;
        ArenaRetreatUI.Show(outcome);
      }
      // The log is rebuilt from scratch: mock entries go first, then one entry per defence record.
      // The opponent and the companion are matched by opponent_id in defence_players and
      // defence_companions, and an entry missing either one is dropped.
      fight_log.Clear();
      MockFightLog.InsertInto(fight_log);
      for (int i = 0; i < p.rsp.defences.Count; ++i)
      {
        FightResult dr = new FightResult();
        dr.entry_id = p.rsp.defences[i].entry_id;
        dr.opponent_id = p.rsp.defences[i].opponent_id;
        dr.outcome = p.rsp.defences[i].outcome;
        dr.league_old = p.rsp.defences[i].league_old;
        dr.league_new = p.rsp.defences[i].league_new;
        dr.seen = p.rsp.defences[i].seen;
        dr.is_attack = p.rsp.defences[i].is_attack.ToBool();
        dr.timestamp = p.rsp.defences[i].timestamp;
        // If several records match the id, the last match wins.
        for (int j = 0; j < p.rsp.defence_players.Count; ++j)
        {
          DataCompanion dc = p.rsp.defence_players[j];
          if (dc.player_id == dr.opponent_id)
            dr.opponent = FriendHelper.MakeFriendInfo(dc, p.rsp.defence_equip_players, p.rsp.defence_boosters_players);
        }
        for (int j = 0; j < p.rsp.defence_companions.Count; ++j)
        {
          DataCompanion dc = p.rsp.defence_companions[j];
          if (dc.player_id == dr.opponent_id)
            dr.opponent_companion = FriendHelper.MakeFriendInfo(dc, p.rsp.defence_equip_companions, p.rsp.defence_boosters_companions);
        }
        if (dr.opponent == null || dr.opponent_companion == null)
          continue;
        fight_log.Add(dr);
      }
      // Walks the log backward and touches only unseen entries. An outcome above 0 raises that
      // opponent's revenge count unless it has reached its limit; any other outcome resets the
      // count. For example, two unseen entries against one opponent with outcome 1 add 2, and a
      // later-processed entry with outcome 0 sets it back to 0.
      for (int i = fight_log.Count - 1; i >= 0; --i)
      {
        FightResult dr = fight_log[i];
        if (dr.seen != LOG_NOT_SEEN)
          continue;
        if (dr.outcome > 0)
          Limits.IncIfNotReached(RevengeLimit(dr.opponent_id));
        else
          Limits.Reset(RevengeLimit(dr.opponent_id));
      }
      // The events fire before the season end time is fetched, so season_end_stamp may still be 0
      // for listeners.
      logged_in = true;
      CallOnEvent(Event.STATS_UPDATED);
      CallOnEvent(Event.FIGHT_LOG_UPDATED);
      MetaPool.Release(p);
      // is_logging_in stays true until this finishes, so waiting callers also wait for the season
      // time.
      yield return G.self.StartCoroutine(RetrieveSeasonEndTime());
      is_logging_in = false;
    }

    static IEnumerator RetrieveSeasonEndTime()
    {
      RPC_GET_PVP_SEASON_EXPIRE_TIME p = MetaPool.Reuse<RPC_GET_PVP_SEASON_EXPIRE_TIME>();
      p.req.ticket = G.RPC_TICKET;
      yield return G.self.StartCoroutine(CallRPCMeasured(p));
      // On failure season_end_stamp keeps its previous value, and no dialog is shown.
      if (!p.isSuccess())
      {
        MetaPool.Release(p);
        yield break;
      }
      season_end_stamp = p.rsp.expire_stamp;
      MetaPool.Release(p);
    }

    static uint GetTimeLeft(uint until)
    {
      // A stamp of 0 means unknown, and a negative difference is clamped to 0. For example, until
      // 1000 at time_stamp 940 gives 60.
      if (until == 0)
        return 0;
      double diff = until - G.time_stamp;
      if (diff < 0)
        return 0;
      return (uint)diff;
    }

    public static uint GetTimeLeftInSeason()
    {
      return GetTimeLeft(season_end_stamp);
    }

    public static uint GetTimeUntilNextAttempt()
    {
      return GetTimeLeft(next_attack_attempt_stamp);
    }

    static void CallOnEvent(Event e)
    {
      // The null check lets events fire when nobody has subscribed.
      if (OnEvent != null)
        OnEvent(e);
    }

    static void ShowOutOfSyncErr(uint code)
    {
      UI.ShowError(L.T("Error") + " " + code, L.T("You're out of sync with arena server. Check your network connection and re-open arena window."), null, null, true);
    }

    /// <summary>
    /// Result of the error dialog. It starts as RESOLVING, the default 0, becomes RETRY when Retry
    /// is pressed, and becomes LEAVE when the dialog closes any other way.
    /// </summary>
    public class ConnectionErrStatus
    {
      public const int RESOLVING = 0;
      public const int RETRY = 1;
      public const int LEAVE = 2;
      int state;

      public ConnectionErrStatus()
      {
      }

      public void Set(int state)
      {
        this.state = state;
      }

      public bool IsResolving()
      {
        return state == RESOLVING;
      }

      public bool ShouldRetry()
      {
        return state == RETRY;
      }
    }

    public static IEnumerator ResolveConnectionError(ConnectionErrStatus s, bool allow_close = true)
    {
      s.Set(ConnectionErrStatus.RESOLVING);
      // Only the Retry callback sets RETRY.
      UI.ShowError(L.T("Error"), L.T("Couldn't connect to server. Check network connection and try again."), delegate(GameObject go)
      {
        s.Set(ConnectionErrStatus.RETRY);
      }, L.T("Retry"), allow_close);
      // Waits for the dialog to appear before waiting for it to close; otherwise the second loop
      // could end at once and the status would become LEAVE.
      while (UI.Find<ErrorMessageUI>() == null)
        yield return null;
      while (UI.Find<ErrorMessageUI>() != null)
        yield return null;
      if (s.IsResolving())
        s.Set(ConnectionErrStatus.LEAVE);
    }
    
    static IEnumerator InitiateFight(bool debug_force)
    {
      // Set before the request so IsInFight is true while it runs; every failure path below calls
      // Reset to clear them.
      enemy0 = current_opponent.player;
      enemy1 = current_opponent.companion;
      // This is 0 for Revenge and comes from opponents_outcomes for a listed opponent.
      uint opponent_order = current_opponent.outcomes.opponent_order;
      RPC_PVP_ARENA_FIGHT p;
      while (true)
      {
        p = MetaPool.Reuse<RPC_PVP_ARENA_FIGHT>();
        p.req.ticket = G.RPC_TICKET;
        p.req.opponent_id = enemy0.player_id;
        p.req.debug_force = debug_force.ToByte();
        p.req.opponent_order = opponent_order;
        yield return G.self.StartCoroutine(CallRPCMeasured(p));
        if (p.isSuccess())
          break;
        ConnectionErrStatus s = new ConnectionErrStatus();
        yield return G.self.StartCoroutine(ResolveConnectionError(s));
        if (!s.ShouldRetry())
        {
          Reset();
          MetaPool.Release(p);
          yield break;
        }
      }
      // Each rejected status resets fight state so a new Fight can start. An invalid opponent also
      // logs the id remotely, and the two out-of-sync statuses show the sync error.
      if (p.rsp.status == RESP_INVALID_OPPONENT)
      {
        UI.ShowError(L.T("Error"), L.T("This player's profile (id {0}) has become invalid for some mysterious reason. Please report this issue.", p.req.opponent_id), null, null, true);
        G.LogRemote("Invalid pvp opponent id: " + p.req.opponent_id);
        Reset();
        MetaPool.Release(p);
        yield break;
      }
      if (p.rsp.status == RESP_NOT_LOGGED_IN ||
          p.rsp.status == RESP_ALREADY_FIGHTING)
      {
        ShowOutOfSyncErr(p.rsp.status);
        Reset();
        MetaPool.Release(p);
        yield break;
      }
      if (p.rsp.status == RESP_NO_ATTEMPTS_LEFT)
      {
        CallOnEvent(Event.RAN_OUT_OF_ATTEMPTS);
        Reset();
        MetaPool.Release(p);
        yield break;
      }
      // Kept on current_opponent for use after the move to the arena location.
      current_opponent.outcomes.lose_outcome = p.rsp.lose_outcome;
      MetaPool.Release(p);
      ArenaUI.ResetRefreshLimit();
      GoToArena();
    }

    static void GoToArena()
    {
      G.self.TryGoToLocation(ARENA_LOC_ID);
    }

    /// <summary>
    /// Reports the fight result and shows the result screen with the first outcome. On success
    /// enemy0, enemy1 and fight_ending stay set; CheckRetreat resets them once the player is off
    /// the arena location.
    /// </summary>
    static IEnumerator InitiateEndFight(bool won)
    {
      RPC_PVP_ARENA_FIGHT_END p;
      while (true)
      {
        p = MetaPool.Reuse<RPC_PVP_ARENA_FIGHT_END>();
        p.req.ticket = G.RPC_TICKET;
        p.req.opponent_id = enemy0.player_id;
        p.req.won = won.ToByte();
        yield return G.self.StartCoroutine(CallRPCMeasured(p));
        if (p.isSuccess())
          break;
        MetaPool.Release(p);
        ConnectionErrStatus s = new ConnectionErrStatus();
        // allow_close is false for this dialog.
        yield return G.self.StartCoroutine(ResolveConnectionError(s, false));
        if (!s.ShouldRetry())
        {
          Reset();
          yield break;
        }
      }
      if (p.rsp.status == RESP_NOT_LOGGED_IN ||
          p.rsp.status == RESP_NO_ACTIVE_FIGHT)
      {
        ShowOutOfSyncErr(p.rsp.status);
        MetaPool.Release(p);
        Reset();
        yield break;
      }
      ArenaResultScreen.Show(p.rsp.outcome[0]);
      MetaPool.Release(p);
    }

    public static IEnumerator BuyAttackAttempt()
    {
      // The gem cost is checked before the request, but gems are spent only after the server
      // confirms.
      uint price = CostCalc.GetPvpAttemptPrice();
      if (!Economics.CheckSpend(EnumStock.GEMS, price))
        yield break;
      RPC_PVP_ARENA_BUY_ATTEMPT p;
      while (true)
      {
        p = MetaPool.Reuse<RPC_PVP_ARENA_BUY_ATTEMPT>();
        p.req.ticket = G.RPC_TICKET;
        yield return G.self.StartCoroutine(CallRPCMeasured(p));
        if (p.isSuccess())
          break;
        MetaPool.Release(p);
        ConnectionErrStatus s = new ConnectionErrStatus();
        yield return G.self.StartCoroutine(ResolveConnectionError(s));
        if (!s.ShouldRetry())
          yield break;
      }
      // If the server's count is not above the local one, nothing is charged. For example, local 0
      // and server 1 spends the price and sets 1, while server 0 ends here.
      if (p.rsp.attempts_left <= attack_attempts_left)
        yield break;
      // EventBegin and EventCommit bracket the spend; the commit happens only after Spend
      // succeeds.
      NStats.EventBegin("pvp/buy_attempt");
      if (!Economics.Spend(EnumEventContext.BUY_PVP_ATTEMPT, EnumStock.GEMS, price))
        yield break;
      NStats.EventCommit();
      attack_attempts_left = p.rsp.attempts_left;
      Limits.Inc(buy_attempt_limit);
      MetaPool.Release(p);
      CallOnEvent(Event.STATS_UPDATED);
    }

    public static ConfPvPArenaLeague GetLeagueById(int id)
    {
      // Linear search by id; it returns null when no league matches.
      var l = GetLeaguesConf();
      for (int i = 0; i < l.Count; ++i)
      {
        if (l[i].id == id)
          return l[i];
      }
      return null;
    }

    public static string LeagueNameAt(int id)
    {
      return GetLeagueById(id).name_title;
    }

    static void Reset()
    {
      // Clearing fight_ending lets EndFight work again for the next fight.
      fight_ending = false;
      enemy0 = null;
      enemy1 = null;
      current_opponent = new OpponentSpec();
    }
    
    public static void CheckRetreat()
    {
      // Fight state is cleared only when the player is off the arena location.
      if (IsOnArena())
        return;
      Reset();
    }

    public static ConfPvPArena GetConf()
    {
      return G.conf.Get<ConfPvPArena>("@config/pvp_arena");
    }

    public static List<ConfPvPArenaLeague> GetLeaguesConf()
    {
      return GetConf().leagues;
    }

    public static ConfPvPArenaLeague GetCurrLeague()
    {
      // A league_id of 0 or below means no league; Load sets 0 until login fills it.
      if (league_id <= 0)
        return null;
      ConfPvPArenaLeague l = GetLeagueById(league_id);
      return l;
    }

    public static ConfPvPArenaLeague GetLeagueForRating(uint pvp_rating)
    {
      // Returns the first league whose max_rating is at or above the rating, so the search relies
      // on ascending max_rating. With maxima 1000 and 2000, rating 1500 gives the second league
      // and 2500 gives the first.
      var l = GetLeaguesConf();
      for (int i = 0; i < l.Count; ++i)
      {
        if (pvp_rating <= l[i].max_rating)
          return l[i];
      }
      return GetLeaguesConf()[0];
    }

    public static ConfPvPArenaLeague GetLeagueForCurrRating()
    {
      return GetLeagueForRating(pvp_rating);
    }

    /// <summary>
    /// The capacity is only preallocated; Add still grows the list beyond it.
    /// </summary>
    static List<FightResult> fight_log = new List<FightResult>(Settings.PVP_LOG_MAX_ENTRIES);

    public static FightResult GetFightLogAt(int index)
    {
      return fight_log[index];
    }

    public static int GetFightLogCount()
    {
      return fight_log.Count;
    }

    public static void MarkFightLogSeen(FightResult fr, int kind)
    {
      // The local seen value changes only after the server accepts the request.
      G.self.StartCoroutine(MarkLogSeenCoroutine(fr, kind));
    }

    static IEnumerator MarkLogSeenCoroutine(FightResult fr, int kind)
    {
      RPC_PVP_ARENA_MARK_LOG_SEEN p = MetaPool.Reuse<RPC_PVP_ARENA_MARK_LOG_SEEN>();
      p.req.ticket = G.RPC_TICKET;
      p.req.entry_id = fr.entry_id;
      p.req.seen = (byte)kind;
      // Uses rpc.Call directly, so this request raises no overtime events.
      yield return G.self.StartCoroutine(G.self.rpc.Call(p));
      if (p.isSuccess())
      {
        // FIGHT_LOG_UPDATED fires only on success.
        if (fr != null)
          fr.seen = kind;
        CallOnEvent(Event.FIGHT_LOG_UPDATED);
      }
      MetaPool.Release(p);
    }

    /// <summary>
    /// Opponent list plus companions and outcomes keyed by player id, all refilled by
    /// RequestOpponents.
    /// </summary>
    static List<FriendInfo> opponents = new List<FriendInfo>();
    static Dictionary<uint, FriendInfo> opponents_companions = new Dictionary<uint, FriendInfo>();
    static Dictionary<uint, DataPvpPossibleOutcomes> opponents_outcomes = new Dictionary<uint, DataPvpPossibleOutcomes>();

    // order by DESC
    static int CmpOpponentsByOrder(FriendInfo f1, FriendInfo f2)
    {
      // Opponents with outcomes sort ahead of those without, and among them a higher
      // opponent_order comes first. For orders 2 and 5 the difference is 5 - 2 = 3, so the one
      // with order 5 goes first.
      bool f1_has = opponents_outcomes.ContainsKey(f1.player_id);
      bool f2_has = opponents_outcomes.ContainsKey(f2.player_id);
      if (f1_has && !f2_has)
        return -1;
      if (!f1_has && f2_has)
        return 1;
      if (!f1_has && !f2_has)
        return 0;
      DataPvpPossibleOutcomes pos1 = opponents_outcomes[f1.player_id];
      DataPvpPossibleOutcomes pos2 = opponents_outcomes[f2.player_id];
      int diff = (int)pos2.opponent_order - (int)pos1.opponent_order;
      return diff;
    }

    public static IEnumerator RequestOpponents()
    {
      RPC_GET_PLAYERS_FOR_PVP_ARENA p;
      while (true)
      {
        p = MetaPool.Reuse<RPC_GET_PLAYERS_FOR_PVP_ARENA>();
        p.req.ticket = G.RPC_TICKET;
        yield return G.self.StartCoroutine(G.self.rpc.Call(p));
        if (p.isSuccess())
          break;
        MetaPool.Release(p);
        // If a list is already loaded, a failure keeps it and shows no dialog.
        if (opponents.Count > 0)
          yield break;
        ConnectionErrStatus s = new ConnectionErrStatus();
        yield return G.self.StartCoroutine(ResolveConnectionError(s));
        if (!s.ShouldRetry())
          yield break;
      }
      // The old data is cleared only after a successful response.
      ClearOpponents();
      System.Comparison<FriendInfo> sorting = CmpOpponentsByOrder;
      for (int i = 0; i < p.rsp.players.Count; ++i)
      {
        DataCompanion dc = p.rsp.players[i];
        dc.friend_id = dc.player_id;
        opponents.Add(FriendHelper.MakeFriendInfo(dc, p.rsp.equip_players, p.rsp.boosters_players));
      }
      for (int i = 0; i < p.rsp.outcomes.Count; ++i)
      {
        DataPvpPossibleOutcomes o = p.rsp.outcomes[i];
        opponents_outcomes[o.opponent_id] = o;
      }
      for (int i = 0; i < p.rsp.companions.Count; ++i)
      {
        FriendInfo finfo = FriendHelper.MakeFriendInfo(p.rsp.companions[i], p.rsp.equip_companions, p.rsp.boosters_companions);
        uint player_id = p.rsp.companions[i].player_id;
        opponents_companions[player_id] = finfo;
      }
      MetaPool.Release(p);
      // The sort must follow the outcome fill, because the comparer reads opponents_outcomes.
      opponents.Sort(sorting);
    }

    public static void ClearOpponents()
    {
      opponents.Clear();
      opponents_companions.Clear();
      opponents_outcomes.Clear();
    }

    public static int GetOpponentsCount()
    {
      return opponents.Count;
    }

    public static OpponentSpec GetOpponentAt(int index)
    {
      OpponentSpec os = new OpponentSpec();
      // An out-of-range index returns a default spec, for which IsValid is false. A missing
      // companion or outcomes entry stays at its default.
      if (index < 0 || index >= opponents.Count)
        return os;
      os.player = opponents[index];
      uint pid = os.player.player_id;
      if (opponents_companions.ContainsKey(pid))
        os.companion = opponents_companions[pid];
      if (opponents_outcomes.ContainsKey(pid))
        os.outcomes = opponents_outcomes[pid];
      return os;
    }

    public static OpponentSpec GetCurrentOpponent()
    {
      return current_opponent;
    }

    static LimitId RevengeLimit(uint player_id)
    {
      // Per-opponent limit id. CanRevenge holds until it is reached, and LoginCoroutine raises or
      // resets the counts.
      return EnumLimit.pvp_arena_attack_defeated_again.AsId((uint)player_id);
    }

    public static bool CanRevenge(FightResult fr)
    {
      return !Limits.Reached(RevengeLimit(fr.opponent_id));
    }

    public static void HireFriend(FriendInfo finfo)
    {
      // Hire forces a save; the next remote save completion triggers a login, so the server sees
      // the companion flags.
      Friend.Hire(finfo);
      G.self.OnRemoteSaveComplete += MarkEnabledOnceSaved;
    }

    static void MarkEnabledOnceSaved()
    {
      Login();
      // The handler unsubscribes itself, so it runs only once per hire.
      G.self.OnRemoteSaveComplete -= MarkEnabledOnceSaved;
    }

    static IEnumerator CallRPCMeasured(IRpc p)
    {
      // Runs the request through coroutine_timer, which raises OVERTIME_REQUEST when the request
      // takes longer than REQUEST_DURATION_THRESHOLD_SEC.
      return coroutine_timer.Invoke(G.self.rpc.Call(p));
    }
  }
}
