// Stand-in for NGUI's UISprite, which can't be had here: only the color that UITempGuide sets.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public Color color;
}
