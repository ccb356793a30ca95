/*
 * Screens for the PVP arena fight: an intro that counts down to battle, a short remaining-time
 * banner, a running fight timer that pulses red near the end, a concede dialog and concede
 * message, a result screen comparing both teams, and a slide-in queue of defence results. Both
 * timer windows read the same fight end time from G.self.memory and turn it into whole seconds
 * left. Windows close themselves with CloseSelf once their animation ends or their data runs out.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace game {

public class ArenaPrepareFightUI : UIWindow<ArenaPrepareFightUI>
{
    public static readonly string[] PREFABS = new string[] {"arena_screen"};
    /// <summary>
    /// Blackout alpha when the screen opens; the countdown fades it to 0 over
    /// countdown_duration_sec.
    /// </summary>
    private static readonly float INITIAL_BLACKOUT_ALPHA = 0.8f;
    
    float accum;
    GameObject desc;
    GameObject c;
    GameObject blackout;

    public float intro_duration_sec = 5;
    public float countdown_duration_sec = 5;
    public int steps = 3;

    /// <summary>
    /// Makes sure the countdown starts only once; Update keeps adding time afterwards but no longer
    /// acts on it.
    /// </summary>
    bool is_intro = true;


    void Start(){
        c = GetChild("layout");

        c.ChildText("txt_title", L.T("Battle"));
        c.ChildText("txt_versus", L.T("VS /note versus, not like Hennessy VS"));

        FriendInfo self_finfo = FriendInfo.Make(G.self.player);
        FillAvatar("player", self_finfo);
        c.ChildText("txt_player_team", self_finfo.name);

        // Companion and opponent slots are filled only during a fight. Enemy info index 0 is the
        // opponent, whose name labels the team; index 1 is its companion.
        if (PvpArena.IsInFight()){
            var self_comp = PvpArena.Friend.GetFriendInfo();
            var opp = PvpArena.GetEnemyFriendInfo(0);

            FriendInfo companion_finfo = PvpArena.GetEnemyFriendInfo(1);

            FillAvatar("player_friend", self_comp);
            FillAvatar("opponent", opp);
            FillAvatar("opponent_friend", companion_finfo);
            c.ChildText("txt_opponent_team", opp.name);
        }

        desc = GetChild("txt_description");
        desc.SetActive(false);

        blackout = GetChild("blackout");
        UITexture t = blackout.GetComponent<UITexture>();
        // Twice the screen size in pixels, so the blackout covers the screen with room to spare.
        t.width = 2 * Screen.width;
        t.height = 2 * Screen.height; 

        UI.SetAlpha(blackout, INITIAL_BLACKOUT_ALPHA);
    }

    private void FillAvatar(string child_name, FriendInfo finfo){
        GameObject panel = c.GetChild(child_name);
        ArenaUIUtils.FillPvpAvatar(panel, finfo);
    }

    void Update(){
        accum += Time.deltaTime;
        // With intro_duration_sec 5, the first frame past 5 seconds resets accum and hands over to
        // AnimateCountdown.
        if (is_intro && accum > intro_duration_sec){
            accum = 0;
            is_intro = false;
            StartCoroutine(AnimateCountdown());
        }
    }

    /// <summary>
    /// Fades the layout out over 0.5s, then fades the blackout over countdown_duration_sec while
    /// desc counts down. Each step lasts countdown_duration_sec / steps. With 5 and 3 that is about
    /// 1.67s: the text shows 3, then 2, then 1. On the third wait the milestone reaches 0 and the
    /// window closes, about 5.5s after the coroutine began.
    /// </summary>
    IEnumerator AnimateCountdown(){
        c.TweenAlpha(0.5f, -1, 0f, UITweener.Method.EaseIn);
        yield return new WaitForSeconds(0.5f);
        blackout.TweenAlpha(countdown_duration_sec, -1, 0, UITweener.Method.Linear);

        float step_duration = countdown_duration_sec / steps;

        int current_milestone = steps;
        SetMilestoneText(current_milestone);
        desc.TweenAlpha(0.4f, 0f, -1, UITweener.Method.EaseIn);

        for(int i = 0; i < steps; ++i){
            yield return new WaitForSeconds(step_duration);
            --current_milestone;
            if (current_milestone > 0) {
                SetMilestoneText(current_milestone);
            }else{
                CloseSelf();
            }
        }
    }

    private void SetMilestoneText(int milestone){        
        desc.SetText(L.T("Battle begins in {0}... /note seconds, countodwn", milestone));
    }
}


public class ArenaNotifyTimeLeftUI : UIWindow<ArenaNotifyTimeLeftUI>
{
    public static readonly string[] PREFABS = new string[] {"arena_time_notify"};

    GameObject desc;

    void Start(){
        desc = GetChild("txt_description");
        // The TimerView prints the raw seconds from GetTimeLeft into the pattern; uint.MaxValue is
        // passed as the second argument to Init.
        TimerView tv = desc.AddComponentOnce<TimerView>();
        tv.fmt_pattern = L.T("{0} seconds left...");
        tv.format = TimerView.Format.Raw;
        tv.Init(self => {
            return GetTimeLeft();
        }, uint.MaxValue);

        desc.SetActive(false);

        StartCoroutine(AnimateCountdown());        
    }

    /// <summary>
    /// Fades the text in, holds it for 2.5 seconds, starts a 0.4 second fade out and closes the
    /// window.
    /// </summary>
    IEnumerator AnimateCountdown(){
        desc.TweenAlpha(0.4f, 0f, -1, UITweener.Method.EaseIn);
        yield return new WaitForSeconds(2.5f);
        desc.TweenAlpha(0.4f, 1f, 0f, UITweener.Method.EaseOut);
        CloseSelf();
    }

    static VarName end_var = new VarName("PVP_ARENA_FIGHT_END_TIME");
    /// <summary>
    /// Returns 0 when not on the arena or when the end time variable is unset (it is read with a
    /// default of 0). Otherwise the float difference is truncated: end 300 with Time.time 280.4
    /// gives 19.6, returned as 19. ArenaTimerUI uses the same logic.
    /// </summary>
    uint GetTimeLeft(GameObject go = null){
        if (!PvpArena.IsOnArena()){
            return 0;
        }

        uint end = (uint)G.self.memory.GetOr(end_var, (DynVal)0);
        if (end == 0){
            return 0;
        }

        uint rt = (uint) (end - Time.time);
        return rt;
    }
}

public class ArenaRetreatUI {
    /// <summary>
    /// outcome is the negative trophy change, negated for the text: -15 reads as lost 15 trophies.
    /// </summary>
    public static void Show(int outcome) {
        UI.ShowError(L.T("Conceded!"),
                     L.T("You've conceded match and lost {0} trophies!",
                         -outcome));
    }
}

public class ArenaDefenceNotification : UIWindow<ArenaDefenceNotification>
{
    public static readonly string[] PREFABS = new string[] {"defence_indicator"};
    static readonly float TWEEN_DURATION = 0.5f;
    static readonly float SHOW_TIME = 3f;
    static readonly Vector3 hidden_pos = new Vector3(270f, 0f, 0f);

    GameObject pvp_note;
    GameObject pvp_note_title;
    GameObject pvp_note_outcome;
    UISprite pvp_note_league;

    /// <summary>
    /// Unseen defence results waiting to be shown. CheckNew and the open window's coroutine share
    /// this queue; it is static, so it persists while no window exists.
    /// </summary>
    static Queue<PvpArena.FightResult> scheduled_pvp_notifications 
        = new Queue<PvpArena.FightResult>();

    /// <summary>
    /// Scans the whole fight log and queues each defence entry still marked LOG_NOT_SEEN that is
    /// not already queued. It then opens the window if anything is queued and no window is open or
    /// being opened.
    /// </summary>
    public static void CheckNew(){
        for(int i=0; i<PvpArena.GetFightLogCount(); ++i) {
            PvpArena.FightResult fr = PvpArena.GetFightLogAt(i);
            if (fr.is_attack) {
                continue;
            }

            if (fr.seen == PvpArena.LOG_NOT_SEEN 
                && !scheduled_pvp_notifications.Contains(fr)){
                scheduled_pvp_notifications.Enqueue(fr);
            }
        }

        //Have Queue is \not empty, UI is not opened.
        if (!is_opening && scheduled_pvp_notifications.Count > 0
            && UI.Find<ArenaDefenceNotification>() == null){
            is_opening = true;
            UI.Open<ArenaDefenceNotification>();
        }
    }

    /// <summary>
    /// Set when Open is requested and cleared in Start, so repeated CheckNew calls before the
    /// window starts don't open a second one.
    /// </summary>
    static bool is_opening = false;

    void Awake() {
        //Do not set it as exclusive to allow gathering pages unblocked.
        BindAnchorsToUIRoot(gameObject, true);
    }

    void Start() {
        is_opening = false;
        pvp_note = GetChild("container");
        pvp_note_title = pvp_note.GetChild("txt_defence");
        pvp_note_outcome = pvp_note.GetChild("txt_trophy");
        pvp_note_league = pvp_note.GetChild("league_icon")
                          .GetComponent<UISprite>();
        MakeButton(pvp_note, ShowPvpArenaLog);
        StartCoroutine(ShowPvpFightNotifications());
    }

    /// <summary>
    /// Plays the queue front to back. Entries marked seen elsewhere in the meantime are dropped
    /// without being shown. Each shown entry is marked LOG_SEEN_POPUP before its animation. It
    /// slides in from x 270 over 0.5s, holds 3s, slides out over 0.5s, and only then leaves the
    /// queue. Entries added during the loop are played by the same window.
    /// </summary>
    IEnumerator ShowPvpFightNotifications(){
        while(scheduled_pvp_notifications.Count > 0) {
            PvpArena.FightResult fr = scheduled_pvp_notifications.Peek();
            if (fr.seen != PvpArena.LOG_NOT_SEEN) {
                scheduled_pvp_notifications.Dequeue();
                continue;
            }
            bool won = fr.outcome > 0;
            pvp_note_title.SetText( !won 
                                    ? L.T("Lost as Defender") 
                                    : L.T("Won as Defender") );

            // Section format: a positive value gets a plus sign, a negative one a minus, zero
            // prints 0; 12 gives "+12" and -5 gives "-5".
            string s = fr.outcome.ToString("+#;-#;0");
            pvp_note_outcome.SetText(s);

            pvp_note_league.spriteName = 
                       ArenaUIUtils.LeaguePrefix(fr.league_new)+"_league_image";
            PvpArena.MarkFightLogSeen(fr, PvpArena.LOG_SEEN_POPUP);
            TweenPosition t = pvp_note.AddComponentOnce<TweenPosition>();
            t.from = hidden_pos;
            t.to   = Vector3.zero;
            t.ResetToBeginning();
            t.method = UITweener.Method.EaseIn;
            t.duration = TWEEN_DURATION;
            t.PlayForward();
            yield return new WaitForSeconds(TWEEN_DURATION + SHOW_TIME);
            t.from = Vector3.zero;
            t.to = hidden_pos;
            t.ResetToBeginning();
            t.method = UITweener.Method.EaseOut;
            t.duration = TWEEN_DURATION;
            t.PlayForward();
            yield return new WaitForSeconds(TWEEN_DURATION);

            scheduled_pvp_notifications.Dequeue();
        }

        CloseSelf();
    }

    void ShowPvpArenaLog(GameObject go) {
        ArenaUI.Show(true);
    }
}

public class ArenaResultScreen : UIWindow<ArenaResultScreen>
{
    public static readonly string[] PREFABS = new string[] {"arena_victory"};

    private PvpArena.OpponentSpec os;
    private DataPvpOutcome data_outcome;

    int outcome;
    bool victory;

    /// <summary>
    /// data_outcome is assigned only through Show, so this screen has to be opened that way. It
    /// closes at once if no fight is in progress.
    /// </summary>
    void Start(){
        if (!PvpArena.IsInFight()){
            CloseSelf();
            return;
        }

        UI.MarkExclusive(this);

        GetChild("blackout").SetActive(false);

        outcome = data_outcome.outcome;
        victory = outcome > 0;
        os = PvpArena.GetCurrentOpponent();

        UISprite victory_spr = GetChild("victory").GetComponent<UISprite>();
        victory_spr.spriteName = victory ? "victory_top" : "defence_top";

        ChildText("txt_vs", L.T("VS /note versus, not like Hennessy VS"));
        ChildText("txt_title", victory ? L.T("Victory") : L.T("Defeat") );

        GameObject pos = GetChild("txt_trophy_plus");
        GameObject mns = GetChild("txt_trophy_minus");

        pos.SetActive(victory);
        mns.SetActive(!victory);

        if (victory){
            ChildText("txt_got", L.T("Victory"));
            string s = outcome.ToString("+#;-#;0");
            pos.SetText(s);
        }else{
            ChildText("txt_got", L.T("Defeat"));
            // The default ToString already carries the minus sign for a negative outcome, e.g.
            // "-8".
            mns.SetText( outcome.ToString() );
        }
        FillSide("player", false);
        FillSide("opponent", true);

        GameObject back_btn = GetChild("back_btn");
        MakeButton(back_btn, OnReturnToTown);
        back_btn.ChildText("txt_got", L.T("To Town"));
        GetChild("stats_btn").SetActive(false);
        // With stats_btn hidden, the back button is moved to x 0.
        back_btn.SetX(0f);

        gameObject.AddComponentOnce<PauseComponent>();


    }

    /// <summary>
    /// Fills one team panel. The opponent side uses the current opponent spec and its league. The
    /// player side uses the local player, the friend companion and the new league from the outcome.
    /// Health comes from live units matched by id and party (EVIL for both opponent units, PLAYER
    /// and FRIEND for ours). A unit that isn't found counts as 0 health and is tinted gray.
    /// </summary>
    void FillSide(string panel_name, bool for_opponent){
        FriendInfo player_finfo = for_opponent ? os.player :
                                                FriendInfo.Make(G.self.player);
        FriendInfo comp_finfo = for_opponent ? os.companion :
                                PvpArena.Friend.GetFriendInfo();
        int league_idx = for_opponent ? os.outcomes.opponent_league :
                                        data_outcome.league_new;

        ConfPvPArenaLeague league = PvpArena.GetLeagueById(league_idx);
        float player_health = GetPlayerHealth(player_finfo.player_id, 
                                              for_opponent ? EnumParty.EVIL :
                                                         EnumParty.PLAYER);
        float companion_health = GetPlayerHealth(comp_finfo.player_id, 
                                              for_opponent? EnumParty.EVIL :
                                                         EnumParty.FRIEND);

        GameObject panel = GetChild(panel_name);
        panel.ChildText("txt_description", player_finfo.name);

        GameObject player_panel = panel.GetChild("player");
        GameObject comp_panel = panel.GetChild("player_friend");

        ArenaUIUtils.FillPvpAvatar(player_panel, player_finfo);
        ArenaUIUtils.FillPvpAvatar(comp_panel, comp_finfo);

        // Falls back to the empty icon when the league id has no entry.
        panel .GetChild("league_icon")
              .GetComponent<UISprite>().spriteName = league!=null 
                                                     ? league.prefix+"_league_icon" 
                                                     : "empty_league_icon";

        panel.GetChild("player_health/health")
             .GetComponent<UISprite>().fillAmount = player_health;
        panel.GetChild("player_friend_health/health")
             .GetComponent<UISprite>().fillAmount = companion_health;

        //let's gray out dead pals.
        player_panel.Tint(TintColor(player_health));
        comp_panel.Tint(TintColor(companion_health));
    }

    void OnReturnToTown(GameObject btn){
        G.self.player.combat.MaxHP();
        // The coroutine runs on G.self, not on this window.
        G.self.StartCoroutine(G.self.GoToLocation(G.TOWN_ID, 0, true));
    }

    /// <summary>
    /// Linear search over all units; the party check keeps a unit with the same id on the other
    /// side from matching.
    /// </summary>
    static Character FindPlayer(uint id,  EnumParty party){
        for(int i=0; i<G.self.units.Count; ++i){
            Character c = G.self.units[i] as Character;
            if (c != null && c.id == id && c.combat.party == party) {
                return c;
            }
        }

        return null;
    }

    static float GetPlayerHealth(uint id, EnumParty party){
        Character c = FindPlayer(id, party);
        return c == null ? 0f : c.combat.HP_PERCENT;
    }


    static Color TintColor(float health){
        return (health > 0) ? Color.white : Color.gray;
    }

    public static void Show(DataPvpOutcome dpo){
        UI.Open<ArenaResultScreen>(ui => {
            ui.data_outcome = dpo; 
        });
    }
}

public class ArenaTimerUI : UIWindow<ArenaTimerUI>
{
    public static readonly string[] PREFABS = new string[] {"level_counter"};

    private static readonly float DELAY_TIME = 0.1f;
    private static readonly float APPEAR_TIME = 0.6f;

    private int height;
    private GameObject c;
    private UIWidget txt_counter;

    static VarName end_var = new VarName("PVP_ARENA_FIGHT_END_TIME");

    /// <summary>
    /// Places the container twice its height above its resting spot, waits 0.1s, then bounces it
    /// down to local zero over 0.6s.
    /// </summary>
    System.Collections.IEnumerator Animate(){
        height = c.GetComponent<UIWidget>().height;
        Vector3 init_pos = new Vector3( 0f, height * 2);
        Vector3 fin_pos = Vector3.zero;
        c.transform.localPosition = init_pos;

        yield return new WaitForSeconds(DELAY_TIME);
        TweenPosition t = c.AddComponentOnce<TweenPosition>();
        t.from = init_pos;
        t.to = fin_pos;
        t.method = UITweener.Method.BounceIn;
        t.duration = APPEAR_TIME;
        t.PlayForward();
    }

    /// <summary>
    /// Both horizontal anchors are made relative to the target's left edge, 20 and 120 pixels in,
    /// giving a widget 100 pixels wide.
    /// </summary>
    void Awake() {
        //Centering all anchors to left-bottom corner
        BindAnchorsToUIRoot(gameObject, true);
        UIWidget w = gameObject.GetComponent<UIWidget>();
        w.leftAnchor.relative = 0f;
        w.rightAnchor.relative = 0f;
        w.leftAnchor.absolute = 20;
        w.rightAnchor.absolute = 120;
        w.ResetAnchors();
    }

    void Start(){
        c = GetChild("container");
        GameObject counter = c.GetChild("txt_counter");
        TimerView tv = counter.AddComponentOnce<TimerView>();
        tv.Init(GetTimeLeft, uint.MaxValue);
        txt_counter = counter.GetComponent<UIWidget>();

        StartCoroutine(Animate());
    }

    uint GetTimeLeft(GameObject go = null){
        if (!PvpArena.IsOnArena()){
            return 0;
        }

        uint end = (uint)G.self.memory.GetOr(end_var, (DynVal)0);
        if (end == 0){
            return 0;
        }

        uint rt = (uint) (end - Time.time);
        return rt;
    }

    /// <summary>
    /// The window closes when the time left reaches 0. At 20 seconds or less the counter pulses: r
    /// = 0.8 * |sin(time_s * pi / 1.3)| rises from 0 to 0.8 at time_s 0.65 and falls back to 0 at
    /// 1.3. The text therefore goes from white to (1, 0.2, 0.2) and back every 1.3 seconds. time_s
    /// advances only while pulsing, so pulsing starts from white.
    /// </summary>
    void Update() {
        uint t = GetTimeLeft();
        if (t == 0){
            CloseSelf();
        }
        if (t > PULSE_WHEN_SECONDS_LEFT){
            return; //do not pulse!
        }
        float r = RED_MAX * Mathf.Abs(Mathf.Sin(time_s * Mathf.PI / PULSE_PERIOD));
        txt_counter.color = new Color(1f, 1f-r, 1f-r, 1f);
        time_s += Time.deltaTime;
    }

    static readonly float RED_MAX = 0.8f;
    static readonly uint PULSE_WHEN_SECONDS_LEFT = 20;
    static readonly float PULSE_PERIOD = 1.3f;
    float time_s = 0;
}



public class ArenaLeaveUI : UIWindow<ArenaLeaveUI>
{
    public static readonly string[] PREFABS = new string[]{"arena_leave"};

    /// <summary>
    /// Exclusive and floating, with a pause component while open. The trophy text shows the current
    /// opponent's lose_outcome, which is what conceding costs.
    /// </summary>
    void Start(){
        UI.MarkExclusive(this);
        UI.MarkAsFloater(this);

        GetChild("txt_leave").SetText(L.T("Concede match and return to town?"));

        GameObject return_btn = GetChild("return_btn");
        return_btn.GetChild("txt_return").SetText(L.T("Concede"));
        MakeButton(return_btn, OnReturnToTown);

        GameObject resume_btn = GetChild("resume_btn");
        resume_btn.GetChild("txt_resume").SetText(L.T("Resume"));
        MakeButton(resume_btn, OnClose);

        GameObject s = GetChild("txt_trophy");
        var os = PvpArena.GetCurrentOpponent();
        s.SetText(os.outcomes.lose_outcome.ToString());

        gameObject.AddComponentOnce<PauseComponent>();
    }

    public void OnClose(GameObject btn){
        UI.Close(this);
    }

    /// <summary>
    /// Restores the player's HP to maximum, starts the return to town with false, and closes the
    /// dialog.
    /// </summary>
    public void OnReturnToTown(GameObject btn){
        G.self.player.combat.MaxHP();
        StartCoroutine(G.self.TryReturnToTown(false));
        UI.Close(this);
    }
}
}
