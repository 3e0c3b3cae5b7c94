using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the fonts and the loading screens, and lets a loading screen go once a level is up.
/// </summary>
public class ResourceManager
{
	public enum FontType
	{
		Size5,
		Size7,
		Size8,
		Size9,
		Size10,
		Size11,
		Size12,
		Size13
	}

	private static ResourceManager resourceManager;

	private Dictionary<int, Texture> loadingTextures = new Dictionary<int, Texture>();

	public static ResourceManager GetResourceManager()
	{
		if (resourceManager == null)
		{
			resourceManager = new ResourceManager();
		}
		return resourceManager;
	}

	public Font GetFont(FontType type, bool bold)
	{
		return (Font)Resources.Load("Fonts/" + type + (bold ? "_Bold" : ""));
	}

	public Texture GetLoadingTexture(int index)
	{
		if (!loadingTextures.ContainsKey(index))
		{
			loadingTextures[index] = (Texture)Resources.Load("Textures/UI/Loading" + index);
		}
		return loadingTextures[index];
	}

	public void CleanLoadingTexture(int index)
	{
		loadingTextures.Remove(index);
	}
}
