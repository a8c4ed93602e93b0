/*
 * Declares a subclass of Pool that adds no members of its own.
 */
using UnityEngine;

public class DropObjectPool : Pool
{
}
