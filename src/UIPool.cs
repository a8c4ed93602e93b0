/*
 * Declares a subclass of ItemPool that adds no members of its own.
 */
using UnityEngine;

public class UIPool : ItemPool
{
	
}
