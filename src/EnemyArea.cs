/*
 * Trigger volume that switches a set of objects on while a collider tagged "Player" is inside it
 * and off when it leaves. ActivateAffected runs as a coroutine and changes one object per frame:
 * first each entry of affected, then each direct child of this transform. Main starts the
 * coroutine with false, so everything begins inactive.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class EnemyArea : MonoBehaviour
{
    public List<GameObject> affected;

    public EnemyArea()
    {
        affected = new List<GameObject>();
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player") StartCoroutine(ActivateAffected(true));
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player") StartCoroutine(ActivateAffected(false));
    }

    public virtual IEnumerator ActivateAffected(bool state)
    {
        foreach (var go in affected)
        {
            // Entries that were never assigned or have since been destroyed compare equal to null
            // and are skipped.
            if (go == null)
                continue;
            go.SetActiveRecursively(state);
            // Yielding spreads the activation cost over frames. A quick enter then exit starts two
            // coroutines that overlap, and whichever reaches an object last decides its state.
            yield return null;
        }

        foreach (Transform tr in transform)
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
