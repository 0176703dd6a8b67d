using UnityEngine;

public class summaryBoxBehavior : MonoBehaviour
{
    public bool macOS;
    public bool windowsOS;
    /// <summary>
    /// Starts true, so the filename prompt stays skipped until cleared.
    /// </summary>
    public bool fileSet = true;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
