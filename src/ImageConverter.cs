/*
 * Component holding a private output texture and two private texture methods.
 */
using UnityEngine;

public class ImageConverter : MonoBehaviour {
	
	private Texture2D outputTexture;
	
	void SetPixelCalculated(int x, int y, Color32 color)
	{
	}
	
	void SaveTexture(Texture2D texture)
	{
	}
}
