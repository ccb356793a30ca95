/*
 * Adds nothing to AnimateWheatV and only gives its animation another name.
 */
using UnityEngine;

public class AnimateWheat : AnimateWheatV
{
}
