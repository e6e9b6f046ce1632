using UnityEngine;

[System.Serializable]
public class Mina : MonoBehaviour {
    public GameObject mina;
	public virtual void OnTriggerEnter(Collider other)
    {
        float a = 1;
        // Calls Apply_Damage with 1 on mina's Damage_Fire component by name; the mine then
        // removes itself.
        UnityScript.Lang.UnityRuntimeServices.Invoke(mina.GetComponent("Damage_Fire"), "Apply_Damage", new object[] { a }, typeof(MonoBehaviour));
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
