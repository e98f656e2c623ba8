using UnityEngine;

public class test : MonoBehaviour {
    public DragonsClass[] DragonsInLevel;

    // Use this for initialization
    void Start()
    {
        
    }
    /// <summary>
    /// Serializable so the Inspector lists DragonsInLevel. bUsed is hidden from it.
    /// </summary>
    [System.Serializable]
    public class DragonsClass
    {
        public string Name;
        [HideInInspector]
        public bool bUsed;
    }
    // Update is called once per frame
    void Update()
    {
    }
}
