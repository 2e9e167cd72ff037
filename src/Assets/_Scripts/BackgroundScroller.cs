/*
 * Scrolls the background texture by adding scrollSpeed per second to its vertical offset; at 0.3
 * the offset reaches 3 after ten seconds.
 */
using UnityEngine;

public class BackgroundScroller : MonoBehaviour
{
    [SerializeField] private float scrollSpeed = 0.3f;
    
    Material background;
    Vector2 offSet;
    
    void Start()
    {
        background = GetComponent<MeshRenderer>().material;
        offSet = new Vector2(0, scrollSpeed);
    }
    
    void Update()
    {
        background.mainTextureOffset += offSet * Time.deltaTime;
    }
}
