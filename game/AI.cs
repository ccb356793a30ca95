/*
 * NodeSpec lets callers pass either a ready behavior tree node or a script config, and a config
 * becomes a pooled node only when GetNode is called. BaseAI owns a Brain and feeds nodes into it
 * through Add and AddUnique. It runs the brain every Update unless stop_update or manual_update is
 * set, and it keeps animation events for one frame. AI adds a state property that stamps every
 * change and, when it leaves OVERRIDE, clears the override node and fires that node's completion
 * callback once.
 */
using System.Collections.Generic;
using bhl;
using UnityEngine;

namespace game
{
/*
 * Wrapper on raw `bhl.BehaviorTreeNode`, allows implicit construction from `ConfScript` - which will request new script node from pool
 */
public struct NodeSpec
{
	/// <summary>
	/// The implicit conversions set only one of these two fields, and GetNode and GetId check node
	/// first.
	/// </summary>
	BehaviorTreeNode node;
	ConfScript conf;


	public BehaviorTreeNode GetNode()
	{
		if(node != null)
		{
			return node;
		}

		// Each call makes a separate pool request for conf, so calling GetNode twice on a
		// config-backed spec asks the pool twice.
		return Script.PoolRequest(conf);
	}

	public int GetId()
	{
		if(node != null)
		{
			// A direct node is identified by its hash code and a config by its own id. The
			// AddUnique overload without an ID uses this, so it replaces an earlier node built
			// from the same config.
			return node.GetHashCode();
		}

		return conf.GetId();
	}


	public static implicit operator NodeSpec(ConfScript conf)
	{
		NodeSpec v = new NodeSpec() { conf = conf };
		return v;
	}

	public static implicit operator NodeSpec(BehaviorTreeNode node)
	{
		NodeSpec v = new NodeSpec() { node = node };
		return v;
	}
}

public class BaseAI : EntityComponent
{
	public delegate void OnEventCb(string name);

	public Brain brain = new Brain();
	public string current_animation_trigger = string.Empty;

	public bool manual_update;

	/// <summary>
	/// An event added here lives through exactly one LateUpdate. For example, two events arrive,
	/// LateUpdate removes 0 and records 2, then one more arrives, and the next LateUpdate removes
	/// the first two and records 1.
	/// </summary>
	public List<string> anim_events = new List<string>();
	private int old_anim_events_amount = 0;

	/// <summary>
	/// Stops Run from calling brain.run again while a run of the same brain is still in progress.
	/// </summary>
	private bool run_guard = false;

	/// <summary>
	/// This is static, so setting it halts Update for every BaseAI instance at once.
	/// </summary>
	public static bool stop_update;

	public OnEventCb OnEvent = null;

	/// <summary>
	/// Returns the component to its initial state. OnRelease calls this so that a released
	/// component can be reused.
	/// </summary>
	public void Reset()
	{
		this.brain.reset(this.gameObject);
		this.manual_update = false;
		this.current_animation_trigger = string.Empty;
		this.anim_events.Clear();
		this.old_anim_events_amount = 0;
		this.run_guard = false;

		this.OnEvent = null;
	}

	public override void OnRelease()
	{
		this.Reset();
	}

	public void EventFire(string name)
	{
		if(this.OnEvent != null)
		{
			this.OnEvent(name);
		}
	}


	/*
	 * Additive script. Every unique instance of script implies unique script behavior branch.
	 * 
	 */
	public BehaviorTreeNode Add(NodeSpec ns, bool run_now = false, Brain.OnCompleteCb cb = null, GameObject inflictor = null)
	{
		BehaviorTreeNode n = ns.GetNode();
		// ID 0 marks a node that is not unique, so no earlier node is replaced.
		this.brain.add(n, cb, inflictor, 0);

		if(run_now)
		{
			this.brain.runNode(gameObject, n);
		}

		return n;
	}

	/*
	 * Additive script with unique ID. Every call with new node will destroy previously added node with same unique ID.
	 * 
	 */
	public BehaviorTreeNode AddUnique(NodeSpec ns, int ID, bool run_now = false, Brain.OnCompleteCb cb = null, GameObject inflictor = null)
	{
		BehaviorTreeNode n = ns.GetNode();
		// Any node already registered under ID is deleted before the new one is added under the
		// same ID.
		this.brain.delByID(ID, gameObject);
		this.brain.add(n, cb, inflictor, ID);

		if(run_now)
		{
			this.brain.runNode(gameObject, n);
		}

		return n;
	}

	public BehaviorTreeNode AddUnique(NodeSpec ns, bool run_now = false, Brain.OnCompleteCb cb = null, GameObject inflictor = null)
	{
		return AddUnique(ns, ns.GetId(), run_now, cb, inflictor);
	}

