/*
 * Shows a scrollbar that reflects and sets the engine's quality level on each GUI pass. A second
 * scrollbar is also drawn, but its return value is discarded, so it always sits at 5.
 */
using UnityEngine;

public class Selectors_Options_Video : MonoBehaviour {
	public float calidadGame; public float videopc; public static int masterTextureLimit;
	public static QualityLevel currentLevel; public float hScrollbarValue;

	void OnGUI(){

		GUI.HorizontalScrollbar(new Rect (142, 382, 507, 10), 5.0f, 0.1f, 0.0f, 10.0f);
		
		// The bar is first reset to a fixed point for the current level, so after a drag it snaps
		// to that level's value on the next pass.
		if (QualitySettings.currentLevel == QualityLevel.Fastest)
			calidadGame = 0;
		else if (QualitySettings.currentLevel == QualityLevel.Fast)
			calidadGame = 2;
		else if (QualitySettings.currentLevel == QualityLevel.Simple)
			calidadGame = 4;
		else if (QualitySettings.currentLevel == QualityLevel.Good)
			calidadGame = 6;
		else if (QualitySettings.currentLevel == QualityLevel.Beautiful)
			calidadGame = 8;
		else if (QualitySettings.currentLevel == QualityLevel.Fantastic)
			calidadGame = 9.9f;
		calidadGame = GUI.HorizontalScrollbar(new Rect (142, 263, 507, 10), calidadGame, 0.1f, 0.0f, 10.0f);
		// Bands map the bar value back to a level. For example, 6.5 lies between 5.1 and 7.1 and
		// gives Good, and the next pass then shows the bar at 6.
		if (calidadGame >= 0 && calidadGame < 1.1f)
			QualitySettings.currentLevel = QualityLevel.Fastest;
		else if (calidadGame >= 1.1f && calidadGame < 3.1f)
			QualitySettings.currentLevel = QualityLevel.Fast;
		else if (calidadGame >= 3.1f && calidadGame < 5.1f)
			QualitySettings.currentLevel = QualityLevel.Simple;
		else if (calidadGame >= 5.1f && calidadGame < 7.1f)
			QualitySettings.currentLevel = QualityLevel.Good;
		else if (calidadGame >= 7.1f && calidadGame < 9.1f)
			QualitySettings.currentLevel = QualityLevel.Beautiful;
		else if (calidadGame >= 9.1f && calidadGame <= 9.9f)
			QualitySettings.currentLevel = QualityLevel.Fantastic;

	}
}
