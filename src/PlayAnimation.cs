/*
 * On OnSignal, plays the clip named by clip on this object's Animation component; the name
 * defaults to "MyAnimation".
 */
using UnityEngine;

[System.Serializable]
public class PlayAnimation : MonoBehaviour
{
    public string clip;

    public PlayAnimation()
    {
        clip = "MyAnimation";
    }

    public virtual void OnSignal()
    {
        animation.Play(clip);
    }

    public virtual void Main()
    {
    }
}
