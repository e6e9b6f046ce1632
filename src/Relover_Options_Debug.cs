/*
 * Declares an empty MonoBehaviour component with no fields or methods.
 */
using UnityEngine;
[System.Serializable]
public class Relover_Options_Debug : MonoBehaviour {

}
