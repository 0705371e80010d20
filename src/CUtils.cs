/*
 * Loads a scene by its build index through SceneManager.
 */
using UnityEngine.SceneManagement;

public static class CUtils {
	public static void LoadScene(int sceneIndex, bool useScreenFader) {
		SceneManager.LoadScene(sceneIndex);
	}
}
