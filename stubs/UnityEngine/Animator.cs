// Stands in for Unity's UnityEngine.Animator. There is no animation controller in the player: the
// animator keeps the parameters, layer weights and the state the code plays, and a played state runs
// for one second (normalizedTime goes from 0 to 1 and on); a sprite animation shows its frames by it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		internal int m_short;
		internal int m_full;
		internal float m_time;

		public int nameHash { get { return m_full; } }
		public float normalizedTime { get { return m_time; } }
	}

	public class Animator : Behaviour
	{
		internal const float STATE_LENGTH = 1f;

		class LayerState
		{
			public string name = "";
			public float start_norm;
			public float start_time;
			public float advanced;
			public float weight;
		}

		readonly Dictionary<string, object> m_params = new Dictionary<string, object>();
		readonly Dictionary<int, LayerState> m_layers = new Dictionary<int, LayerState>();

		readonly List<string> m_layer_names = new List<string> { "Base Layer" };

		public float speed { get; set; } = 1f;
		public bool logWarnings { get; set; } = true;

		// There is no controller asset: a layer named for the first time is added after the others.
		public int GetLayerIndex(string layerName)
		{
			int idx = m_layer_names.IndexOf(layerName);
			if(idx != -1) return idx;
			m_layer_names.Add(layerName);
			return m_layer_names.Count - 1;
		}

		LayerState Layer(int i)
		{
			LayerState l;
			if(!m_layers.TryGetValue(i, out l))
			{
				l = new LayerState();
				l.start_time = Time.time;
				l.weight = i == 0 ? 1f : 0f;
				m_layers[i] = l;
			}
			return l;
		}

		public bool GetBool(string name) { object v; return m_params.TryGetValue(name, out v) && v is bool && (bool)v; }
		public void SetBool(string name, bool value) { m_params[name] = value; }
		public float GetFloat(string name) { object v; return m_params.TryGetValue(name, out v) && v is float ? (float)v : 0f; }
		public void SetFloat(string name, float value) { m_params[name] = value; }
		// A trigger stays set until reset: there is no state machine here to consume it.
		public void SetTrigger(string name) { m_params[name] = true; }
		// Curves come from animation clips, which the player does not have.
		public bool IsParameterControlledByCurve(string name) { return false; }

		public float GetLayerWeight(int layerIndex) { return Layer(layerIndex).weight; }
		public void SetLayerWeight(int layerIndex, float weight) { Layer(layerIndex).weight = weight; }

		// layer -1 is the base layer here
		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
			LayerState l = Layer(layer < 0 ? 0 : layer);
			l.name = stateName ?? "";
			l.start_norm = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime;
			l.start_time = Time.time;
			l.advanced = 0f;
		}

		// Moves the animator on by deltaTime seconds at once.
		public void Update(float deltaTime)
		{
			foreach(LayerState l in m_layers.Values)
				l.advanced += deltaTime;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			LayerState l = Layer(layerIndex);
			AnimatorStateInfo info = new AnimatorStateInfo();
			info.m_short = StringToHash(l.name);
			info.m_full = StringToHash((layerIndex == 0 ? "Base Layer" : "Layer " + layerIndex) + "." + l.name);
			info.m_time = l.start_norm + ((Time.time - l.start_time) * speed + l.advanced) / STATE_LENGTH;
			return info;
		}

		// There is no controller, so a played state starts at once: no layer is ever in a transition.
		public bool IsInTransition(int layerIndex) { return false; }
		public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }

		// A sprite animation's frames (the clip's sprites, which a prefab file names): over a state's
		// length they are shown in turn, again and again, by the SpriteRenderer beside the animator.
		public string[] sprite_frames;
		readonly Dictionary<string, Sprite> m_sprites = new Dictionary<string, Sprite>();

		internal Sprite SpriteFrame()
		{
			float t = GetCurrentAnimatorStateInfo(0).normalizedTime;
			string name = sprite_frames[(int)((t - Mathf.Floor(t)) * sprite_frames.Length) % sprite_frames.Length];
			Sprite s;
			if(!m_sprites.TryGetValue(name, out s))
				m_sprites[name] = s = new Sprite { name = name };
			return s;
		}

		// Unity hashes names with CRC-32.
		public static int StringToHash(string name)
		{
			uint crc = 0xFFFFFFFF;
			foreach(byte b in System.Text.Encoding.UTF8.GetBytes(name ?? ""))
			{
				crc ^= b;
				for(int k = 0; k < 8; k++)
					crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
			}
			return (int)~crc;
		}
	}
}
