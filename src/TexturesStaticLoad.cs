using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The textures that a prefab holds, found by name.
/// </summary>
public class TexturesStaticLoad : MonoBehaviour
{
	public List<Texture> textures = new List<Texture>();

	public Texture GetTexture(string name)
	{
		return textures.Find(t => t != null && t.name == name);
	}

	public Texture GetRandomTexture()
	{
		return textures.Count > 0 ? textures[Random.Range(0, textures.Count)] : null;
	}

	public void AddTextures(TexturesStaticLoad other)
	{
		textures.AddRange(other.textures);
	}
}
