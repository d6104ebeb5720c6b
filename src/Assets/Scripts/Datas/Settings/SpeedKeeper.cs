/*
 * Holds minimum and maximum speeds for mobile and desktop, and picks a speed in each range by
 * linear blending with the shared SystemDataManager.Speed setting.
 */
using UnityEngine;
using System;

namespace Assets.Scripts.Datas.Settings
{
	[Serializable]
	public class SpeedKeeper
	{
		public float MinMobileSpeed;
		public float MaxMobileSpeed;
		public float MinDesktopSpeed;
		public float MaxDesktopSpeed;

		public float MobileSpeed{
			get{
				return Mathf.Lerp(MinMobileSpeed, MaxMobileSpeed, SystemDataManager.Speed);
			}
		}

		public float DesktopSpeed{
			get{
				return Mathf.Lerp(MinDesktopSpeed, MaxDesktopSpeed, SystemDataManager.Speed);
			}
		}
	}
}
