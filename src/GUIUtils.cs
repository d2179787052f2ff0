using UnityEngine;

/// <summary>
/// Finds a GUI element by name and sizes its pixelInset to its texture, scaled from the screen the art was
/// drawn for to this one and centred on the element's position.
/// </summary>
public class GUIUtils {

	// The screen size the GUI textures were drawn for.
	public const float designWidth = 800, designHeight = 480;

	public static GUITexture FindAndFit(string name)
	{
		GUITexture element = GameObject.Find(name).guiTexture;
		float width = element.texture.width * Screen.width / designWidth;
		float height = element.texture.height * Screen.height / designHeight;
		element.pixelInset = new Rect(-width / 2, -height / 2, width, height);
		return element;
	}
}
