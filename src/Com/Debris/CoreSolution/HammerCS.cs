/*
 * Acts as a hazard that stuns and pushes down the player on trigger contact, and destroys triangle
 * clones it touches by trigger or collision. Player hits use up Life, and once it is spent contact
 * only plays a different sound.
 */
using UnityEngine;

namespace Com.Debris.CoreSolution
{
    public class HammerCS : MonoBehaviour
    {
        /// <summary>
        /// Counts the player hits that still stun; after 1000 of them the stun and push stop.
        /// </summary>
        private int Life = 1000;
        // Start is called before the first frame update
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        private void OnTriggerEnter2D(Collider2D other)
        {
            // Only a Player-tagged collider without its own Rigidbody2D counts, because the
            // controller and body are taken from its parent.
            if (other.gameObject.tag == "Player" && other.GetComponent<Rigidbody2D>() == null)
            {
                if (Life > 0)
                {
                    Life--;
                    other.transform.parent.GetComponent<PlayerController>().Stun();
                    // Pushes the parent body along negative world Y with a force of 100.
                    other.transform.parent.GetComponent<Rigidbody2D>().AddForce(-Vector3.up * 100);
                    SoundManager.instance.PlaySound("HammerSound");
                }
                else
                {
                    SoundManager.instance.PlaySound("HitSound");
                }
            }
            if (other.gameObject.name.Contains("Triangle(Clone)"))
            {
                other.GetComponent<TriangleCS>().Die();
                SoundManager.instance.PlaySound("TriangleDie");
            }
        }
        private void OnCollisionEnter2D(Collision2D other)
        {
            if (other.gameObject.name.Contains("Triangle(Clone)"))
            {
                other.gameObject.GetComponent<TriangleCS>().Die();
                SoundManager.instance.PlaySound("TriangleDie");
            }
        }
    }
}
