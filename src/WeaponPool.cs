/*
 * Declares an EffectPool subclass with no members; its inherited static calls still use the Effect
 * pool type.
 */
using UnityEngine;

public class WeaponPool : EffectPool
{
}
