// Stands in for the MeleeWeaponTrail asset: while Emit is on it records where the weapon tip
// passed, and drops points older than the trail's lifetime; its colour can be set and cleared.
using System.Collections.Generic;
using UnityEngine;

public class MeleeWeaponTrail : MonoBehaviour
{
    public float lifeTime = 0.3f;
    public Color color = Color.white;

    bool emit;
    readonly List<Vector3> points = new List<Vector3>();
    readonly List<float> stamps = new List<float>();

    public bool Emit
    {
        get { return emit; }
        set { emit = value; }
    }

    public void SetColor(Color c)
    {
        color = c;
    }

    public void ClearColor()
    {
        color = Color.white;
    }

    void Update()
    {
        float now = Time.time;
        while (stamps.Count > 0 && now - stamps[0] > lifeTime)
        {
            stamps.RemoveAt(0);
            points.RemoveAt(0);
        }
        if (emit)
        {
            points.Add(transform.position);
            stamps.Add(now);
        }
    }
}
