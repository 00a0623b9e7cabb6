/*
 * On start, loads build index 1 asynchronously and logs the load's progress once per frame until
 * it completes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class loading_scene : MonoBehaviour
{
    private int SceneIndex = 1;
    void Start()
    {
        StartCoroutine(LoadAsyncScene(SceneIndex));
    }

    IEnumerator LoadAsyncScene(int SceneIndex)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(SceneIndex);
        while(!operation.isDone)
        {
            Debug.Log(operation.progress);
            yield return null;
        }
    }

}
