// GameStage: the match scene's controller on the object tagged "GameStage": whether play runs, pause and resume, leaving, the result, the app going to the background, and the scene's objectives.
using UnityEngine;

public class GameStage : MonoBehaviour
{
	// True from the server's PlayMatch until the result or leaving.
	private bool isRun;

	// The scene's objectives, for the result: the move-clear area was reached, and how many marked scene objects were destroyed.
	public bool isMoveClear { get; private set; }
	public int destroyCount { get; private set; }

	// Set by OnRetry until the player's tank is placed again.
	public bool isWaitRetry { get; set; }

	public bool IsRun() {
		return isRun;
	}

	// Called by the server's PlayMatch handler.
	public void OnPlayMatch() {
		isRun = true;
	}

	public void OnPause() {
		Time.timeScale = 0.0f;
	}

	public void OnResume() {
		Time.timeScale = 1.0f;
	}

	// Called with the game paused, so time runs again before the factory loads.
	public void OnLeave() {
		isRun = false;
		Time.timeScale = 1.0f;
		Server.instance.LeaveRoom();
		SceneLoader.instance.Load("factory");
	}

	// Play stops; time keeps running so GameMode's Invoke("ShowResult") fires.
	public void OnResult() {
		isRun = false;
	}

	public void OnAppBackground(bool pause) {
		if (pause) {
			Server.instance.RequestApplicationPause();
		}
	}

	private void MoveClear() {
		isMoveClear = true;
	}

	private void OnDestroyObject() {
		destroyCount++;
	}

	// GameMode has already sent ModeCommand(RETRY); the server answers with Regen.
	private void OnRetry() {
		isWaitRetry = true;
	}
}
