/*
 * Button actions for loading a scene by name, quitting, and toggling pause through the global time
 * scale.
 */
using UnityEngine;
using UnityEngine.SceneManagement;



public class MenuActions : MonoBehaviour {

	private bool isPause;

    public void MENU_ACTIONS_GotoPage(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }

    public void QUIT()
    {
        Application.Quit();
    }

	public void Pause() {
		// Each call flips the state, so a second call resumes normal speed.
		isPause = !isPause;
		Time.timeScale = isPause ? 0 : 1;
	}
	
}
