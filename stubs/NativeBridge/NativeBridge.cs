// Stands in for the native side of the mobile plugins (stores, social networks, ads, push): the
// plugins answer on a later frame, through the player's message loop, as UnitySendMessage does.
using System;
using System.Collections.Generic;
using UnityEngine;

public class NativeBridge : MonoBehaviour
{
    static NativeBridge self;
    static readonly Queue<Action> answers = new Queue<Action>();

    /// <summary>Runs the plugin's answer on the next frame.</summary>
    public static void Answer(Action answer)
    {
        if (self == null)
        {
            var go = new GameObject("NativeBridge");
            DontDestroyOnLoad(go);
            self = go.AddComponent<NativeBridge>();
        }
        answers.Enqueue(answer);
    }

    void Update()
    {
        // Answers queued while these run wait for the next frame.
        for (int n = answers.Count; n > 0; --n)
            answers.Dequeue()();
    }
}
