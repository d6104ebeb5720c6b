/*
 * Scrolls the texture sideways by Speed each frame, not each second.
 */
using UnityEngine;

public class SkyboxController : MonoBehaviour
{
	public float Speed;

	private void Update()
	{
		renderer.material.mainTextureOffset += new Vector2( Speed, 0 );
	}
}
