using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class EnemyArea : UnityEngine.MonoBehaviour
{
    public List<UnityEngine.GameObject> affected;

    public EnemyArea()
    {
        affected = new List<UnityEngine.GameObject>();
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        // Only colliders tagged Player switch the area on or off.
        if (other.tag == "Player") StartCoroutine(ActivateAffected(true));
    }

    public virtual void OnTriggerExit(UnityEngine.Collider other)
    {
        if (other.tag == "Player") StartCoroutine(ActivateAffected(false));
    }

    /// <summary>
    /// Toggles one object per frame to spread the cost, skipping missing list entries, then does
    /// the same for this area's children.
    /// </summary>
    public virtual IEnumerator ActivateAffected(bool state)
    {
        foreach (var go in affected)
        {
            if (go == null)
                continue;
            go.SetActiveRecursively(state);
            yield return null;
        }

        foreach (UnityEngine.Transform tr in transform)
        {
            tr.gameObject.SetActiveRecursively(state);
            yield return null;
        }
    }

    public virtual void Main()
    {
        StartCoroutine(ActivateAffected(false));
    }
}
