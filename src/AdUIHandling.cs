/*
 * Keeps this component across scene loads and offers four buttons, each writing a state into the
 * shared AdConstants.currentState and then asking the AdManager on the object tagged UI to react.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class AdUIHandling : MonoBehaviour
{
    void Awake()
    {
        // Passing this component keeps its GameObject alive when a new scene loads.
        DontDestroyOnLoad(this);
    }

	// Use this for initialization
	void Start () 
	{
        
	}
	
	// Update is called once per frame
	void Update () 
	{
	    
	}

    void OnGUIss()
    {
        // Each GUI.Button draws a full-width, 70-pixel-tall button and returns true when it is
        // clicked.
        if (GUI.Button(new Rect(0, 0, Screen.width, 70), "OnMainMenu"))
        {
            AdConstants.currentState = AdConstants.States.OnMainMenu;
            // The state is set first, so ChangeState reads the new value.
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
        }
        if (GUI.Button(new Rect(0, 80, Screen.width, 70), "OnPlaying"))
        {
            AdConstants.currentState = AdConstants.States.OnPlaying;
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
        }
        if (GUI.Button(new Rect(0, 160, Screen.width, 70), "OnPause"))
        {
            AdConstants.currentState = AdConstants.States.OnPause;
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
        }
        if (GUI.Button(new Rect(0, 250, Screen.width, 70), "OnGameOber"))
        {
            AdConstants.currentState = AdConstants.States.OnGameOver;
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
        }
    }
}
