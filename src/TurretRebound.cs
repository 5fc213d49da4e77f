/*
 * Kicks the barrel back when the gun fires. Fire records the recoil strength from the bullet's
 * BulletInfo and the current rotation. Update then slides the local position back along that
 * rotation's forward axis and brings it home over reboundTime, snapping to the start position at
 * the end.
 */
using UnityEngine;

public class TurretRebound : MonoBehaviour {

    public float reboundTime = 0.15f;			//포신이 움직이는 시간	
    public float reboundLength = 0.6f;	//포신이 움직이는 거리

    private bool isActive;
    private float time;

    private float rebound;
    private Vector3 initPosition;
    private Quaternion rotation;

    void Start() {
        isActive = false;
        time = 0;

        initPosition = transform.localPosition;
        rotation = transform.localRotation;
    }

    // Update is called once per frame
    void Update () {
        if (isActive) {
            time += Time.smoothDeltaTime;

            if (time < reboundTime) {
                // Progress eases as sin(90°·t), and the offset follows sin(180°·progress), so it
                // peaks halfway and returns to 0. With length 0.6 and rebound 1, the peak is 0.6.
                float progress = Mathf.Sin(90f * Mathf.Deg2Rad * Mathf.Clamp01(time / reboundTime));
                float offset = Mathf.Sin(180f * Mathf.Deg2Rad * progress) * reboundLength * rebound;
                Vector3 position = initPosition - rotation * Vector3.forward * offset;
                transform.localPosition = position;
            }
            else {
                isActive = false;
                transform.localPosition = initPosition;		//초기위치로		
            }
        }
    }

    void Fire(GameObject bulletPrefab) {
        BulletInfo info = bulletPrefab.GetComponent<BulletInfo>();

        isActive = true;
        // Lerp clamps its input, so an info.rebound of 0 gives 0.2, 2500 gives 0.6, and 5000 or
        // more gives 1.0.
        rebound = Mathf.Lerp (0.2f, 1.0f, info.rebound / 5000f);
        rotation = transform.localRotation;
        time = 0f;    
    }
}
