/// <summary>
/// Where Radar puts the map on screen; custom uses Radar.mapCenterCustom.
/// </summary>
public enum radarLocationValues
{
	topLeft,
	topCenter,
	topRight,
	middleLeft,
	middleCenter,
	middleRight,
	bottomLeft,
	bottomCenter,
	bottomRight,
	custom
}
