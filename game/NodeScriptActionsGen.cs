/*
 * Behaviour-tree action nodes. Each class binds a config type through ScriptNode<T>, and its
 * execute reports SUCCESS, FAILURE or RUNNING. The nodes act on UI windows, the camera, the
 * agent's Unit (equipment, status effects, memory) and scene objects reached through the global
 * G.self. Nodes that start work in init keep handles or timers in fields, and execute polls them.
 * deinit stops or releases that work, and defer undoes effects after the node finishes. Tween,
 * wait and status-effect nodes depend on init running before execute, because execute reads the
 * fields init sets.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using bhl;
namespace game{public class Node_Script_OpenUI:ScriptNode<Script_OpenUI>{public Node_Script_OpenUI():base(){}
public override BHS execute(object agent){UI.OpenByPrefab(conf.ui_prefab);
return BHS.SUCCESS;}};
public class Node_Script_CloseUI:ScriptNode<Script_CloseUI>{public Node_Script_CloseUI():base(){}
/// <summary>
/// A window that is not open is not an error; the node succeeds either way.
/// </summary>
public override BHS execute(object agent){UIWindowBase ui=UI.Find(conf.ui_prefab);
if(ui!=null){UI.Close(ui);}
return BHS.SUCCESS;}};
public class Node_Script_ChangeInput:ScriptNode<Script_ChangeInput>{public Node_Script_ChangeInput():base(){}
/// <summary>
/// Only the exact value 1 enables input. For example, enable = 2 gives false and disables it.
/// </summary>
public override BHS execute(object agent){UI.input_enabled=conf.enable==1;
return BHS.SUCCESS;}};
public class Node_Script_AggressionSound:ScriptNode<Script_AggressionSound>{public Node_Script_AggressionSound():base(){}
public override BHS execute(object agent){Unit unit=agent.AsComponent<Unit>();
Sound.Play(agent as GameObject,unit.transform.position,unit.proto.sound_aggression);
return BHS.SUCCESS;}};
public class Node_Script_ShowPainScreen:ScriptNode<Script_ShowPainScreen>{public Node_Script_ShowPainScreen():base(){}
/// <summary>
/// The Find check keeps more than one LowHealthUI from being opened.
/// </summary>
public override BHS execute(object agent){if(UI.Find<LowHealthUI>()==null){UI.Open<LowHealthUI>();}
return BHS.SUCCESS;}};
public class Node_Script_HidePainScreen:ScriptNode<Script_HidePainScreen>{public Node_Script_HidePainScreen():base(){}
public override BHS execute(object agent){UI.Close<LowHealthUI>();
return BHS.SUCCESS;}};
public class Node_Script_HighlightAbility:ScriptNode<Script_HighlightAbility>{public Node_Script_HighlightAbility():base(){}
/// <summary>
/// Scans the MainUI slots in order and returns the first slot whose ConfComponent holds a
/// ProtoAbility for conf.ability. It returns null when MainUI is not open, when a slot lacks the
/// component, or when nothing matches.
/// </summary>
GameObject FindAbilitySlot(){MainUI ui=UI.Find<MainUI>();
if(ui==null){return null;}
List<GameObject> slots=ui.GetSlots();
for(int i=0;i<slots.Count;++i){ConfComponent comp=slots[i].GetComponent<ConfComponent>();
if(comp==null){continue;}
ProtoAbility proto=comp.conf as ProtoAbility;
if(proto!=null&&proto.ability==conf.ability){return slots[i];}};
return null;}
/// <summary>
/// With skip_bot set, bots succeed without any UI change. A missing slot also succeeds, so the node
/// fails only if it throws.
/// </summary>
public override BHS execute(object agent){if(conf.skip_bot==1&&Node_Script_IsBot.IsBot(agent)){return BHS.SUCCESS;}
GameObject go=FindAbilitySlot();
if(go==null){return BHS.SUCCESS;}
GameObject child_fx=go.GetChild("ability_active_fx");
// Any nonzero highlight turns the "ability_active_fx" child on, and 0 turns it off.
child_fx.SetActive(conf.highlight!=0);
return BHS.SUCCESS;}};
public class Node_Script_CalcPushPos:ScriptNode<Script_CalcPushPos>{public Node_Script_CalcPushPos():base(){}
/// <summary>
/// Computes a push destination, caps it to the navigable area and stores it in the unit's memory
/// under conf.var for later nodes.
/// </summary>
public override BHS execute(object agent){Unit unit=agent.AsComponent<Unit>();
GameObject pusher=null;
// The pusher is resolved only when its type is not NONE. If resolution fails, the node fails
// without writing memory.
if(conf.pusher.type!=EnumTargetType.NONE){pusher=TargetUtils.Resolve(conf.pusher,agent as GameObject);
if(pusher==null){return BHS.FAILURE;}}
// The FORWARD and REVERSE branches read pusher, so with pusher type NONE they fail.
else if(conf.forward_vec==(int)EnumTargetDir.FORWARD||conf.forward_vec==(int)EnumTargetDir.REVERSE){return BHS.FAILURE;}
Vector3 pos=Vector3.zero;
// Only FRONT does not use pusher. Any other forward_vec leaves pos at Vector3.zero before the nav
// cap.
if(conf.forward_vec==(int)EnumTargetDir.FORWARD){pos=unit.transform.position+pusher.transform.forward*conf.distance;}
else if(conf.forward_vec==(int)EnumTargetDir.REVERSE){pos=unit.transform.position+(unit.transform.position-pusher.transform.position).normalized*conf.distance;}
else if(conf.forward_vec==(int)EnumTargetDir.FRONT){pos=unit.transform.position+(float)conf.distance*(-1f*unit.transform.forward);}
pos=PosUtils.CapNavPosition(unit,pos);
unit.memory.Set(conf.var,pos);
return BHS.SUCCESS;}};
/// <summary>
/// tween_id is -1 whenever no tween is running. The completion handler sets it back to -1, and
/// execute polls that.
/// </summary>
public class Node_Script_TweenMove:ScriptNode<Script_TweenMove>{int tween_id=-1;
public Node_Script_TweenMove():base(){}
public override void init(object agent){Transform tfm=agent.AsComponent<Transform>();
// Keeps the current height and moves only in the horizontal plane to (dest_x, dest_z).
Vector3 end_pos=new Vector3(conf.dest_x,tfm.position.y,conf.dest_z);
tween_id=Prime31.GoKitLite.GoKitLite.instance.positionTo(tfm,conf.time,end_pos,0,GoKitLiteEasing.Cubic.EaseOut,false).setCompletionHandler(tweenTransform=>{tween_id=-1;}).getId();}
/// <summary>
/// Stops the tween only if it has not completed, for example when the node is interrupted.
/// </summary>
public override void deinit(object agent){if(tween_id!=-1){Prime31.GoKitLite.GoKitLite.instance.stopTween(tween_id,false);}}
/// <summary>
/// Reports RUNNING until the tween's completion handler has cleared tween_id.
/// </summary>
public override BHS execute(object agent){if(tween_id==-1){return BHS.SUCCESS;}
return BHS.RUNNING;}};
public class Node_Script_BakeGround:ScriptNode<Script_BakeGround>{public Node_Script_BakeGround():base(){}
/// <summary>
/// enable == 1 bakes the ground, and every other value unbakes it.
/// </summary>
public override BHS execute(object agent){if(conf.enable==1){G.self.curr_loc.BakeGround();}
else{G.self.curr_loc.UnbakeGround();}
return BHS.SUCCESS;}};
public class Node_Script_GetCameraSize:ScriptNode<Script_GetCameraSize>{public Node_Script_GetCameraSize():base(){}
/// <summary>
/// The size is stored during init; this class defines no execute of its own.
/// </summary>
public override void init(object agent){Memory memory=agent.AsComponent<Memory>();
memory.Set(conf.var,(float)G.self.wcamera.camera.orthographicSize);}};
public class Node_Script_TweenCamera:ScriptNode<Script_TweenCamera>{int tween_id=-1;
public Node_Script_TweenCamera():base(){}
public override void init(object agent){Camera cam=G.self.wcamera.camera;
// The start size is captured once, so every tween step blends from the size at init time.
float size_start=cam.orthographicSize;
// The callback's second argument is the blend factor. Example: start 5, target 8, factor 0.5 gives
// 6.5.
tween_id=Prime31.GoKitLite.GoKitLite.instance.customAction(cam.transform,conf.time,(tfm,dt)=>{cam.orthographicSize=size_start+dt*(conf.size-size_start);}
,0,GoKitLiteEasing.Quadratic.EaseIn).setCompletionHandler(tweenTransform=>{tween_id=-1;}).getId();}
public override void deinit(object agent){if(tween_id!=-1){Prime31.GoKitLite.GoKitLite.instance.stopTween(tween_id,true);}}
public override BHS execute(object agent){if(tween_id==-1){return BHS.SUCCESS;}
return BHS.RUNNING;}};
public class Node_Script_EquipmentSlotSet:ScriptNode<Script_EquipmentSlotSet>{public Node_Script_EquipmentSlotSet():base(){}
public override BHS execute(object agent){Unit self=agent.AsComponent<Unit>();
Transform look_at=null;
// A look-at target is used only when look_at_slot is not none. That slot's bone name must be
// non-empty, and the transform is found by that name anywhere under the unit.
if(conf.look_at_slot!=EnumEquipmentSlot.none){EquipmentSlot look_at_slot=self.equipment.EnsureSlot(conf.look_at_slot);
Error.Verify(look_at_slot.conf.bone.Length>0);
look_at=self.transform.FindRecursive(look_at_slot.conf.bone);}
// The slot is set up with the prefab first, then given the look-at transform, which stays null
// when no look-at slot is configured.
EquipmentSlot slot=self.equipment.SetupSlot(conf.slot,conf.prefab);
slot.obj_look_at=look_at;
return BHS.SUCCESS;}};
public class Node_Script_EquipmentSlotHide:ScriptNode<Script_EquipmentSlotHide>{public Node_Script_EquipmentSlotHide():base(){}
public override BHS execute(object agent){Unit self=agent.AsComponent<Unit>();
EquipmentSlot slot=self.equipment.EnsureSlot(conf.slot);
slot.Hide(conf.time_sec);
return BHS.SUCCESS;}};
public class Node_Script_EquipmentSlotsReset:ScriptNode<Script_EquipmentSlotsReset>{public Node_Script_EquipmentSlotsReset():base(){}
public override BHS execute(object agent){Unit self=agent.AsComponent<Unit>();
// Each listed slot is ensured to exist before being reset, so listed slots that were never set up
// are created and reset too.
for(int i=0;i<conf.slots.Count;++i){EquipmentSlot slot=self.equipment.EnsureSlot(conf.slots[i]);
slot.Reset();}
return BHS.SUCCESS;}};
/// <summary>
/// objects is static and shared by every instance; it is cleared at the start of each execute. The
/// pos field feeds the SortByDistance comparer, so it must be set before sorting.
/// </summary>
public class Node_Script_ActivateNearestObjects:ScriptNode<Script_ActivateNearestObjects>{static List<GameObject> objects=new List<GameObject>(16);
Vector3 pos;
public Node_Script_ActivateNearestObjects():base(){}
/// <summary>
/// Uses a child named "position_hack" as the object's centre when one exists, and the object's own
/// position otherwise.
/// </summary>
static Vector3 GetObjectCenter(GameObject go){GameObject child=go.FindChildRecursive("position_hack");
if(child){return child.transform.position;}
return go.transform.position;}
/// <summary>
/// An empty root name falls back to G.self's object. If the named root does not resolve, each
/// object name is resolved on its own instead of under a root.
/// </summary>
public override BHS execute(object agent){GameObject root=conf.root!=String.Empty?ObjectSearchRef.Resolve(conf.root):G.self.gameObject;
pos=G.self.player.transform.position;
// The reference point defaults to the player's position. With pos_var set, it is read from the
// agent's memory, and the player position is the fallback.
if(!conf.pos_var.IsEmpty()){pos=agent.AsComponent<Memory>().GetOr(conf.pos_var,new Vector3(pos.x,pos.y,pos.z));}
objects.Clear();
int find_cnt=0;
for(int i=0;i<conf.objects.Count;++i){GameObject go;
if(root!=null){go=root.FindChildRecursive(conf.objects[i]);}
else{go=ObjectSearchRef.Resolve(conf.objects[i]);}
if(go==null){continue;}
objects.Add(go);
find_cnt+=1;}
// The node fails only when none of the listed objects are found.
if(find_cnt==0){return BHS.FAILURE;}
bool active=conf.active!=0;
// When amount covers every found object, all of them are toggled without sorting.
if((uint)conf.amount>=find_cnt){for(int i=0;i<objects.Count;++i){objects[i].SetActive(active);}
return BHS.SUCCESS;}
// Otherwise the nearest objects come first, and only the first amount of them are toggled; farther
// ones keep their state.
objects.Sort(SortByDistance);
for(int i=0;i<conf.amount&&i<objects.Count;++i){GameObject go=objects[i];
go.SetActive(active);}
return BHS.SUCCESS;}
int SortByDistance(GameObject o1,GameObject o2){Vector3 o1_pos=GetObjectCenter(o1);
Vector3 o2_pos=GetObjectCenter(o2);
return (int)(1000f*(o1_pos-pos).sqrMagnitude-1000f*(o2_pos-pos).sqrMagnitude);}};
public class Node_Script_GameObjectSetTag:ScriptNode<Script_GameObjectSetTag>{public Node_Script_GameObjectSetTag():base(){}
/// <summary>
/// An unresolved root still counts as success, and names that are not found are skipped.
/// </summary>
public override BHS execute(object agent){GameObject root=ObjectSearchRef.Resolve(conf.root);
if(root==null){return BHS.SUCCESS;}
for(int i=0;i<conf.objects.Count;++i){GameObject go=root.FindChild(conf.objects[i]);
if(go==null){continue;}
go.tag=conf.tag;}
return BHS.SUCCESS;}};
public class Node_Script_CameraShake:ScriptNode<Script_CameraShake>{public Node_Script_CameraShake():base(){}
public override BHS execute(object agent){G.self.wcamera.Shake(conf.time,conf.intensity);
return BHS.SUCCESS;}};
/// <summary>
/// result is kept after execute so that defer and inspect can read the last Apply outcome.
/// </summary>
public class Node_Script_StatusEffectApply:ScriptNode<Script_StatusEffectApply>{StatusEffectResult result;
float duration_time=-1f;
/// <summary>
/// Effects for which an IMMUNE result shows no "Immune" floating text.
/// </summary>
static readonly EnumStatusEffect[] silent_immunity={EnumStatusEffect.STUN,EnumStatusEffect.FREEZE_AURA,EnumStatusEffect.PVE_SLOWED,EnumStatusEffect.PVP_SLOWED,EnumStatusEffect.PVP_FROZEN,EnumStatusEffect.FREEZE,EnumStatusEffect.PVE_STUNNED,EnumStatusEffect.PVP_STUNNED,};
bool IsImmunitySilent(EnumStatusEffect e){for(int i=0;i<silent_immunity.Length;++i){if(silent_immunity[i]==e){return true;}}
return false;}
public Node_Script_StatusEffectApply():base(){}
/// <summary>
/// Resets the last result. A MODIFIER effect must have an explicit duration, not -1. The duration
/// is copied so that WAIT can count it down.
/// </summary>
public override void init(object agent){result=StatusEffectResult.NONE;
ConfStatusEffect conf_effect=StatusEffects.GetConf(conf.effect);
if(conf_effect.kind==EnumStatusEffectKind.MODIFIER&&(float)conf.duration==-1f){Error.Verify(false,"Duration time must be specified for MODIFIER status effect:"+conf.effect);}
duration_time=conf.duration;}
/// <summary>
/// force_apply bypasses the unit's can_be_target flag.
/// </summary>
bool CanBeAppliedTo(Unit u){if(conf.force_apply==1){return true;}
return u.can_be_target;}
public override BHS execute(object agent){Unit unit=agent.AsComponent<Unit>();
if(!CanBeAppliedTo(unit)){return BHS.FAILURE;}
// The inflictor comes from the brain context, and the node fails without one.
GameObject inflictor=Brain.context.inflictor.ptr;
if(inflictor==null){return BHS.FAILURE;}
float power;
float immunity;
// Derives the effective power and immunity from conf.power and the unit's combat stats and party.
StatusEffectCalc.CalcParams((float)conf.power,unit.combat,unit.combat.party,out power,out immunity);
result=unit.stat_effects.Apply(conf.effect,duration_time,inflictor,power,immunity,conf.immunity_time);
// On WAIT the apply is retried every tick while duration_time is drained by the frame time.
// Example: duration 0.5 at 0.02 s per frame allows about 25 retries. A duration of -1 fails on the
// first WAIT.
if(result==StatusEffectResult.WAIT){duration_time-=Time.deltaTime;
if(duration_time<=0f){return BHS.FAILURE;}
return BHS.RUNNING;}
// "Blocked" text appears only when the node is not silent and the unit is interactive.
if(result==StatusEffectResult.BLOCKED){if(conf.silent==0&&unit.is_interactive){unit.MakeHitFText(L.T("Blocked"),EnumFTextStyle.INFO);}
return BHS.FAILURE;}
if(result==StatusEffectResult.IMMUNE){if(conf.silent==0&&!IsImmunitySilent(conf.effect)){unit.MakeHitFText(L.T("Immune"),EnumFTextStyle.INFO);}
return BHS.FAILURE;}
if(result==StatusEffectResult.OK){return BHS.SUCCESS;}
return BHS.FAILURE;}
/// <summary>
/// The effect is stopped only if this node applied it successfully and auto_stop is set.
/// </summary>
public override void defer(object agent){if(result==StatusEffectResult.OK&&conf.auto_stop==1){Unit unit=agent.AsComponent<Unit>();
unit.stat_effects.Stop(conf.effect);}}
public override string inspect(object agent){return "("+conf.effect+" : "+result+")";}};
/// <summary>
/// Accumulates a damage or heal range every frame and applies it once per period of 1/freq_per_sec
/// seconds, but only after the range's minimum reaches 1.
/// </summary>
public class Node_Script_StatusEffectOverTime:ScriptNode<Script_StatusEffectOverTime>{float timer;
float apply_ttl;
WeakRef<GameObject>inflictor=new WeakRef<GameObject>(null);
ConfRange accum;
ConfRange infl_dmg;
public uint ability_id;
public Node_Script_StatusEffectOverTime():base(){}
public override void init(object agent){Unit unit=agent.AsComponent<Unit>();
timer=0f;
// Period length. Example: freq_per_sec 4 gives 0.25 s between applications.
apply_ttl=1f/conf.freq_per_sec;
accum=new ConfRange();
StatusEffect effect=unit.stat_effects.Find(conf.effect);
// The inflictor is taken from the already active effect of the same kind.
inflictor.ptr=effect.inflictor.ptr;
// With is_inflictor_base_dmg set, rates scale the inflictor's attack damage range, read once here.
if(conf.is_inflictor_base_dmg==1&&inflictor.ptr!=null){CombatUnit comb_unit=inflictor.ptr.GetComponent<CombatUnit>();
infl_dmg=comb_unit.GetAttackDamage();}}
/// <summary>
/// Returns the first entry that has interval -1, or whose interval is at most timer and whose
/// following entry's interval exceeds timer. Example: intervals [0,2,-1] with timer 3 skips 0 and 2
/// and returns the -1 entry; timer 1 returns the first entry.
/// </summary>
ConfIntervalValue GetCurrentValuePerInterval(float timer){for(int i=0;i<conf.values.Count;++i){ConfIntervalValue val=conf.values[i];
if(val.interval==-1){return val;}
if(val.interval<=timer&&i<conf.values.Count-1&&conf.values[i+1].interval>timer){return val;}}
Error.Verify(false,"Could not match interval for timer: "+timer);
return null;}
/// <summary>
/// If the next application is due within 0.05 s, the pending accumulation is applied when the node
/// stops.
/// </summary>
public override void deinit(object agent){if(apply_ttl<=0.05f){Unit unit=agent.AsComponent<Unit>();
Apply(unit);}}
public override BHS execute(object agent){Unit unit=agent.AsComponent<Unit>();
// The interval is looked up with the timer value from before this frame is added.
ConfIntervalValue curr=GetCurrentValuePerInterval(timer);
timer+=Time.deltaTime;
// Values are per-second rates. Example: value 10 at 0.02 s per frame adds 0.2.
float val=curr.value*Time.deltaTime;
if(conf.is_inflictor_base_dmg==1){accum=accum.Add(infl_dmg.Multiply(val));}
else{accum=accum.Add(val);}
// The flat effect_value rate is added on top of the interval value in both modes.
float flat_val=conf.effect_value*Time.deltaTime;
accum=accum.Add(flat_val);
apply_ttl-=Time.deltaTime;
// The period restarts whenever it elapses. If the minimum is still below 1, the accumulation
// carries over into the next period instead of being discarded.
if(apply_ttl<=0f){apply_ttl=1f/conf.freq_per_sec;
// A nonzero ability_id scales the pending range by the unit's vulnerability to that ability.
if(accum.min>=1f){if(ability_id!=0){accum=accum.Multiply(unit.combat.GetAbilVulnerability(ability_id));}
Apply(unit);
accum=new ConfRange();}}
return BHS.RUNNING;}
/// <summary>
/// Healing rounds a random value from the range down to uint. Damage passes the whole range in a
/// HitInfo, with knock-down when knock_down is positive.
/// </summary>
void Apply(Unit u){if(conf.is_healing==1){u.combat.Heal((uint)accum.Random(),0f);}
else{HitInfo hit_info=new HitInfo(conf.hit_type,false,accum,inflictor.ptr,conf.knock_down>0);
u.GetHit(hit_info);}}};
public class Node_Script_StatusEffectIsActive:ScriptNode<Script_StatusEffectIsActive>{public Node_Script_StatusEffectIsActive():base(){}
public override BHS execute(object agent){GameObject go=TargetUtils.Resolve(conf.target,agent as GameObject);
Unit unit=go.AsComponent<Unit>();
if(unit.stat_effects.IsActive(conf.effect)){return BHS.SUCCESS;}
return BHS.FAILURE;}
public override string inspect(object agent){return "("+conf.effect+")";}};
public class Node_Script_StatusEffectStopAll:ScriptNode<Script_StatusEffectStopAll>{public Node_Script_StatusEffectStopAll():base(){}
public override BHS execute(object agent){Unit unit=agent.AsComponent<Unit>();
unit.stat_effects.StopAll();
return BHS.SUCCESS;}};
public class Node_Script_StatusEffectStop:ScriptNode<Script_StatusEffectStop>{public Node_Script_StatusEffectStop():base(){}
public override BHS execute(object agent){Unit unit=agent.AsComponent<Unit>();
unit.stat_effects.Stop(conf.effect);
return BHS.SUCCESS;}
public override string inspect(object agent){return "("+conf.effect+")";}};
public class Node_Script_StatusEffectSetImmunity:ScriptNode<Script_StatusEffectSetImmunity>{public Node_Script_StatusEffectSetImmunity():base(){}
public override BHS execute(object agent){GameObject go=TargetUtils.Resolve(conf.target,agent as GameObject);
Unit unit=go.AsComponent<Unit>();
// Same call as the Temp and Guard variants below, but this variant never resets the immunity
// itself.
unit.stat_effects.SetImmunity(conf.effect,-1);
return BHS.SUCCESS;}
public override string inspect(object agent){return "("+conf.effect+")";}};
public class Node_Script_StatusEffectResetImmunity:ScriptNode<Script_StatusEffectResetImmunity>{public Node_Script_StatusEffectResetImmunity():base(){}
public override BHS execute(object agent){GameObject go=TargetUtils.Resolve(conf.target,agent as GameObject);
Unit unit=go.AsComponent<Unit>();
unit.stat_effects.ResetImmunity(conf.effect);
return BHS.SUCCESS;}
public override string inspect(object agent){return "("+conf.effect+")";}};
public class Node_Script_StatusEffectSetImmunityTemp:ScriptNode<Script_StatusEffectSetImmunityTemp>{public Node_Script_StatusEffectSetImmunityTemp():base(){}
public override BHS execute(object agent){GameObject go=TargetUtils.Resolve(conf.target,agent as GameObject);
Unit unit=go.AsComponent<Unit>();
unit.stat_effects.SetImmunity(conf.effect,-1);
return BHS.SUCCESS;}
/// <summary>
/// The reset targets the agent's own Unit rather than re-resolving conf.target; it is skipped when
/// the agent is not a GameObject or has no Unit.
/// </summary>
public override void defer(object agent){GameObject go=agent as GameObject;
if(go==null){return;}
Unit unit=go.GetComponent<Unit>();
if(unit!=null){unit.stat_effects.ResetImmunity(conf.effect);}}
public override string inspect(object agent){return "("+conf.effect+")";}};
public class Node_Script_StatusEffectSetImmunityGuard:ScriptNode<Script_StatusEffectSetImmunityGuard>{public Node_Script_StatusEffectSetImmunityGuard():base(){}
public override BHS execute(object agent){GameObject go=TargetUtils.Resolve(conf.target,agent as GameObject);
Unit unit=go.AsComponent<Unit>();
unit.stat_effects.SetImmunity(conf.effect,-1);
// Always RUNNING, so the immunity stays on while the node is active, and defer removes it when the
// node ends.
return BHS.RUNNING;}
public override void defer(object agent){Unit unit=TargetUtils.Resolve(conf.target,agent as GameObject).AsComponent<Unit>();
unit.stat_effects.ResetImmunity(conf.effect);}
public override string inspect(object agent){return "("+conf.effect+")";}};
public class Node_Script_StatusEffectWait:ScriptNode<Script_StatusEffectWait>{float total_time;
float timer_sec;
public Node_Script_StatusEffectWait():base(){}
/// <summary>
/// The wait is shortened by the active effect's reduction. Example: sec 4 with reduction 0.25 gives
/// 3 seconds.
/// </summary>
public override void init(object agent){total_time=conf.sec*(1f-GetReduction(agent));
timer_sec=0;}
public override BHS execute(object agent){timer_sec+=Time.deltaTime;
if(timer_sec<total_time){return BHS.RUNNING;}
return BHS.SUCCESS;}
float GetReduction(object agent){StatusEffects stat_effect=agent.AsComponent<StatusEffects>();
StatusEffect s=stat_effect.Find(conf.effect);
// Without an active effect there is no reduction, so the full time is waited.
if(s==null){return 0f;}
return s.reduction;}
public override string inspect(object agent){return "("+timer_sec+" / "+total_time+")";}};
public class Node_Script_Say:ScriptNode<Script_Say>{float ttl;
GameObject say;
GameObject say_far;
public Node_Script_Say():base(){}
/// <summary>
/// Replaces each %name% token with the value from global memory, or from pmemory, or with "???".
/// Example: "%gold% left" with gold = 12 becomes "12 left".
/// </summary>
public override void init(object agent){string value=conf.msg;
if(value.Contains("%")){foreach(System.Text.RegularExpressions.Match match in System.Text.RegularExpressions.Regex.Matches(value,@"%[^%]*%")){string key=match.Value.Replace("%",string.Empty);
VarName key_var=new VarName(key);
DynVal key_val=new DynVal("???");
DynVal found_val;
if(G.self.memory.TryGet(key_var,out found_val)||G.self.pmemory.TryGet(key_var,out found_val)){key_val=found_val;}
value=value.Replace(match.Value,UIExtensions.Unescape(key_val.ToString()));}}
// Two pooled bubbles are prepared: a close bubble beside the unit and a side bubble at the screen
// edge. Both start hidden, and UpdatePos decides each tick which one shows.
say=Entity.ReuseGameObject(Assets.R("dialog_bgr"));
UI.ChangeParent(say,UI.top_layer);
UI.PushForward(say);
GameObject txt_dialog=say.GetChild("txt_dialog");
UILabel txt_comp=txt_dialog.GetComponent<UILabel>();
txt_comp.text=value;
NGUITools.SetActive(say,false);
say_far=Entity.ReuseGameObject(Assets.R("dialog_side_bgr"));
UI.ChangeParent(say_far,UI.top_layer);
UI.PushForward(say_far);
GameObject txt_dialog_far=say_far.GetChild("txt_dialog");
UILabel txt_comp_far=txt_dialog_far.GetComponent<UILabel>();
txt_comp_far.text=value;
NGUITools.SetActive(say_far,false);
ttl=conf.ttl;}
/// <summary>
/// Returns both bubbles to the pool that init took them from.
/// </summary>
public override void deinit(object agent){Entity.ReleaseGameObject(say);
say=null;
Entity.ReleaseGameObject(say_far);
say_far=null;}
void UpdatePos(object agent){WorldCamera cam=G.self.wcamera;
if(cam==null){return;}
GameObject go=TargetUtils.Resolve(conf.target,agent as GameObject);
Unit unit=go.GetComponent<Unit>();
// When the unit is at least partly on screen the close bubble is used; otherwise only the side
// bubble can show.
bool is_full_visible=cam.IsPartiallyInBounds(unit);
bool close_show=false;
bool far_show=false;
Vector3 initial_screen_pos=cam.camera.WorldToViewportPoint(unit.transform.position);
// By default the bubble points toward the screen centre: a unit in the left half gives +1. A
// nonzero conf.dir overrides this.
bool is_left=(initial_screen_pos.x<0.5f);
float horz_dir=(conf.dir!=0.0f)?conf.dir:(is_left?1:-1);
if(is_full_visible){Vector3 ref_point=PosUtils.Apply(conf.ref_pos,unit.transform);
Vector3 actual_screen_pos=cam.camera.WorldToViewportPoint(ref_point);
// When the reference point projects elsewhere, the side is chosen by whether it lies left or right
// of the unit.
if(actual_screen_pos!=initial_screen_pos){is_left=(initial_screen_pos.x>actual_screen_pos.x);
horz_dir=(conf.dir!=0.0f)?conf.dir:(is_left?1:-1);}
// A unit above 60% of the viewport height gets the bubble flipped to hang below.
SayClose(unit,say,horz_dir,initial_screen_pos.y>0.6f?-1:1,cam);
close_show=true;}
else{if(conf.type==0){SayFar(unit,say_far,horz_dir,cam);
far_show=true;}}
NGUITools.SetActive(say,close_show);
NGUITools.SetActive(say_far,far_show);}
/// <summary>
/// Shrinks the unit's screen rect to 85% by 87%. The bubble is anchored at the top corner on the
/// dir_x side and shifted half its width outward, or its full height down when flipped.
/// </summary>
void SayClose(Unit u,GameObject say,float dir_x,float dir_y,WorldCamera wcam){Rect screen_rect=wcam.GetScreenRectPrecise(u);
screen_rect.width*=0.85f;
screen_rect.height*=0.87f;
UISprite sp=say.GetComponent<UISprite>();
// Divides the sprite size by the UI root's pixel adjustment to express it in screen pixels.
Vector2 rect_size=new Vector2(sp.width,sp.height)/UI.root.pixelSizeAdjustment;
GameObject txt_dialog=say.GetChild("txt_dialog");
Vector3 screen_pos=new Vector3(dir_x==1?screen_rect.max.x:screen_rect.min.x,screen_rect.max.y,0);
Vector3 adjust=new Vector3(0.5f*dir_x*rect_size.x,dir_y==-1?-1f*rect_size.y:0,0);
screen_pos+=adjust;
say.transform.position=UI.camera.ScreenToWorldPoint(screen_pos);
say.transform.localScale=new Vector3(dir_x,dir_y,1);
// Giving the text the same scale as its parent cancels the mirroring, so the text stays readable.
txt_dialog.transform.localScale=new Vector3(dir_x,dir_y,1);}
void SayFar(Unit u,GameObject say,float dir,WorldCamera wcam){UISprite sp=say.GetComponent<UISprite>();
Vector2 rect_size=new Vector2(sp.width,sp.height)/UI.root.pixelSizeAdjustment;
GameObject txt_dialog=say.GetChild("txt_dialog");
// dir 1 pins the bubble to the left edge at 70% height, offset by half its size so it stays on
// screen, and mirrors it; the else branch mirrors this on the right edge.
if(dir==1){Vector3 screen_pos=UI.camera.ViewportToScreenPoint(new Vector3(0f,0.7f,0f));
Vector3 adjust=(Vector3)(0.5f*rect_size);
screen_pos+=adjust;
say.transform.position=UI.camera.ScreenToWorldPoint(screen_pos);
say.transform.localScale=new Vector3(-1,1,1);
txt_dialog.transform.localScale=new Vector3(-1,1,1);}
else{Vector3 screen_pos=UI.camera.ViewportToScreenPoint(new Vector3(1f,0.7f,0f));
Vector3 adjust=0.5f*new Vector3(-1f*rect_size.x,rect_size.y,0);
screen_pos+=adjust;
say.transform.position=UI.camera.ScreenToWorldPoint(screen_pos);
say.transform.localScale=Vector3.one;
txt_dialog.transform.localScale=Vector3.one;}}
/// <summary>
/// The position updates every tick. The node runs until ttl seconds pass, so ttl 3 gives about
/// three seconds of RUNNING before SUCCESS.
/// </summary>
public override BHS execute(object agent){UpdatePos(agent);
ttl-=Time.deltaTime;
if(ttl>0){return BHS.RUNNING;}
return BHS.SUCCESS;}};
}
