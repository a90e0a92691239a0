/*
 * Logs the platform's persistent data folder once, when the object starts.
 */
using UnityEngine;

public class ShowPath : MonoBehaviour
{
    void Start()
    {
        Debug.Log("Persistent Data Path: " + Application.persistentDataPath);
    }
}
