// Stand-in for the 2D Toolkit sprite library: sprites, clipped and tiled sprites, the sprite
// animator and the text mesh. The art is not in the files, so a sprite or clip is a blank
// placeholder that keeps its name; a clip has no frames and so ends as soon as it is played.
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
	/// <summary>The name of the sprite shown; blank until the game sets one.</summary>
	public string spriteName = string.Empty;
	public Color color { get; set; } = Color.white;
	public Vector3 scale { get; set; } = new Vector3(1f, 1f, 1f);
	public bool FlipX { get; set; }

	public bool SetSprite(string name)
	{
		spriteName = name;
		return true;
	}
}

public class tk2dSprite : tk2dBaseSprite { }

public class tk2dClippedSprite : tk2dBaseSprite
{
	public Rect ClipRect { get; set; } = new Rect(0f, 0f, 1f, 1f);
}

public class tk2dTiledSprite : tk2dBaseSprite { }

public class tk2dSpriteAnimationClip
{
	public string name;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	/// <summary>The clip played last; it has no frames, so it is never still playing.</summary>
	public string clipName = string.Empty;

	public void Play(string name) { clipName = name; }
	public bool IsPlaying(string name) { return false; }
	public void PlayFrom(float time) { }
	public float ClipTimeSeconds { get { return 0f; } }

	public tk2dSpriteAnimationClip GetClipByName(string name)
	{
		tk2dSpriteAnimationClip clip = new tk2dSpriteAnimationClip();
		clip.name = name;
		return clip;
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	/// <summary>Width of one glyph of the stand-in's fixed-width font.</summary>
	public const int GlyphWidth = 6;

	public string text { get; set; } = string.Empty;
	public Color color { get; set; } = Color.white;
	public int wordWrapWidth { get; set; }
	public TextAnchor anchor { get; set; }
	/// <summary>The text as it was last committed to the mesh, which is what shows.</summary>
	public string shown = string.Empty;

	public void Commit() { shown = text; }

	/// <summary>Breaks the text into lines no wider than wordWrapWidth, at spaces.</summary>
	public string FormatText(string source)
	{
		if (wordWrapWidth <= 0 || source == null) return source;
		int most = wordWrapWidth / GlyphWidth;
		System.Text.StringBuilder result = new System.Text.StringBuilder();
		foreach (string line in source.Split('\n'))
		{
			if (result.Length > 0) result.Append('\n');
			int width = -1;
			foreach (string word in line.Split(' '))
			{
				if (width > 0 && width + 1 + word.Length > most) { result.Append('\n'); width = 0; }
				else if (width >= 0) { result.Append(' '); width++; }
				else width = 0;
				result.Append(word);
				width += word.Length;
			}
		}
		return result.ToString();
	}
}
