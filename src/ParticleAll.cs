using UnityEngine;

public class ParticleAll : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Once every child is gone, the empty holder removes itself.
        if (transform.childCount == 0)
        {
            Destroy(gameObject);
        }
    }
}
