// Stand-in for NGUI 3 widgets (UIRect, UIWidget, UISprite, UILabel, UITexture, UIPanel, UIAtlas, UIRoot): they keep their values and draw nothing.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
	Color mColor = Color.white;
	int mWidth = 100;
	int mHeight = 100;

	public Color color {
		get { return mColor; }
		set { mColor = value; }
	}

	public override float alpha {
		get { return mColor.a; }
		set { mColor.a = Mathf.Clamp01(value); }
	}

	public int width {
		get { return mWidth; }
		set { mWidth = Mathf.Max(2, value); }
	}

	public int height {
		get { return mHeight; }
		set { mHeight = Mathf.Max(2, value); }
	}

	// Centre pivot: (left, bottom, right, top) in local coordinates.
	public Vector4 drawingDimensions {
		get { return new Vector4(-mWidth * 0.5f, -mHeight * 0.5f, mWidth * 0.5f, mHeight * 0.5f); }
	}

	public virtual void MakePixelPerfect()
	{
		Vector3 p = transform.localPosition;
		p.x = Mathf.Round(p.x);
		p.y = Mathf.Round(p.y);
		transform.localPosition = p;
	}
}

public class UIBasicSprite : UIWidget
{
	float mFill = 1f;

	public float fillAmount {
		get { return mFill; }
		set { mFill = Mathf.Clamp01(value); }
	}
}

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas { get; set; }
	public string spriteName { get; set; }
}

public class UITexture : UIBasicSprite
{
}

public class UILabel : UIWidget
{
	string mText = "";

	public string text {
		get { return mText; }
		set { mText = value ?? ""; }
	}

	// Shows the selection of the popup list whose callback is running.
	public void SetCurrentSelection()
	{
		if (UIPopupList.current != null)
			text = UIPopupList.current.value;
	}
}

public class UIPanel : UIRect
{
	float mAlpha = 1f;

	public override float alpha {
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}
}

public class UIAtlas : MonoBehaviour
{
}

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 720;
}
