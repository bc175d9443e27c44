/*
 * Spawns a random obj prefab here, then reinvokes itself after a random delay between spawnMin and
 * spawnMax, indefinitely.
 */
using UnityEngine;

public class Spawner : MonoBehaviour {
	public GameObject[] obj;
	public float spawnMin;
	public float spawnMax;

	// Use this for initialization
	void Start () {
		Spawn ();
	}
	
	void Spawn(){
		Instantiate(obj[ Random.Range( 0 , obj.GetLength(0)) ] , transform.position , Quaternion.identity);
		Invoke("Spawn", Random.Range(spawnMin,spawnMax) );
	}
}
