/*
 * Event payload that adds no data to EventArgs.
 */
using System;
using UnityEngine;

public class HeartEventArgs : EventArgs
{
}
