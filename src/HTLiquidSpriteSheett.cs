/*
 * Cuts the _DiffuseTex sprite sheet on this object's material into separate grid textures at
 * Start. Each frame it shows one of them in _DiffuseTex, chosen from elapsed time and
 * framesPerSecond, cycling through the first spriteCount cells.
 */
using UnityEngine;

public class HTLiquidSpriteSheett : MonoBehaviour {
	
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
           // The frame is ceil(elapsed * fps) mod spriteCount; 1.2 s at 5 fps with 4 sprites gives
           // 6 mod 4 = 2, so spriteCount must fit in the tile grid.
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
					// Tile rows are counted from the top and texture rows from the bottom, so with
					// two 64-pixel rows in a 128-pixel sheet, y = 1 reads rows 0 to 63.
					int dy = spriteSheet.height-((y+1)*height) + i/width;
					_diffuseTexture[y*uvAnimationTileX + x].SetPixel(i%width, i/width, spriteSheet.GetPixel(dx,dy) );
				}
				
				_diffuseTexture[y*uvAnimationTileX + x].Apply();
			}	
		}
	}
}
