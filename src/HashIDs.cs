/*
 * Turns the hero's animator trigger names into ids, so animation code can pass cached ints instead
 * of hashing names on every call.
 */
using UnityEngine;

/// <summary>
/// The hero's animator trigger ids, hashed once.
/// </summary>
public class HashIDs {
	/// <summary>
	/// Created on first use of the class; sharing it avoids hashing the names again.
	/// </summary>
	public static HashIDs hashID = new HashIDs();

	/// <summary>
	/// Each name must match the animator's trigger name exactly, case included, or the id finds no
	/// trigger.
	/// </summary>
	public int IDLE = Animator.StringToHash("IDLE");
	public int MOVE = Animator.StringToHash("MOVE");
	public int ATK1 = Animator.StringToHash("ATK1");
	public int ATK2 = Animator.StringToHash("ATK2");
	public int ATK3 = Animator.StringToHash("ATK3");
	public int ATK4 = Animator.StringToHash("ATK4");
	public int JUMP = Animator.StringToHash("JUMP");
	public int JUMPATK = Animator.StringToHash("JUMPATK");
	public int HITBEHIND = Animator.StringToHash("HITBEHIND");
	public int HITFRONT = Animator.StringToHash("HITFRONT");
	public int DIE = Animator.StringToHash("DIE");
	public int KNOCKOFF = Animator.StringToHash("KNOCKOFF");
	public int SKILL1 = Animator.StringToHash("SKILL1");
	public int SKILL2 = Animator.StringToHash("SKILL2");
	public int SKILL3 = Animator.StringToHash("SKILL3");
	public int SKILL4 = Animator.StringToHash("SKILL4");
}
