/*
 * Toggles a pause menu with the Cancel button. The first press shows the menu, sets timeScale to 0
 * and frees the cursor. The next press hides the menu and sets timeScale back to 1. isPaused is
 * static, so other code can read it.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{
    
    public static bool isPaused = false;
    public GameObject PauseMenuUI;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Pause"))
        {
            Debug.Log("pause");
        }
       if  (Input.GetButtonDown ("Cancel") && !isPaused) {
            Debug.Log("pausing");
            PauseMenuUI.SetActive(true);
            Time.timeScale = 0f;
            isPaused = true;
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
        }
        else if (Input.GetButtonDown("Cancel") && isPaused == true)
        {
            PauseMenuUI.SetActive(false);
            Time.timeScale = 1f;
            isPaused = false;
        }
    }

    public void PauseMenu()
    {
        

    }
    
}
