using UnityEngine;

[System.Serializable]
public class Mina : MonoBehaviour {
    public GameObject mina;
	public virtual void OnTriggerEnter(Collider other)
    {
        // Calls Apply_Damage with 1 on mina's Damage_Fire component; the mine then removes
        // itself.
        mina.GetComponent<Damage_Fire>().Apply_Damage(1);
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
