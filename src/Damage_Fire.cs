using UnityEngine;


[System.Serializable]
[RequireComponent(typeof(Rigidbody))]
public class Damage_Fire : MonoBehaviour {

//Edit for your use
public float hitPoints = 1.0f;

   //Edit for your use
   //cast fire steam replacement at end
   public Rigidbody deadReplacement;
   

   /// <summary>
   /// Damage adds up; the swap happens on the hit that brings hitPoints to zero or below, e.g. 1.0
   /// minus 1 gives 0.
   /// </summary>
   public virtual void Apply_Damage(float damage){
   hitPoints -= damage;
   if(hitPoints <= 0 && hitPoints + damage > 0)
      ChangeWarehouse();
   }

   /// <summary>
   /// Spawns deadReplacement with the same position and rotation before destroying this object.
   /// </summary>
   public virtual void ChangeWarehouse(){
      //add new fire steam object
      Instantiate(deadReplacement, gameObject.transform.position, gameObject.transform.rotation);

      //removes the warehouse
      Destroy(gameObject);
   }

   public virtual void Main(){
   }
}
