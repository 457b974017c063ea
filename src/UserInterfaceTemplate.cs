/*
 * Builds NGUI widgets in code with the shared _Atlas and _Font. The Create methods add a child
 * under parent, give it a component, and take its depth from the parent's UIWidget: the same depth
 * for plain widgets, one higher for sprites and labels. They also attach a UIAnchor whose
 * container is the parent, and SetAnchors later changes that anchor's offsets. CreateSlider
 * combines CreateSprite, CreateWidget and AddBoxCollider into a UISlider. Any method that reads
 * parent depth needs a UIWidget on the parent.
 */
using UnityEngine;

public class UserInterfaceTemplate : MonoBehaviour
{
	//это просто для удобства
	public UIAtlas _Atlas;
	public Font _Font;

	/// <summary>
	/// A collider is added first when missing, because NGUI only sends clicks to objects with
	/// colliders. AddBoxCollider needs a UIWidget on the object. The handler looks up UIButton on
	/// each click, and calling this twice adds a second UIButton with its own handler.
	/// </summary>
	public void AddButton(GameObject _Obj)
	{
		if (_Obj.GetComponent<BoxCollider>() == null)
		{
			AddBoxCollider(_Obj);
		}
		EventDelegate.Add(_Obj.AddComponent<UIButton>().onClick, ()=>{
			Tools.ResetColorParametrs(_Obj.GetComponent<UIButton>());
			Tools.DranoVanListenOnClickEvent(_Obj.GetComponent<UIButton>(), _Obj.name);
			Debug.Log(_Obj.name + " pressed");
		});
	}


	public GameObject CreateLabel(GameObject parent, string name, string text)
	{
		// The label is anchored to the parent on all sides with zero offsets and uses
		// ShrinkContent, so text at font size 100 shrinks to fit the parent's rect.
		GameObject temp = NGUITools.AddChild(parent);
		temp.name = name;
		UILabel label = temp.AddComponent<UILabel>();
		label.trueTypeFont = _Font;
		label.text = text;
		label.depth = parent.GetComponent<UIWidget>().depth + 1;
		label.SetAnchor(parent, 0, 0, 0, 0);
		label.overflowMethod = UILabel.Overflow.ShrinkContent;
		label.fontSize = 100;
		return temp;
	}

	/// <summary>
	/// Depth is read after AddComponent. Because UILabel derives from UIWidget,
	/// GetComponent&lt;UIWidget&gt; may return the new label itself.
	/// </summary>
	public void AddLabel(GameObject widget, string text)
	{
		UILabel label = widget.AddComponent<UILabel>();
		label.trueTypeFont = _Font;
		label.text = text;
		label.SetAnchor(widget, 0, 0, 0, 0);
		label.overflowMethod = UILabel.Overflow.ShrinkContent;
		label.fontSize = 100;
		label.depth = widget.GetComponent<UIWidget>().depth + 1;
	}

	/// <summary>
	/// Copies the parent's width, height and depth. runOnlyOnce false keeps the anchor re-applying
	/// its position, not only once.
	/// </summary>
	public GameObject CreateWidget(GameObject parent, string name)
	{
		GameObject temp = NGUITools.AddChild(parent);
		temp.name = name;
		UIWidget widget = temp.AddComponent<UIWidget>();
		widget.width = parent.GetComponent<UIWidget>().width;
		widget.height = parent.GetComponent<UIWidget>().height;
		widget.depth = parent.GetComponent<UIWidget>().depth;

		UIAnchor anchor = temp.AddComponent<UIAnchor>();
		anchor.runOnlyOnce = false;
		anchor.container = parent;
		return temp;
	}

	/// <summary>
	/// Same as the overload above, but takes an explicit width and height instead of the parent's
	/// size.
	/// </summary>
	public GameObject CreateWidget(GameObject parent, string name, int width, int height)
	{
		GameObject temp = NGUITools.AddChild(parent);
		temp.name = name;
		UIWidget widget = temp.AddComponent<UIWidget>();
		widget.width = width;
		widget.height = height;
		widget.depth = parent.GetComponent<UIWidget>().depth;
		
		UIAnchor anchor = temp.AddComponent<UIAnchor>();
		anchor.runOnlyOnce = false;
		anchor.container = parent;
		return temp;
	}

	public void AddBoxCollider(GameObject _Obj)
	{
		_Obj.AddComponent<BoxCollider>();
		// autoResizeBoxCollider makes the collider follow later widget resizes. Its starting size
		// copies the widget's width and height, with zero depth.
		_Obj.GetComponent<UIWidget>().autoResizeBoxCollider = true;
		_Obj.GetComponent<BoxCollider>().size = new Vector3(_Obj.GetComponent<UIWidget>().width, _Obj.GetComponent<UIWidget>().height, 0f);
	}
	
	public GameObject CreateSprite(GameObject parent, string name, string sprite)
	{
		GameObject temp = NGUITools.AddChild(parent);
		temp.name = name;
		UISprite spr = temp.AddComponent<UISprite>();
		spr.atlas = _Atlas;

		// For an unknown sprite name, this logs a warning with the object's name and leaves
		// spriteName unset, but still sets depth and anchor.
		if (_Atlas.GetSprite(sprite) != null)
		{
			spr.spriteName = sprite;
			spr.width = temp.GetComponent<UISprite>().GetAtlasSprite().width;
			spr.height = temp.GetComponent<UISprite>().GetAtlasSprite().height;
		}
		else
		{
			Debug.LogWarning("MAD UI WARNING: Sprite with name " + name + " isn't found");
		}
		spr.depth = parent.GetComponent<UIWidget>().depth+1;
		
		UIAnchor anchor = temp.AddComponent<UIAnchor>();
		anchor.runOnlyOnce = false;
		anchor.container = parent;
		return temp;
	}

