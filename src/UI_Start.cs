/*
 * Shows and hides the start window; OpenWindow runs LoadData before showing it and CloseWindow
 * runs DealWithData after hiding it, and both are empty.
 */
using UnityEngine;

public class UI_Start : MonoBehaviour
{
    public Transform thisUI;

    public void OpenWindow()
    {
        LoadData();
        thisUI.gameObject.SetActive(true);
    }

    public void CloseWindow()
    {
        thisUI.gameObject.SetActive(false);
        DealWithData();
    }

    public void LoadData()
    {
    }
    public void DealWithData()
    {
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
