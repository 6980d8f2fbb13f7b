/*
 * Turns a press and release of Fire1 into a shot. Pressing stops the aim gage and starts charging
 * power. Releasing spawns a shell along this object's up direction and uses up one ball.
 */
using System;

[Serializable]
public class Launcher : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject shellPrefab;
	public float initialVelocity;
	[NonSerialized]
	public static bool isStopGage;
	[NonSerialized]
	public static bool isSavePower;

	public Launcher()
	{
	}

	static Launcher()
	{
	}

	public virtual void Start()
	{
	}

	public new virtual void Update()
	{
		if (UnityEngine.Input.GetButtonDown("Fire1"))
		{
				if (!isStopGage)
				{
					isStopGage = true;
					isSavePower = true;
				}
			}

			if (UnityEngine.Input.GetButtonUp("Fire1"))
			{
				if (isSavePower)
				{
					UnityEngine.GameObject shell = (UnityEngine.GameObject)UnityEngine.GameObject.Instantiate(shellPrefab, transform.position, UnityEngine.Quaternion.identity);
					// Speed ranges from 12 at zero power to 17 at full power; for example, a power
					// of 0.6 gives 15.
					shell.rigidbody2D.velocity = transform.up * (12 + Gage2.value * 5);
					isSavePower = false;
					Score2.lastBallCount -= 1;
				}
			}
		}

		public new virtual void Main()
		{
		}
	}
