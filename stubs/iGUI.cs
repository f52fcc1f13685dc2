// Stand-in for the screen-GUI add-on (namespaces iGUI and iTweeniGUI): only the members that src/
// calls. Nothing is drawn: the player binds one element to each element field of a scene's
// code-behind script (and to each tap handler without a field), `show` prints them, and
// `tap NAME` calls the script's NAME_Click.
using UnityEngine;

namespace iTweeniGUI {

public enum EaseType { linear, easeInOutBack }

}

namespace iGUI {

public class iGUIElement {
	public string name = "";
	public bool enabled = true;
	/// <summary>A passive element is drawn but takes no taps.</summary>
	public bool passive;
	public GUIContent label = new GUIContent();
	public Color labelColor = new Color(1, 1, 1, 1);
	public Vector2 scale = new Vector2(1, 1);
	/// <summary>The container that holds this element, if any; a hidden container hides it.</summary>
	public iGUIElement container;

	/// <summary>Shown: enabled, and inside shown containers.</summary>
	public bool shown { get { return enabled && (container == null || container.shown); } }

	/// <summary>The tween ends at once here: there are no frames to draw it in.</summary>
	public void scaleTo(Vector2 scale, float delay, float time, iTweeniGUI.EaseType easeType) {
		this.scale = scale;
	}
}

public class iGUIImage : iGUIElement {
	public Texture image;
}

public class iGUILabel : iGUIElement { }

public class iGUIButton : iGUIElement { }

public class iGUIContainer : iGUIElement { }

public class iGUIRoot : iGUIContainer { }

public class iGUIProgressBar : iGUIElement {
	public float value;
}

public class iGUIPasswordField : iGUIElement {
	public string value = "";
}

public class iGUILoadingIndicator : iGUIElement { }

}
