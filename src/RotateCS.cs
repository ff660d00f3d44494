using UnityEngine;

public class RotateCS : MonoBehaviour
{
    public float RotateSpeed = 1.0f;
    public bool bFullRotate = true;
    public bool bClockwise = true;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns about Z at RotateSpeed degrees per second; a positive Z turn is counterclockwise,
        // so bClockwise turns the other way.
        gameObject.transform.Rotate(new Vector3(0, 0, 1) * Time.deltaTime * (bClockwise ? -1 : 1) * RotateSpeed);
    }
}
