/*
 * Declares MonoCached, a MonoBehaviour subclass with no members of its own.
 */
using UnityEngine;

public class MonoCached : MonoBehaviour {
}
