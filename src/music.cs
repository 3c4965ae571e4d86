using UnityEngine;

[System.Serializable]
public class music : MonoBehaviour {

    public virtual void Awake()
    {
        // The object survives scene loads, so music continues across levels.
        DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Keeps the audio source on the camera so listener-relative volume stays constant.
        transform.position = Camera.main.transform.position;
    }

}