	public bool IsRunning(int ID)
	{
		return brain.isRunning(ID);
	}

	public void Remove(BehaviorTreeNode node)
	{
		this.brain.del(node, gameObject);
	}

	public void RemoveByID(int ID)
	{
		this.brain.delByID(ID, gameObject);
	}

	/*
	 * Updates Brain
	 * 
	 */
	public void Update()
	{
		if(BaseAI.stop_update)
		{
			return;
		}

		// With manual_update set, the owner must call Run itself.
		if(!this.manual_update)
		{
			this.Run();
		}
	}

	public void LateUpdate()
	{
		anim_events.RemoveRange(0, old_anim_events_amount);
		old_anim_events_amount = anim_events.Count;
	}

	public void Run()
	{
		try
		{
		if(this.run_guard)
		{
			return;
		}

		this.run_guard = true;
		this.brain.run(this.gameObject);
		this.run_guard = false;
		}
		catch
		{
			// The fatal error UI is shown first, and the exception is then rethrown so it still
			// propagates.
			ErrorMessageUI.ShowFatalError();
			throw;
		}
	}

	public void Stop()
	{
		this.brain.stop(this.gameObject);
	}

	public void AnimationEventListener(string param)
	{
		this.anim_events.Add(param);
	}
}

public class AI : BaseAI, IReleasable, IReusable
{
	public EnumScriptState _state = EnumScriptState.READY;

	[HideInInspector]
	public int state_stamp;

	[HideInInspector]
	public int state_set_frame;
	
	public ModVar speed = new ModVar(1.0f, 0, float.PositiveInfinity);

	public ConfScript custom_attack = new ConfScript();

	[HideInInspector]
	public float aps_leftover_stamp = 0.0f;

	public BehaviorTreeNode override_bhv = null;
	private Brain.OnCompleteCb override_cb = null;

	public WeakRef<GameObject> override_inflictor = new WeakRef<GameObject>(null);

	/// <summary>
	/// need_ovr_clear is read before _state is overwritten. Any assignment made while in OVERRIDE,
	/// even one to OVERRIDE again, therefore clears the previous override and fires its callback.
	/// </summary>
	public EnumScriptState state
	{
		set
		{
			bool need_ovr_clear = this._state == EnumScriptState.OVERRIDE;

			this._state = value;
			// The stamp grows on every set, even when the value does not change, so callers can
			// detect that a set happened.
			this.state_stamp++;
			this.state_set_frame = Time.frameCount;

			if(need_ovr_clear)
			{
				this.OverrideClear();
			}
		}
		get
		{
			return this._state;
		}
	}

	public void Reset()
	{
		base.Reset();

		// This writes _state directly and not through the setter, so no override callback fires
		// during Reset.
		this._state = EnumScriptState.READY;
		this.state_stamp = 0;
		this.state_set_frame = 0;
		this.current_animation_trigger = string.Empty;
		this.aps_leftover_stamp = 0;
		this.custom_attack = new ConfScript();
		override_bhv = null;
		override_cb = null;

		var anim = GetComponent<Animator>();
		speed.Reset();
		// From now on the Animator's speed follows every change to the speed variable.
		speed.SetOnChange( (v) => anim.speed = v );
	}

	public void Purge()
	{
		this.Reset();
	}

	public override void OnRelease()
	{
		// The brain is stopped before Purge resets it.
		this.Stop();
		this.Purge();
	}

	public void Init(ConfScript script)
	{
		var n = Script.PoolRequest(script);
		this.brain.add(n, null, null, 0);
	}

	public BehaviorTreeNode Override(NodeSpec ns, Brain.OnCompleteCb cb = null, GameObject inflictor = null)
	{
		BehaviorTreeNode n = ns.GetNode();

		// Setting state first may fire the old override's callback through OverrideClear. That
		// clear would null override_bhv, so the new node must be stored after it. The node is kept
		// only in override_bhv and is not added to the brain.
		this.state = EnumScriptState.OVERRIDE;
		this.override_bhv = n;
		this.override_cb = cb;
		this.override_inflictor.ptr = inflictor;
		return n;
	}

	public void OverrideFinish()
	{
		if(this.state == EnumScriptState.OVERRIDE)
		{
			this.state = EnumScriptState.FINISHED;
		}
	}

	private void OverrideClear()
	{
		this.override_bhv = null;
		if(this.override_cb != null)
		{
			// The callback field is cleared before the call, so a state change made inside the
			// callback cannot invoke it again.
			var cb = this.override_cb;
			this.override_cb = null;
			cb(this.brain);
		}
	}

}


}
