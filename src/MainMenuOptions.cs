using UnityEngine;

/// <summary>
/// Button handlers for scene loading and quitting.
/// </summary>
public class MainMenuOptions : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    public void LoadLevels(string LevelToLoad)
    {
        // The scene name must be in the build settings for the load to work.
        Application.LoadLevel(LevelToLoad);

    }

    public void QuitGame()
    {
        Application.Quit();
    }

	// Update is called once per frame
	void Update () {
	
	}
}
