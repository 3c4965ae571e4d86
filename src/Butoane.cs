/*
 * Opens an app store search listing one publisher's games from a button handler.
 */
using UnityEngine;

[System.Serializable]
public class Butoane : MonoBehaviour {

public virtual void OnMoreGames(){
Application.OpenURL("market://search?q=pub:EvleLix");
}

		
		
public virtual void Main () {
}
}