	public GameObject CreateSprite(GameObject parent, string name, string sprite, int width, int height)
	{
		GameObject temp = NGUITools.AddChild(parent);
		temp.name = name;
		UISprite spr = temp.AddComponent<UISprite>();
		spr.atlas = _Atlas;
		
		if (_Atlas.GetSprite(sprite) != null)
		{
			spr.spriteName = sprite;
			spr.width = width;
			spr.height = height;
		}
		else
		{
			Debug.LogWarning("MAD UI WARNING: Sprite with name " + name + " isn't found");
		}
		spr.depth = parent.GetComponent<UIWidget>().depth+1;
		
		UIAnchor anchor = temp.AddComponent<UIAnchor>();
		anchor.runOnlyOnce = false;
		anchor.container = parent;
		return temp;
	}
	
	public GameObject CreateSprite(GameObject parent, string name, string sprite, bool isBasedOnWidth, bool isBasedOnHeight, int size)
	{
		GameObject temp = NGUITools.AddChild(parent);
		temp.name = name;
		UISprite spr = temp.AddComponent<UISprite>();
		spr.atlas = _Atlas;
		
		if (_Atlas.GetSprite(sprite) != null)
		{
			spr.spriteName = sprite;
			spr.width = temp.GetComponent<UISprite>().GetAtlasSprite().width;
			spr.height = temp.GetComponent<UISprite>().GetAtlasSprite().height;
		}
		else
		{
			Debug.LogWarning("MAD UI WARNING: Sprite with name " + name + " isn't found");
		}
		spr.depth = parent.GetComponent<UIWidget>().depth+1;
		
		// Exactly one flag is expected, and setting both or neither logs a warning. With both, the
		// height branch runs last, so BasedOnHeight wins. With neither, the atlas size stays.
		if ((isBasedOnHeight && isBasedOnWidth) || (!isBasedOnHeight && !isBasedOnWidth))
		{
			Debug.LogWarning("MAD UI WARNING: Check creation params of " + name);
		}
		if(isBasedOnWidth)
		{
			spr.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
			// Example: size 200 with BasedOnWidth sets width 200, and the kept aspect ratio then
			// sets the height.
			spr.width = size;
		}
		if (isBasedOnHeight)
		{
			spr.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
			spr.height = size;
		}
		UIAnchor anchor = temp.AddComponent<UIAnchor>();
		anchor.runOnlyOnce = false;
		anchor.container = parent;
		return temp;
	}
	//SLIDER
	public GameObject CreateSlider(GameObject parent, string name, string backSprite, string thumbSprite, string foregroundSprite, bool isBasedOnWidth, bool isBasedOnHeight, int size, UIProgressBar.FillDirection direction, float startingValue)
	{
		// The thumb is sized from the background's height after CreateSprite has applied size and
		// aspect ratio.
		GameObject background = CreateSprite(parent, name, backSprite, isBasedOnWidth, isBasedOnHeight, size);
		GameObject thumb = CreateSprite(background, "Thumb", thumbSprite, false, true, background.GetComponent<UISprite>().height);
		GameObject foreground;
		// An empty foregroundSprite gives a plain widget of the background's size to serve as the
		// fill.
		if (foregroundSprite != string.Empty)
		{
			foreground = CreateSprite(background, "Foreground", foregroundSprite, background.GetComponent<UISprite>().width, background.GetComponent<UISprite>().height);
		}
		else
		{
			foreground = CreateWidget(background, "Foreground", background.GetComponent<UISprite>().width, background.GetComponent<UISprite>().height);
		}

		UISlider _Slider = background.AddComponent<UISlider>();
		// Disabling the thumb's anchor leaves its position to the slider.
		thumb.GetComponent<UIAnchor>().enabled = false;
		_Slider.foregroundWidget = foreground.GetComponent<UIWidget>();
		_Slider.thumb = thumb.transform;
		_Slider.fillDirection = direction;
		_Slider.value = startingValue;

		EventDelegate.Add(_Slider.onChange, ()=>{
			Debug.Log(name + "'s value was changed to " + _Slider.value);
		});

		// Only the thumb gets a collider here; the background gets none.
		AddBoxCollider(thumb);
		
		return background;
	}

	/// <summary>
	/// Each call adds a new UIPopupList. Options are appended in array order, and a null array
	/// throws.
	/// </summary>
	public void AddPopupList(GameObject _Obj, string[] Options)
	{
		UIPopupList popupList = _Obj.AddComponent<UIPopupList>();
		popupList.atlas = _Atlas;
		popupList.trueTypeFont = _Font;
		for (int i = 0; i < Options.Length; i++)
		{
			popupList.items.Add(Options[i]);
		}
		
 	}
	
	/// <summary>
	/// Needs the UIAnchor that the Create methods add. The pixel and relative offsets are set
	/// independently.
	/// </summary>
	public void SetAnchors(GameObject _Obj, float pixelX, float pixelY, float relativeX, float relativeY)
	{
		UIAnchor anchor = _Obj.GetComponent<UIAnchor>();
		anchor.pixelOffset.x = pixelX;
		anchor.pixelOffset.y =  pixelY;
		anchor.relativeOffset.x = relativeX;
		anchor.relativeOffset.y = relativeY;
	}
}
