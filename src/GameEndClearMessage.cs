using UnityEngine;

/// <summary>
/// Empty Start and Update; all behaviour comes from ImageMonoBehaviour.
/// </summary>
public class GameEndClearMessage : ImageMonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
