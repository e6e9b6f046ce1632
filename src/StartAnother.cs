/*
 * When it wakes, it moves the Player-tagged object onto this object's position and rotation. On
 * Start it sends FadeIn to the main camera with the pair 5 and 0.
 */
using UnityEngine;

[System.Serializable]
public class StartAnother : MonoBehaviour {
    [HideInInspector]
    public GameObject player;
    [HideInInspector]
    public float[] par = new float[2];

    public virtual void Awake()
    {
        // Awake runs before Start, so the player is placed before the fade is requested.
        player = GameObject.FindWithTag("Player");
        player.transform.position = transform.position;
        player.transform.rotation = transform.rotation;
    }
    public virtual void Start()
    {
        par[0] = 5;
        par[1] = 0;
        Camera.mainCamera.SendMessage("FadeIn", par);
    }
    public virtual void Update()
    {

    }

    public virtual void Main()
    {
    }
}
