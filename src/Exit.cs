/*
 * Quits the application when this object's button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Exit : MonoBehaviour
{
    private void Start()
    {
        GetComponent<Button>().onClick.AddListener(() =>
        {
            Application.Quit();
        });
    }
}
