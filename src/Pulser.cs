using UnityEngine;

/// <summary>
/// A pulse between 0 and 1, speed times a second, used to fade hints in and out.
/// </summary>
public class Pulser
{
	private float speed;
	private float time = 0.0F;
	private bool enabled = false;

	public Pulser(float speed)
	{
		this.speed = speed;
	}

	public void SetEnabled(bool enabled)
	{
		this.enabled = enabled;
	}

	public void Update()
	{
		if (enabled)
		{
			time += Time.deltaTime;
		}
	}

	public float GetPulseFactor()
	{
		return 0.5f + 0.5f * Mathf.Sin(time * speed * 2f * Mathf.PI);
	}
}
