using UnityEngine;

/// <summary>
/// The ground of a location, drawn from one baked copy (the child "baked") instead of its tiles
/// while baked; unbaking brings the tiles back.
/// </summary>
public class GroundBake : MonoBehaviour
{
    public void Bake()
    {
        Switch(true);
    }

    public void Unbake()
    {
        Switch(false);
    }

    void Switch(bool baked)
    {
        Transform copy = transform.Find("baked");
        if (copy == null)
            return;
        copy.gameObject.SetActive(baked);
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform c = transform.GetChild(i);
            if (c != copy)
                c.gameObject.SetActive(!baked);
        }
    }
}
