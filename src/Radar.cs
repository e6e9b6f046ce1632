/*
 * Draws a square minimap HUD: a background, a blip for each Enemy-, Objective- and Supply-tagged
 * object placed by its offset from centerObject, and a rotating compass arrow. setMapLocation
 * fixes the radar's size and screen centre in Start, and every OnGUI call reuses them. All drawing
 * is skipped while the time scale is zero.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class Radar : MonoBehaviour
{
	public Texture blip;
	public Texture blipChasing;
	public Texture objFar;
	public Texture objNear;
	public Texture supFar;
	public Texture radarBG;
	public Texture compassArrow;
	public Transform centerObject;
	public float mapScale = 0.3f;
	public int mapSizePercent = 15;
	public bool checkAIscript = true;
	public string enemyTag = "Enemy";
	public bool checkObjectiveScript;
	public string objectiveTag = "Objective";
	public bool checkSupplyScript;
	public string supplyTag = "Supply";
	public int enemySize = 5;
	public int objectiveSize = 10;
	public int supplySize = 10;
	public radarLocationValues radarLocation = radarLocationValues.bottomLeft;
	/// <summary>
	/// mapCenter is the radar's centre in GUI pixels, where y grows downward.
	/// </summary>
	private float mapWidth;
	private float mapHeight;
	private Vector2  mapCenter;
	private Vector2  compassPos;
	public Vector2  mapCenterCustom;

	public void Start()
	{
		setMapLocation();
	}

	public void OnGUI()
	{
		if (Time.timeScale != 0f)
		{
			GUI.DrawTexture(new Rect(mapCenter.x - mapWidth / 2, mapCenter.y - mapHeight / 2, mapWidth, mapHeight), radarBG);
			DrawBlipsForEnemies();

			// The arrow sits on the radar's rim at angle heading and is rotated by the same angle.
			// With heading 0, sin is 0 and cos is 1, so the pivot lands at the top middle of the
			// edge.
			float heading = transform.rotation.eulerAngles.y;
			float compassSize = mapWidth;
			compassPos.x = mapCenter.x - mapWidth / 2;
			compassPos.y = mapCenter.y - mapHeight / 2;
			float cos = Mathf.Cos(heading * Mathf.PI / 180f);
			float sin = Mathf.Sin(heading * Mathf.PI / 180f);
			float offsetX = compassSize * sin / 2f;
			float offsetY = -compassSize * cos / 2f;
			Vector3 pivot = new Vector3(compassPos.x + compassSize / 2f + offsetX, compassPos.y + compassSize / 2f + offsetY, 0f);
			Quaternion rotation = Quaternion.identity;
			rotation.eulerAngles = new Vector3(0f, 0f, heading);
			// The GUI matrix puts the label's origin at the pivot, so the arrow's rectangle is
			// laid out relative to that point and turned with it.
			GUI.matrix = Matrix4x4.TRS(pivot, rotation, Vector3.one);
			GUI.Label(new Rect(-7f, 0f, compassArrow.width, compassArrow.height), compassArrow);
		}
	}

	public void drawBlip(GameObject go, Texture texture, string type)
	{
		Vector3 centerPos = centerObject.position;
		Vector3 extPos = go.transform.position;
		float dist = Vector3.Distance(centerPos, extPos);
		float dx = centerPos.x - extPos.x;
		float dz = centerPos.z - extPos.z;
		// Trace: a target due north (+z) of centerObject at heading 0 gives atan2(0, -d) = 180, so
		// deltay = -90, bX = 0 and bY = -d, which draws it straight above the centre. A target due
		// east gives bX = d, to the right. Subtracting the centre's yaw turns the map with it.
		float deltay = Mathf.Atan2(dx, dz) * Mathf.Rad2Deg - 270f - centerObject.eulerAngles.y;
		float bX = dist * Mathf.Cos(deltay * Mathf.Deg2Rad);
		float bY = dist * Mathf.Sin(deltay * Mathf.Deg2Rad);
		bX *= mapScale;
		bY *= mapScale;
		// Objects beyond the radar's half-width in world units are skipped. With a 288 px map and
		// scale 0.3, that limit is 144 / 0.3 = 480 units.
		if (dist > mapWidth * 0.5f / mapScale)
		{
			return;
		}
		if (type == "enemy")
		{
			// The sizes are ints, so enemySize / 2 truncates: 5 gives 2, which centres the blip to
			// within one pixel.
			GUI.DrawTexture(new Rect(mapCenter.x + bX - enemySize / 2, mapCenter.y + bY - enemySize / 2, enemySize, enemySize), texture);
		}
		else if (type == "objective")
		{
			GUI.DrawTexture(new Rect(mapCenter.x + bX - objectiveSize / 2, mapCenter.y + bY - objectiveSize / 2, objectiveSize, objectiveSize), texture);
		}
		else if (type == "supply")
		{
			GUI.DrawTexture(new Rect(mapCenter.x + bX - supplySize / 2, mapCenter.y + bY - supplySize / 2, supplySize, supplySize), texture);
		}
	}

	public void DrawBlipsForEnemies()
	{
		GameObject[] enemies = GameObject.FindGameObjectsWithTag(enemyTag);
		GameObject[] objectives = GameObject.FindGameObjectsWithTag(objectiveTag);
		GameObject[] supplies = GameObject.FindGameObjectsWithTag(supplyTag);
		Texture texture = null;

		// Objectives are drawn first, then supplies, then enemies, so enemy blips land on top
		// where they overlap.
		foreach (GameObject objective in objectives)
		{
			texture = objFar;
			if (checkObjectiveScript)
			{
				// When a check flag is set, every object with that tag must carry the named
				// component, because its field is read without a null test.
				ObjectiveSc objectiveScript = (ObjectiveSc)objective.GetComponent("ObjectiveSc");
				if (objectiveScript.isNear)
				{
					texture = objNear;
				}
			}
			drawBlip(objective, texture, "objective");
		}

		foreach (GameObject supply in supplies)
		{
			texture = supFar;
			if (checkSupplyScript)
			{
				SupplySc supplyScript = (SupplySc)supply.GetComponent("SupplySc");
				if (supplyScript.isNear)
				{
					texture = supFar;
				}
			}
			drawBlip(supply, texture, "supply");
		}

		foreach (GameObject enemy in enemies)
		{
			texture = blip;
			if (checkAIscript)
			{
				EnemyAI enemyScript = (EnemyAI)enemy.GetComponent("EnemyAI");
				if (enemyScript.isChasing)
				{
					texture = blipChasing;
				}
			}
			drawBlip(enemy, texture, "enemy");
		}
	}

	/// <summary>
	/// Runs only from Start, so the layout uses the screen size at that moment.
	/// </summary>
	public void setMapLocation()
	{
		// 1920px at 15% gives 28800 / 100 = 288px.
		mapWidth = Screen.width * mapSizePercent / 100f;
		mapHeight = mapWidth;
		if (radarLocation == radarLocationValues.topLeft)
		{
			mapCenter = new Vector2(mapWidth / 2, mapHeight / 2);
		}
		else if (radarLocation == radarLocationValues.topCenter)
		{
			mapCenter = new Vector2(Screen.width / 2, mapHeight / 2);
		}
		else if (radarLocation == radarLocationValues.topRight)
		{
			mapCenter = new Vector2(Screen.width - mapWidth / 2, mapHeight / 2);
		}
		else if (radarLocation == radarLocationValues.middleLeft)
		{
			mapCenter = new Vector2(mapWidth / 2, Screen.height / 2);
		}
		else if (radarLocation == radarLocationValues.middleCenter)
		{
			mapCenter = new Vector2(Screen.width / 2, Screen.height / 2);
		}
		else if (radarLocation == radarLocationValues.middleRight)
		{
			mapCenter = new Vector2(Screen.width - mapWidth / 2, Screen.height / 2);
		}
		else if (radarLocation == radarLocationValues.bottomLeft)
		{
			mapCenter = new Vector2(mapWidth / 2, Screen.height - mapHeight / 2);
		}
		else if (radarLocation == radarLocationValues.bottomCenter)
		{
			mapCenter = new Vector2(Screen.width / 2, Screen.height - mapHeight / 2);
		}
		else if (radarLocation == radarLocationValues.bottomRight)
		{
			mapCenter = new Vector2(Screen.width - mapWidth / 2, Screen.height - mapHeight / 2);
		}
		else if (radarLocation == radarLocationValues.custom)
		{
			// The custom centre is taken as given, in GUI pixels with y downward.
			mapCenter = mapCenterCustom;
		}
	}
}
