/*
 * Keeps a shadow one unit above its parent, tilted 90 degrees on X and turning only with the
 * parent's yaw.
 */
using UnityEngine;

// ===========================================
// class ＝ 影の役を持たせるクラス
// ===========================================
public class ShadowManager : MonoBehaviour
{
	void Update ()
	{
		// 親のポジションを同期
		this.transform.position = this.transform.parent.position + new Vector3(0.0f, 1.0f, 0.0f);
		
		// 影なので回転は Y 軸回転だけ
		this.transform.rotation = Quaternion.Euler(90.0f, this.transform.parent.rotation.eulerAngles.y, 0.0f);
	}
}
