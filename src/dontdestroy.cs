/*
 * Main passes this component to DontDestroyOnLoad so it is kept across scene loads.
 */
using UnityEngine;
using System;

[System.Serializable]
public class dontdestroy : MonoBehaviour
{
	public void Main()
	{
		DontDestroyOnLoad(this);
	}
}
