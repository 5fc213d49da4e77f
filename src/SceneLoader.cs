/*
 * Shows a loading screen with a randomly picked image and caption, starts an asynchronous scene
 * load through Load, and mirrors that load's progress each frame on a slider, a moving bar and a
 * percent label. The instance getter builds the object from a Resources prefab on first use, and
 * Awake keeps only the first instance alive.
 */
using UnityEngine;

public class SceneLoader : MonoBehaviour
{
	#region singleton
	private static SceneLoader s_instance;
	public static SceneLoader instance {
		get {
			if (null == s_instance) {
				GameObject go = Instantiate(Resources.Load("System/SceneLoader")) as GameObject;
				s_instance = go.GetComponent<SceneLoader>();
			}
			
			return s_instance;
		}
	}
	
	#endregion
	
	public UILabel progressLabel;
	public UISlider progress;
	public UISprite progressBar;
	public UISprite loadingSprite;
	public UILabel loadingLabel;
	
	private AsyncOperation asyncOperation;
	
	
	private void Awake() {
		if ( null == s_instance ) {
			s_instance = this;
		} else {
			Debug.LogError("SceneLoader is singleton");
			Destroy(gameObject);
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		// ロード画面を設定（ランダム）
		loadingSprite.spriteName = "loadding_image" + Random.Range(0, GameOptionData.instance.MAX_IMAGE_COUNT).ToString("D2");
		// Integer Random.Range excludes the upper bound, so indices run from 0 to count minus 1,
		// and "D2" pads them to two digits, e.g. 3 becomes "03".
		loadingLabel.text = StringTable.instance.GetString("loadding_label" + Random.Range(0, GameOptionData.instance.MAX_LABEL_COUNT).ToString("D2"));
	}
	
	// Update is called once per frame
	void Update ()
	{
		progress.value = asyncOperation.progress;
		// Progress runs from 0 to 1, so the bar slides from x 0 to 530 local units; at 0.5 it sits
		// at 265.
		progressBar.transform.localPosition = new Vector3(asyncOperation.progress * 530.0f, 0.0f, 0.0f);
		// Format "0" rounds to a whole percent, e.g. 0.456 shows "46%".
		progressLabel.text = (asyncOperation.progress * 100.0f).ToString("0") + "%";
	}
	
	public void Load (string sceneName)
	{
		Debug.Log("Async load scene '" + sceneName + "'");
		asyncOperation = Application.LoadLevelAsync(sceneName);
	}
	
	public void Load (int index)
	{
		Debug.Log("Async load scene (" + index + ")");
		asyncOperation = Application.LoadLevelAsync(index);
	}
}
