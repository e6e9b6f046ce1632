/// <summary>
/// Has no fields or behaviour; it only exists as an attachable component.
/// </summary>
[System.Serializable]
public class MenuStyle : UnityEngine.MonoBehaviour
{
    public virtual void Main()
    {
    }
}
