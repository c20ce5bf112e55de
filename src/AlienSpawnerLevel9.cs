/*
 * Each time the component is enabled it spawns seven aliens, one every four seconds, at the first
 * seven spawn points, and Start shows the level data object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class AlienSpawnerLevel9 : MonoBehaviour
{
    public GameObject levelData;
    public GameObject[] aliens;
    public GameObject[] allPosLayer5;
    int[] arr;
    GameObject lvlHandler;
    GameObject playerr;

    void Start()
    {
        levelData.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
    }
    void OnEnable()
    {
        StartCoroutine(GenerateEnemis(7));
    }
    IEnumerator GenerateEnemis(int noOfEnemies)
    {
        for (int i = 0; i < noOfEnemies; i++)
        {
            // Spawn point i is used in order, so allPosLayer5 needs at least seven entries; the
            // integer Random.Range can return any aliens index.
            Instantiate(aliens[Random.Range(0, aliens.Length)], allPosLayer5[i].transform.position, Quaternion.identity);

            yield return new WaitForSeconds(4f);
        }
    }
}
