/*
 * Gives this renderer, or its ParticleSystem's renderer, its own material copy with a chosen
 * render queue.
 */
using UnityEngine;

public class UIPaticleBase : MonoBehaviour
{
	void Start ()
	{
		Renderer mRend = renderer;
		
		if (mRend == null)
		{
			ParticleSystem p = GetComponent<ParticleSystem>();
	
			if (p != null)
			{
				mRend = p.renderer;
			}
		}
		
		if (mRend != null)
		{
			// Copies the shared material so that changing the queue leaves other renderers
			// untouched. OnDestroy frees the copy.
			mMat = new Material(mRend.sharedMaterial);
			mMat.renderQueue = renderQueue;
			mRend.material = mMat;
		}
	}
	
	void OnDestroy ()
	{
		if (mMat != null) Destroy(mMat);
	}
	
	private Material mMat;
	public int renderQueue = 3000;
}
