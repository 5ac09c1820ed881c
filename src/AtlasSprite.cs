using UnityEngine;

/// <summary>
/// Sprites of one atlas under Resources, fetched by name.
/// </summary>
public class AtlasSprite
{
	private string path;

	public AtlasSprite (string resourcePath)
	{
		path = resourcePath;
	}

	public Sprite GetSprite (string spriteName)
	{
		return Resources.Load<Sprite> (path + "/" + spriteName);
	}
}
