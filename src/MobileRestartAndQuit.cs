/*
 * Restarts the game by reloading the currently loaded level, or quits the application.
 */
using UnityEngine;

[System.Serializable]
public class MobileRestartAndQuit: MonoBehaviour {
	public virtual void RestartGame() => Application.LoadLevel(Application.loadedLevel);

	public virtual void QuitGame() => Application.Quit();

	public virtual void Main() {
	}
}
