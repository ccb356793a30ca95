using System.Collections.Generic;
using UnityEngine;

namespace game
{
    /// <summary>
    /// A named set of audio clips kept on a prefab (event sounds, a location's clips); several items
    /// may share a name, and FindRandom picks one of them.
    /// </summary>
    public class AudioClips : MonoBehaviour
    {
        public List<AudioClipItem> clips = new List<AudioClipItem>();

        public AudioClip Find(string name)
        {
            for (int i = 0; i < clips.Count; ++i)
                if (clips[i] != null && clips[i].name == name)
                    return clips[i].clip;
            return null;
        }

        public AudioClip FindRandom(string name)
        {
            List<AudioClip> found = new List<AudioClip>();
            for (int i = 0; i < clips.Count; ++i)
                if (clips[i] != null && clips[i].name == name && clips[i].clip != null)
                    found.Add(clips[i].clip);
            return found.Count == 0 ? null : found[Random.Range(0, found.Count)];
        }
    }
}
