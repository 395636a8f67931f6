/*
 * Lists the names of three languages as rows in a scroll grid, each row's ID being its position in
 * that list.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UI_Language : MonoBehaviour {
    public Transform thisUI;

    /// <summary>
    /// Field initializers run when the component is constructed, so these names are fetched once,
    /// in whatever language is active then, and are not refreshed later.
    /// </summary>
    string[] LanguageNames = { LanguageBase.GetString(485), LanguageBase.GetString(486), LanguageBase.GetString(487) };

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OpenWindow()
    {
        // LoadData appends rows without clearing; only CloseWindow's DealWithData removes them.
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
        Transform uilist = thisUI.Find("window/scroll/grid");
        for (int a = 0; a < LanguageNames.Length; a++)
        {
            Transform child = Transform.Instantiate(uilist.Find("child"));
            child.SetParent(uilist, false);
            // The ID is the index into LanguageNames.
            child.GetComponent<OptionData>().ID = a;
            child.gameObject.SetActive(true);
            child.Find("name").GetComponent<Text>().text = LanguageNames[a];
        }
    }

    public void DealWithData()
    {
        Transform uilist = thisUI.Find("window/scroll/grid");
        foreach (Transform child in uilist)
        {
            int ID = child.GetComponent<OptionData>().ID;
            if (ID != -99)
            {
                Destroy(child.gameObject);
            }
        }
    }
}
