using UnityEngine;

/// <summary>
/// Tags a list row, scene building or button with the ids its click handler reads. Template rows
/// that the windows keep and clone carry ID -99.
/// </summary>
public class OptionData : MonoBehaviour
{
    public int ID;
    public int ID2;
}
