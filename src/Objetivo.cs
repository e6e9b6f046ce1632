/*
 * A single objective entry that Panel shows and ticks off.
 */
using System;
using UnityEngine;

[Serializable]
public class Objetivo
{
	public string description;
	public bool secundario;
	public bool visibilidad;
	public bool cumplido;
}
