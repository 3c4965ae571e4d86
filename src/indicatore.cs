/*
 * Empty component whose only member, Main, does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class indicatore : MonoBehaviour {
	public virtual void Main () {
	}
}
