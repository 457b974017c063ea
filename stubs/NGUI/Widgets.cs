// Small working replacement of NGUI's widgets, written from what this project calls. Layout and drawing
// are the renderer's: sizes, depths and anchors stay data.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum AspectRatioSource { Free, BasedOnWidth, BasedOnHeight }

	public class AnchorPoint
	{
		public Transform target;
		public float relative;
		public int absolute;

		public AnchorPoint(Transform target, float relative, int absolute)
		{
			this.target = target;
			this.relative = relative;
			this.absolute = absolute;
		}
	}

	public int depth;
	public bool autoResizeBoxCollider;
	public float aspectRatio = 1f;
	public AnchorPoint leftAnchor, rightAnchor, bottomAnchor, topAnchor;
	int mWidth = 100;
	int mHeight = 100;
	AspectRatioSource mKeep;

	/// <summary>Setting it keeps the present aspect ratio, which the other side then follows.</summary>
	public AspectRatioSource keepAspectRatio
	{
		get { return mKeep; }
		set
		{
			mKeep = value;
			aspectRatio = (float)mWidth / mHeight;
		}
	}

	public int width
	{
		get { return mWidth; }
		// Any value is taken, zero or negative too; NGUI's setter first raises a width below the
		// widget's minimum.
		set
		{
			mWidth = value;
			if (mKeep == AspectRatioSource.BasedOnWidth)
				mHeight = Mathf.RoundToInt(value / aspectRatio);
			Resized();
		}
	}

	public int height
	{
		get { return mHeight; }
		set
		{
			mHeight = value;
			if (mKeep == AspectRatioSource.BasedOnHeight)
				mWidth = Mathf.RoundToInt(value * aspectRatio);
			Resized();
		}
	}

	void Resized()
	{
		BoxCollider box = GetComponent<BoxCollider>();
		if (autoResizeBoxCollider && box)
			box.size = new Vector3(mWidth, mHeight, 0f);
	}

	/// <summary>Stretches the widget over the target.</summary>
	public void SetAnchor(Transform t)
	{
		SetAnchor(t.gameObject, 0, 0, 0, 0);
	}

	public void SetAnchor(GameObject go)
	{
		SetAnchor(go, 0, 0, 0, 0);
	}

	public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
	{
		leftAnchor = new AnchorPoint(go.transform, 0f, left);
		bottomAnchor = new AnchorPoint(go.transform, 0f, bottom);
		rightAnchor = new AnchorPoint(go.transform, 1f, right);
		topAnchor = new AnchorPoint(go.transform, 1f, top);
	}
}

public class UIBasicSprite : UIWidget
{
	public enum Flip { Nothing, Horizontally, Vertically, Both }

	public Flip flip;
}

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName;

	public UISpriteData GetAtlasSprite()
	{
		return atlas ? atlas.GetSprite(spriteName) : null;
	}
}

public class UISpriteData
{
	public string name;
	public int width;
	public int height;
}

public class UIAtlas : MonoBehaviour
{
	public List<UISpriteData> spriteList = new List<UISpriteData>();

	public UISpriteData GetSprite(string name)
	{
		return spriteList.Find(s => s.name == name);
	}
}

public class UITexture : UIBasicSprite
{
	public Texture mainTexture;
}

public class UILabel : UIWidget
{
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

	public Font trueTypeFont;
	public string text;
	public Overflow overflowMethod;
	public int fontSize;
}

public class UIAnchor : MonoBehaviour
{
	public bool runOnlyOnce = true;
	public GameObject container;
	public Vector2 pixelOffset;
	public Vector2 relativeOffset;
}

/// <summary>
/// Roots join the list in Awake and leave in OnDestroy, so a disabled root stays listed; NGUI's
/// UIRoot joins in OnEnable and leaves in OnDisable.
/// </summary>
public class UIRoot : MonoBehaviour
{
	public static List<UIRoot> list = new List<UIRoot>();

	void Awake()
	{
		list.Add(this);
	}

	void OnDestroy()
	{
		list.Remove(this);
	}
}
