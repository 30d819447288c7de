/*
 * Component that stores a UI type value set in the Unity inspector.
 */
using UnityEngine;


public class UIInterface : MonoBehaviour
{
    [SerializeField]
    public EnumDataDef.EUI_TYPE mUIType;   
}
