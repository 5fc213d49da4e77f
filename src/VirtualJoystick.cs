using UnityEngine;

class Boundary
{
    public Vector2 min = Vector2.zero;
    public Vector2 max = Vector2.zero;
}

[RequireComponent(typeof(GUITexture))]

public  class VirtualJoystick : MonoBehaviour
{
    public UISprite follower;         // The Joystick image
    public UIRoot root;
    public bool normalize = false;
    public Vector2 deadZone = Vector2.zero;
    public Vector2 position;
    public int tapCount;

    // holder for information about our original tap that activated the joystick
    private int lastFingerId = -1;
    private float tapTimeDelta = 0.3f;
    private float tapTimeWindow; // how much time there is left for a tap to occur
    private Vector2 fingerDownPos;
    private float fingerDownTime;
    private GUITexture gui;
    private Rect defaultRect; // Default position / extents of the whole joystick graphic
    private Boundary guiBoundary = new Boundary(); // Boundary for joystick graphic
    private Vector2 guiTouchOffset; // Offset to apply to touch input
    private Vector2 guiCenter; // Center of joystick

    private Vector3 followerDefaultPos = new Vector3();

    private float DiffHorizontal;
    private float DiffVertical;

    public Camera uiCamera;
    public Camera mainCamera;
    private float nextUpdateTime = 0f;
    private float time = 0f;
    // Use this for initialization
    void Start()
    {
        mainCamera = Camera.main;

        DiffHorizontal = GameOptionData.instance.DiffHorizontal;
        DiffVertical = GameOptionData.instance.DiffVertical;
        
        // Cache this component at startup instead of looking up every frame     
        gui = GetComponent<GUITexture>();

        followerDefaultPos = follower.transform.position;
        // Store the default rect for the gui, so we can snap back to it     
        defaultRect = gui.pixelInset;

        MakeDefaultRect();
        gui.pixelInset = defaultRect;
        Vector3 position = transform.position;
        position.x = 0;
        position.y = 0;
        transform.position = position;

        // The screen touch offset should be half the screen-space size of the joystick.
        guiTouchOffset.x = defaultRect.width * 0.5f;
        guiTouchOffset.y = defaultRect.height * 0.5f;

        // Cache the center of the GUI, since it doesn't change
        guiCenter.x = defaultRect.x + guiTouchOffset.x;
        guiCenter.y = defaultRect.y + guiTouchOffset.y;

        // Let's build the GUI boundary, so we can clamp joystick movement
        guiBoundary.min.x = defaultRect.x - guiTouchOffset.x;
        guiBoundary.max.x = defaultRect.x + guiTouchOffset.x;
        guiBoundary.min.y = defaultRect.y - guiTouchOffset.y;
        guiBoundary.max.y = defaultRect.y + guiTouchOffset.y;
    }

    void Disable()
    {
        gameObject.SetActive(false);
    }

    void ResetJoystick()
    {
        // Release the finger control and set the joystick back to the default position
        gui.pixelInset = defaultRect;
        lastFingerId = -1;
        position = Vector2.zero;
        fingerDownPos = Vector2.zero;
        follower.transform.position = followerDefaultPos;
    }

    bool IsFingerDown()
    {
        return (lastFingerId != -1);
    }

    void LatchedFinger(int fingerId)
    {
        // If another joystick has latched this finger, then we must release it
        if (lastFingerId == fingerId)
            ResetJoystick();
    }

    void MakeDefaultRect() {
        Vector3 screenPos = uiCamera.WorldToScreenPoint (follower.transform.position);

        defaultRect.x = screenPos.x;
        defaultRect.y = screenPos.y;

        float pixelSize = uiCamera.pixelHeight;
        Vector4 drawingDimension = follower.drawingDimensions;
        float size = pixelSize * drawingDimension.w / root.manualHeight;

        defaultRect.height = size;
        defaultRect.width = size;
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.smoothDeltaTime;
        int count = Input.touchCount;

        if (tapTimeWindow > 0)
            tapTimeWindow -= Time.deltaTime;
        else
            tapCount = 0;

        if (count == 0)
            ResetJoystick();
        else
            for (int i = 0; i < count; i++)
            {
                Touch touch = Input.GetTouch(i);
                Vector2 guiTouchPos = touch.position - guiTouchOffset;

                bool shouldLatchFinger = false;
                if (gui.HitTest(touch.position, uiCamera)) {
                    shouldLatchFinger = true;
                }

                // Latch the finger if this is a new touch
                if (shouldLatchFinger && (lastFingerId == -1 || lastFingerId != touch.fingerId))
                {
                    lastFingerId = touch.fingerId;

                    // Accumulate taps if it is within the time window
                    if (tapTimeWindow > 0)
                        tapCount++;
                    else
                    {
                        tapCount = 1;
                        tapTimeWindow = tapTimeDelta;
                    }
                }

                // Override the tap count with what the iPhone SDK reports if it is greater.
                // This is a workaround, since the iPhone SDK does not currently track taps
                // for multiple touches.
                if (lastFingerId == touch.fingerId)
                {
                    if (touch.tapCount > tapCount)
                        tapCount = touch.tapCount;

                    // Update the finger's position tracker

                    // Change the GUI position, but restrict it to stay within the GUI boundary.
                    // Also adjust it by the GUI touch offset so the joystick doesn't "jump" when
                    // we first touch it
                    guiTouchPos = touch.position - guiTouchOffset;

                    float newClampedX = Mathf.Clamp(guiTouchPos.x, guiBoundary.min.x, guiBoundary.max.x);
                    float newClampedY = Mathf.Clamp(guiTouchPos.y, guiBoundary.min.y, guiBoundary.max.y);
                    Rect newRect = new Rect(newClampedX, newClampedY, gui.pixelInset.width, gui.pixelInset.height);
                    gui.pixelInset = newRect;


                    float yDiff = touch.position.y - guiCenter.y;
                    float xDiff = touch.position.x - guiCenter.x;

                    Vector3 dir = touch.position - guiCenter;
                    dir.z = dir.y;
                    dir.y = 0;

                    if (time >= nextUpdateTime) {
                        nextUpdateTime = time + 0.2f;
                    }

                    follower.transform.position = uiCamera.ScreenToWorldPoint (new Vector3(newClampedX, newClampedY, 0f));

                    if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
                        ResetJoystick();
                    }
                }
            }

        // Calculate position vector as -1..1 and test its length to see
        // if we "hit" the joystick. Note this always happens, event when the touch
        // first happens, assuming it hits the defaultRect position

        position.x = (gui.pixelInset.x + guiTouchOffset.x - guiCenter.x) / guiTouchOffset.x;
        position.y = (gui.pixelInset.y + guiTouchOffset.y - guiCenter.y) / guiTouchOffset.y;
        
        // Handle deadZone if set
        float absoluteX = Mathf.Abs(position.x);
        float absoluteY = Mathf.Abs(position.y);
        if (absoluteX < deadZone.x) {
            // Report the joystick as being at the center if it's within the dead zone
            position.x = 0;
        }
        else if (normalize)
        {
            // Rescale the output after taking the dead zone into account
            position.x = Mathf.Sign(position.x) * (absoluteX - deadZone.x) / (1 - deadZone.x);
        }
        if (absoluteY < deadZone.y)
        {
            // Report the joystick as being at the center if it's within the dead zone
            position.y = 0;
        }
        else if (normalize)
        {
            // Rescale the output after taking the dead zone into account
            position.y = Mathf.Sign(position.y) * (absoluteY - deadZone.y) / (1 - deadZone.y);
        }
    }

}
