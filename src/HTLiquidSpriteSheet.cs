/*
 * Cuts the _DiffuseTex sprite sheet on this object's material into a grid of separate textures at
 * Start. Each frame it puts one of those textures back into _DiffuseTex, chosen from elapsed time
 * and framesPerSecond, cycling through the first spriteCount cells.
 */
using UnityEngine;

public class HTLiquidSpriteSheet : MonoBehaviour {
	
	private Texture2D[] _diffuseTexture;
 
	public int uvAnimationTileX; 
	public int uvAnimationTileY;
	public int spriteCount;
	public int framesPerSecond;
    private float _startTime;
	// Use this for initialization
	void Start () 
	{
            _startTime = Time.time;
		InitSpriteTexture();
	}
	
	// Update is called once per frame
	void Update () 
	{
           // The frame is ceil(elapsed * fps) mod spriteCount, so 0.5 s at 10 fps with 8 sprites
           // gives frame 5; spriteCount must not exceed uvAnimationTileX * uvAnimationTileY.
           float currentFrame = Mathf.Abs(Mathf.Ceil((Time.time-_startTime) * framesPerSecond)%spriteCount);
           renderer.material.SetTexture ("_DiffuseTex",_diffuseTexture[(int)currentFrame]);
	}
	
	public void InitSpriteTexture()
	{
		_diffuseTexture = new Texture2D[ uvAnimationTileX*uvAnimationTileY];
		
		Texture2D spriteSheet = (Texture2D)renderer.material.GetTexture ("_DiffuseTex");
		
		int width = spriteSheet.width/uvAnimationTileX;
		int height = spriteSheet.height/uvAnimationTileY;
		
		for(int x=0;x<uvAnimationTileX;x++)
		{
			for(int y=0;y<uvAnimationTileY;y++)
			{
				_diffuseTexture[y*uvAnimationTileX + x] = new Texture2D(width,height,TextureFormat.ARGB32, false);
				Debug.Log("TEXTURESECT: " +"x:"+x*width + "  y:"+ (spriteSheet.height-(y+1)*height) + "  width:" +width + "  height; "+height);
				for(int i=0;i<width * height ;i++)
				{
					int dx = x*width  + i%width;
					// Tile rows are counted from the top, but texture rows start at the bottom; in
					// a sheet 256 pixels high with two 128-pixel rows, y = 0 reads rows 128 to
					// 255.
					int dy = spriteSheet.height-((y+1)*height) + i/width;
					_diffuseTexture[y*uvAnimationTileX + x].SetPixel(i%width, i/width, spriteSheet.GetPixel(dx,dy) );
				}
				
				_diffuseTexture[y*uvAnimationTileX + x].Apply();
			}	
		}
	}
}
