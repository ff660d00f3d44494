/*
 * Spawns a copy of particlePref at Spawnpos's position, rotation and local scale every 5 seconds;
 * each coroutine starts the next one just before it ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RedballSpawn : MonoBehaviour
{
    public GameObject particlePref;
    public Transform Spawnpos;
    private void Start()
    {
        StartCoroutine(SpawnRedBall(5.0f));
    }

    IEnumerator SpawnRedBall(float dt)
    {
        yield return new WaitForSeconds(dt);
        GameObject redball = Instantiate(particlePref, Spawnpos.position, Spawnpos.rotation);
        redball.transform.localScale = Spawnpos.localScale;
        StartCoroutine(SpawnRedBall(dt));
    }

    // Update is called once per frame
    void Update()
    {

    }

}
