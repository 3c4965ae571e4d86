// Stand-in for the Unity engine's UI Image and UnityScript's growing Array, only with the members
// that the scripts of src/ and the player call.
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		/// <summary>Setting past the end grows the array.</summary>
		public object this[int index]
		{
			get => items[index];
			set
			{
				while (items.Count <= index)
					items.Add(null);
				items[index] = value;
			}
		}
	}
}
