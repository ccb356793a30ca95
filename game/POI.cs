using UnityEngine;

/// <summary>
/// A point of interest placed in a level (a bench, a well, a meeting spot): units find one under a
/// path, walk to it and turn as it faces, and mark it occupied by switching it off.
/// </summary>
public class POI : MonoBehaviour
{
}
