/*
 * Shows a load screen that lists saved entries read from Save/Save.xml and loads the chosen level.
 * Update records whether the mouse moved this frame, and OnGUI uses that flag to decide whether
 * pointer hover or arrow keys drive the highlight. Each OnGUI call rereads the file into datos,
 * three lines per record, draws up to ten records starting at the scroll offset range, and lets
 * the user toggle one row as selected. The selected row sets charge_Level, the datos index whose
 * value names the level; the Load button turns it into a "Loading_" scene name, and Back or Escape
 * returns to the MenuGF scene.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class Cargar : MonoBehaviour
{
	[HideInInspector]
	public string nombres = "Sample";
	
	[HideInInspector]
	public UnityScript.Lang.Array datos = new UnityScript.Lang.Array();

	/// <summary>
	/// Load button textures: load2 while Load is highlighted, load1 while Back is, and load_Block
	/// whenever charge_Level is 0, meaning no valid row is selected.
	/// </summary>
	public Texture2D load1;
	public Texture2D load2;
	public Texture2D load_Block;
	/// <summary>
	/// back2 marks the highlighted Back button; back1 is drawn otherwise.
	/// </summary>
	public Texture2D back1;
	public Texture2D back2;
	
	/// <summary>
	/// saveDown marks the row under the pointer or keyboard cursor; saveUp blinks on the selected
	/// row.
	/// </summary>
	public Texture2D saveDown;
	public Texture2D saveUp;
	
	/// <summary>
	/// Scroll arrows: flechaDown and flechaDown2 are drawn while the pointer is over the upper or
	/// lower arrow, flechaUp and flechaUp2 otherwise.
	/// </summary>
	public Texture2D flechaUp; //Up1
	public Texture2D flechaDown; //Down
	
	public Texture2D flechaUp2; //Up2
	public Texture2D flechaDown2; //Down
	
	
	
	[HideInInspector]
	public string textFieldString = string.Empty;
	
	/// <summary>
	/// mySkin styles the first two columns of the list, mySkin1 the third.
	/// </summary>
	public GUISkin mySkin;
	public GUISkin mySkin1;
	
	/// <summary>
	/// press and press1 make a held arrow key step only once: a step clears the latch and a KeyUp
	/// event sets it again; press serves Left/Right, press1 Up/Down.
	/// </summary>
	[HideInInspector]
	public bool press;
	[HideInInspector]
	public bool press1 = true;
	[HideInInspector]
	public int leng;
	
	/// <summary>
	/// Which bottom button is highlighted: 1 for Load, 2 for Back.
	/// </summary>
	[HideInInspector]
	public int contVer = 1;

	[HideInInspector]
	public bool entreMenu;
	
	//controlars el click de release
	[HideInInspector]
	public bool releaseUp = true;
	/// <summary>
	/// lastRelease holds !GetMouseButtonUp(0) from the previous OnGUI call. GetMouseButtonUp stays
	/// true for the whole frame while OnGUI runs several times per frame, so copying lastRelease
	/// into releaseUp lets only the first call of a release frame act. lastRelease1 and releaseUp1
	/// do the same for the bottom buttons.
	/// </summary>
	[HideInInspector]
	public bool lastRelease = true;
	[HideInInspector]
	public bool releaseUp1 = true;
	[HideInInspector]
	public bool lastRelease1 = true;
	
	
	/// <summary>
	/// The list and buttons are handled only while this is 1.
	/// </summary>
	[HideInInspector]
	public int menuSave = 1;
	/// <summary>
	/// focus is true while a row is selected; dir holds a string naming that row's rectangle and is
	/// compared by text to tell a second click on the same row from a click on another.
	/// </summary>
	[HideInInspector]
	public bool focus;
	
	[HideInInspector]
	public static bool eatKeyPressOnTextFieldFocus;
	
	[HideInInspector]
	public int cont = 1;
	[HideInInspector]
	public int contHor = 1;
	[HideInInspector]
	public int parp;
	/// <summary>
	/// Selected row on screen, 1 to 10, or 0 for none.
	/// </summary>
	[HideInInspector]
	public int contS;
	/// <summary>
	/// Highlighted row, 1 to 10, set by hover or by the Up/Down keys.
	/// </summary>
	[HideInInspector]
	public int contF = 1;
	/// <summary>
	/// Index in datos of the first visible entry. It moves in steps of 3, one record, so it stays a
	/// multiple of 3 and keeps the three columns aligned.
	/// </summary>
	[HideInInspector]
	public int range = 0;
	[HideInInspector]
	public string dir = string.Empty;
	
	[HideInInspector]
	public UnityScript.Lang.Array porDelete = new UnityScript.Lang.Array();
	
	/// <summary>
	/// datos index of the selected record's second field, or 0 when nothing valid is selected;
	/// valid values start at 1.
	/// </summary>
	[HideInInspector]
	public int charge_Level = 0;
	
	
	/// <summary>
	/// Pointer in GUI coordinates: Input.mousePosition counts y from the bottom and GUI rectangles
	/// from the top, so y is flipped with Screen.height.
	/// </summary>
	[HideInInspector]
	private Vector2 correctedMousePosition;
	
	/// <summary>
	/// Pointer position seen in the previous Update.
	/// </summary>
	[HideInInspector]
	public float posX;
	[HideInInspector]
	public float posY;
	/// <summary>
	/// True when the pointer did not move since the last Update, which hands highlighting to the
	/// keyboard; false lets hover drive it.
	/// </summary>
	[HideInInspector]
	public bool mouseORtecl;
	
	/// <summary>
	/// Whole seconds of real time at the start of the current blink cycle; timeCont asks the next
	/// OnGUI call to restart it.
	/// </summary>
	[HideInInspector]
	public int time = 0;
	
	[HideInInspector]
	public bool timeCont = false;
	
	
	
	
	void Update()
	{
		// A still pointer keeps the stored position and switches to keyboard mode; any movement
		// stores the new position and returns to hover mode.
		if(posX == Input.mousePosition.x && posY == Input.mousePosition.y)
		{
			mouseORtecl = true;
			return;
		}
			
		posX = Input.mousePosition.x;
		posY = Input.mousePosition.y;
		
		mouseORtecl = false;
	}
	
	void OnGUI()
	{
		// Reset on every call, so in the blink branches below it is still false whenever the
		// else-if is reached.
		bool parpadeo = false;
		
		if(timeCont == true)
		{
			// Truncating to whole seconds lines each blink cycle up with second boundaries.
			time = (int)Time.realtimeSinceStartup;
			timeCont = false;
		}
		
		Event currentEvent = Event.current;
		
		
		// Escape returns to MenuGF on any GUI event that carries it.
		if(currentEvent.keyCode == KeyCode.Escape)
			Application.LoadLevel("MenuGF");
		
		
		
		
		
		
				
		if(menuSave == 1)
		{
			// The file is opened and reread on every OnGUI call, which Unity makes several times
			// per frame, and closed after the list is drawn.
			StreamReader r	= new StreamReader("Save/Save.xml");
			
			int read = 1;
			// Running total of characters read; it stays 0 only while every line so far is empty,
			// so leading empty lines are not stored.
			int cont = 0;
			int pos = 0;
			string stringRaw = string.Empty;
			int forI = 0;
			
			// Stops on a line exactly equal to "</Datos>", or at the end of a file that lacks it.
			while(stringRaw != "</Datos>" && !r.EndOfStream)
			{
				stringRaw = r.ReadLine ();
				cont += stringRaw.Length;
				
				if(cont == 0)
				{
					read = 0;
				}
				else
				{
					// The four wrapper tag lines are skipped only on an exact match, with no
					// surrounding spaces; every other line goes into datos in file order.
					if(stringRaw != "<Datos>" && stringRaw != "</Datos>" && stringRaw != "<User>" && stringRaw != "</User>")
					{
						// pos restarts at 0 each call, so entries overwrite datos from the start.
						datos[pos] = stringRaw;
						pos++;
					}
				}
			}
			
			// With no stored entries, the arrows, hover, selection and list drawing are all
			// skipped.
			if(datos.length != 0)
			{
				correctedMousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
				
				// Arrows appear only for more than ten records. Example: 34 entries give 34 / 3 =
				// 11 records, so they show.
				if((datos.length)/3 > 10)
				{
					if(new Rect (680, 165, 20, 20).Contains(correctedMousePosition))
					{
						GUI.DrawTexture(new Rect(680, 165, 20, 20), flechaDown);
						
						if(Input.GetMouseButtonUp(0))
							if(new Rect (680, 165, 20, 20).Contains(correctedMousePosition))
							{
								releaseUp = lastRelease;
			        
					        	if(releaseUp)
								{
					      			// Scrolling up moves back one record; the range > 0 test keeps
					      			// the offset from going negative.
					      			if(range > 0)
										range -= 3;
								}
							}
				        
				    		lastRelease = !Input.GetMouseButtonUp(0);
					}
					else
						GUI.DrawTexture(new Rect(680, 165, 20, 20), flechaUp);
					
					
					
					if(new Rect (680, 448, 20, 20).Contains(correctedMousePosition))
					{
						GUI.DrawTexture(new Rect(680, 448, 20, 20), flechaDown2);
						
						if(Input.GetMouseButtonUp(0))
							if(new Rect (680, 448, 20, 20).Contains(correctedMousePosition))
							{
								releaseUp = lastRelease;
			        
					        	if(releaseUp)
								{
					      			// range + 30 is one past the last visible entry, so scrolling
					      			// down stops once it reaches datos.length. Example: with 36
					      			// entries range goes 0, 3, 6 and stops at 6, where 6 + 30 =
					      			// 36.
					      			if(range+30 < (datos.length))
										range += 3;
								}
							}
				        
				    		lastRelease = !Input.GetMouseButtonUp(0);
					}
					else
						GUI.DrawTexture(new Rect(680, 448, 20, 20), flechaUp2);
				}
				else
					range = 0;
				
				
				
				// Rows sit every 30 pixels from y 175, each 20 high, and a row is chosen only if
				// that many records exist. Example: a pointer y of 240 lies in 235 to 255, row 3,
				// which needs at least 9 entries.
				if(!mouseORtecl)
				{
					if(new Rect (105, 175, 570, 20).Contains(correctedMousePosition) && (datos.length)/3 >= 1)
						contF = 1;
					else if(new Rect (105, 205, 570, 20).Contains(correctedMousePosition) && (datos.length)/3 >= 2)
						contF = 2;
					else if(new Rect (105, 235, 570, 20).Contains(correctedMousePosition) && (datos.length)/3 >= 3)
						contF = 3;
					else if(new Rect (105, 265, 570, 20).Contains(correctedMousePosition) && (datos.length)/3 >= 4)
						contF = 4;
					else if(new Rect (105, 295, 570, 20).Contains(correctedMousePosition) && (datos.length)/3 >= 5)
						contF = 5;
						else if(new Rect (105, 325, 570, 20).Contains(correctedMousePosition) && (datos.length)/3 >= 6)
						contF = 6;
					else if(new Rect (105, 355, 570, 20).Contains(correctedMousePosition) && (datos.length)/3 >= 7)
						contF = 7;
					else if(new Rect (105, 385, 570, 20).Contains(correctedMousePosition) && (datos.length)/3 >= 8)
						contF = 8;
						else if(new Rect (105, 415, 570, 20).Contains(correctedMousePosition) && (datos.length)/3 >= 9)
						contF = 9;
						else if(new Rect (105, 445, 570, 20).Contains(correctedMousePosition) && (datos.length)/3 >= 10)
						contF = 10;
				}
	
				
				// Only the highlighted row reacts to a click. A first release selects it through
				// focus, dir and contS; a second release on the same row, recognised by dir,
				// clears the selection. saveDown marks the highlighted row unless it is the
				// selected one, which blinks instead.
				if(contF == 1)
				{
					if(Input.GetMouseButtonUp(0))
						if(new Rect (105, 175, 570, 20).Contains(correctedMousePosition))
						{
							releaseUp = lastRelease;
			        
					        if(releaseUp)
							{
								if(focus == true && dir == "Rect(105,175,570,20)")
								{
									focus = false;
									contS = 0;
								}
								else
								{
						      		focus = true;
						      		dir = "Rect(105,175,570,20)";
									contS = 1;
								}
							}
						}
				        
				    // Updated on every call, not only on a click, so a frame without a release
				    // restores true for the next one.
				    lastRelease = !Input.GetMouseButtonUp(0);
					
					if(contS != 1)
						GUI.DrawTexture(new Rect(105, 175, 570, 20), saveDown);
				}
				else if(contF == 2)
				{
					if(Input.GetMouseButtonUp(0))
						if(new Rect (105, 205, 570, 20).Contains(correctedMousePosition))
						{
							releaseUp = lastRelease;
			        
					        if(releaseUp)
							{
								// Same toggle as row 1; setting contS first gives the same result
								// because the deselect path overwrites it with 0.
								contS = 2;
								
					        	if(focus == true && dir == "Rect(105,205,570,20)")
								{
									focus = false;
									contS = 0;
								}
					        	else
								{
									focus = true;
									dir = "Rect(105,205,570,20)";
								}
							}
						}
				    
				    lastRelease = !Input.GetMouseButtonUp(0);
				
					if(contS != 2)
						GUI.DrawTexture(new Rect(105, 205, 570, 20), saveDown);
				}
				else if(contF == 3)
				{
					if(Input.GetMouseButtonUp(0))
						if(new Rect (105, 235, 570, 20).Contains(correctedMousePosition))
						{
							releaseUp = lastRelease;
			        
					        if(releaseUp)
							{
								contS = 3;
								
					        	if(focus == true && dir == "Rect(105,235,570,20)")
								{
									focus = false;
									contS = 0;
								}
					        	else
								{
									focus = true;
									dir = "Rect(105,235,570,20)";
								}
							}
						}
				    
				    lastRelease = !Input.GetMouseButtonUp(0);
				
					if(contS != 3)
						GUI.DrawTexture(new Rect(105, 235, 570, 20), saveDown);
				}
				else if(contF == 4)
				{
					if(Input.GetMouseButtonUp(0))
						if(new Rect (105, 265, 570, 20).Contains(correctedMousePosition))
						{
							releaseUp = lastRelease;
			        
					        if(releaseUp)
							{
								contS = 4;
								
					        	if(focus == true && dir == "Rect(105,265,570,20)")
								{
									focus = false;
									contS = 0;
								}
					        	else
								{
									focus = true;
									dir = "Rect(105,265,570,20)";
								}
							}
						}
				    
				    lastRelease = !Input.GetMouseButtonUp(0);
				
					if(contS != 4)
						GUI.DrawTexture(new Rect(105, 265, 570, 20), saveDown);
				}
				else if(contF == 5)
				{
					if(Input.GetMouseButtonUp(0))
						if(new Rect (105, 295, 570, 20).Contains(correctedMousePosition))
						{
							releaseUp = lastRelease;
			        
					        if(releaseUp)
							{
								contS = 5;
								
					        	if(focus == true && dir == "Rect(105,295,570,20)")
								{
									focus = false;
									contS = 0;
								}
					        	else
								{
									focus = true;
									dir = "Rect(105,295,570,20)";
								}
							}
						}
				    
				    lastRelease = !Input.GetMouseButtonUp(0);
				
					if(contS != 5)
						GUI.DrawTexture(new Rect(105, 295, 570, 20), saveDown);
				}
				else if(contF == 6)
				{
					if(Input.GetMouseButtonUp(0))
						if(new Rect (105, 325, 570, 20).Contains(correctedMousePosition))
						{
							releaseUp = lastRelease;
			        
					        if(releaseUp)
							{
								contS = 6;
								
					        	if(focus == true && dir == "Rect(105,325,570,20)")
								{
									focus = false;
									contS = 0;
								}
					        	else
								{
									focus = true;
									dir = "Rect(105,325,570,20)";
								}
							}
						}
				    
				    lastRelease = !Input.GetMouseButtonUp(0);
				
					if(contS != 6)
						GUI.DrawTexture(new Rect(105, 325, 570, 20), saveDown);
				}
				else if(contF == 7)
				{
					if(Input.GetMouseButtonUp(0))
						if(new Rect (105, 355, 570, 20).Contains(correctedMousePosition))
						{
							releaseUp = lastRelease;
			        
					        if(releaseUp)
							{
								contS = 7;
								
					        	if(focus == true && dir == "Rect(105,355,570,20)")
								{
									focus = false;
									contS = 0;
								}
					        	else
								{
									focus = true;
									dir = "Rect(105,355,570,20)";
								}
							}
						}
				    
				    lastRelease = !Input.GetMouseButtonUp(0);
				
					if(contS != 7)
						GUI.DrawTexture(new Rect(105, 355, 570, 20), saveDown);
				}
				else if(contF == 8)
				{
					contF = 8;
					if(Input.GetMouseButtonUp(0))
						if(new Rect (105, 385, 570, 20).Contains(correctedMousePosition))
						{
							releaseUp = lastRelease;
			        
					        if(releaseUp)
							{
								contS = 8;
								
					        	if(focus == true && dir == "Rect(105,385,570,20)")
								{
									focus = false;
									contS = 0;
								}
					        	else
								{
									focus = true;
									dir = "Rect(105,385,570,20)";
								}
							}
						}
				    
				    lastRelease = !Input.GetMouseButtonUp(0);
				
					if(contS != 8)
						GUI.DrawTexture(new Rect(105, 385, 570, 20), saveDown);
				}
				else if(contF == 9)
				{
					contF = 9;
					if(Input.GetMouseButtonUp(0))
						if(new Rect (105, 415, 570, 20).Contains(correctedMousePosition))
						{
							releaseUp = lastRelease;
			        
					        if(releaseUp)
							{
								contS = 9;
								
					        	if(focus == true && dir == "Rect(105,415,570,20)")
								{
									focus = false;
									contS = 0;
								}
					        	else
								{
									focus = true;
									dir = "Rect(105,415,570,20)";
								}
							}
						}
				    
				    lastRelease = !Input.GetMouseButtonUp(0);
				
					if(contS != 9)
						GUI.DrawTexture(new Rect(105, 415, 570, 20), saveDown);
				}
				else if(contF == 10)
				{
					contF = 10;
					if(Input.GetMouseButtonUp(0))
						if(new Rect (105, 445, 570, 20).Contains(correctedMousePosition))
						{
							releaseUp = lastRelease;
			        
					        if(releaseUp)
							{
								contS = 10;
								
					        	if(focus == true && dir == "Rect(105,445,570,20)")
								{
									focus = false;
									contS = 0;
								}
					        	else
								{
									focus = true;
									dir = "Rect(105,445,570,20)";
								}
							}
						}
				    
				    lastRelease = !Input.GetMouseButtonUp(0);
				
					if(contS != 10)
						GUI.DrawTexture(new Rect(105, 445, 570, 20), saveDown);
				}
				
				
				
				
				//tecla up
				if(mouseORtecl == true)
					if(currentEvent.keyCode == KeyCode.UpArrow && press1 == true)
					{
						if(contF == 1)
						{
							contF = 10;
							
							press1 = false;
						}
						else
						{
							contF -= 1;
							
							press1 = false;
						}
					}
					else if(currentEvent.keyCode == KeyCode.DownArrow && press1 == true )
					{
						if(contF == 10)
						{
							contF = 1;
							
							press1 = false;
						}
						else
						{
							contF += 1;
							
							press1 = false;
						}
					}
					else if(Event.current.type == EventType.KeyUp)
						press1 = true;
				
				
				//DrawBox
				if(contS == 1 && (datos.length)/3 >= 1)
				{
					if(time + 0.7f >= Time.realtimeSinceStartup && focus == true)
					{
						GUI.DrawTexture(new Rect(105, 175, 570, 20), saveUp);
						parpadeo = true;
					}
					else if(time + 1.4f < Time.realtimeSinceStartup  || parpadeo == false)
					{
						timeCont = true;
						parpadeo = false;
					}

					// Every row gives 3·contS − 2 + range, the index of the second field of the
					// record in that row; rows 2 to 10 write it as contS + 2(contS − 1) + range.
					// Example: row 3 with range 6 gives 3 + 4 + 6 = 13, the second field of the
					// fifth record.
					charge_Level = (1 + range);
				}
				else if(contS == 2  && (datos.length)/3 >= 2)
				{
					if(time + 0.7f >= Time.realtimeSinceStartup && focus == true)
					{
						GUI.DrawTexture(new Rect(105, 205, 570, 20), saveUp);
						parpadeo = true;
					}
					else if(time + 1.4f < Time.realtimeSinceStartup  || parpadeo == false)
					{
						timeCont = true;
						parpadeo = false;
					}

					charge_Level = contS + (2 + range);
				}
				else if(contS == 3  && (datos.length)/3 >= 3)
				{
					if(time + 0.7f >= Time.realtimeSinceStartup && focus == true)
					{
						GUI.DrawTexture(new Rect(105, 235, 570, 20), saveUp);
						parpadeo = true;
					}
					else if(time + 1.4f < Time.realtimeSinceStartup  || parpadeo == false)
					{
						timeCont = true;
						parpadeo = false;
					}
					
					charge_Level = contS + (4 + range);
				}
				else if(contS == 4  && (datos.length)/3 >= 4)
				{
					if(time + 0.7f >= Time.realtimeSinceStartup && focus == true)
					{
						GUI.DrawTexture(new Rect(105, 265, 570, 20), saveUp);
						parpadeo = true;
					}
					else if(time + 1.4f < Time.realtimeSinceStartup || parpadeo == false)
					{
						timeCont = true;
						parpadeo = false;
					}

					charge_Level = contS + (6 + range);
				}
				else if(contS == 5  && (datos.length)/3 >= 5)
				{
					if(time + 0.7f >= Time.realtimeSinceStartup && focus == true)
					{
						GUI.DrawTexture(new Rect(105, 295, 570, 20), saveUp);
						parpadeo = true;
					}
					else if(time + 1.4f < Time.realtimeSinceStartup || parpadeo == false)
					{
						timeCont = true;
						parpadeo = false;
					}
					
					charge_Level = contS + (8 + range);
				}
				else if(contS == 6  && (datos.length)/3 >= 6)
				{
					if(time + 0.7f >= Time.realtimeSinceStartup && focus == true)
					{
						GUI.DrawTexture(new Rect(105, 325, 570, 20), saveUp);
						parpadeo = true;
					}
					else if(time + 1.4f < Time.realtimeSinceStartup || parpadeo == false)
					{
						timeCont = true;
						parpadeo = false;
					}

					charge_Level = contS + (10 + range);
				} 
				else if(contS == 7  && (datos.length)/3 >= 7)
				{
					if(time + 0.7f >= Time.realtimeSinceStartup && focus == true)
					{
						GUI.DrawTexture(new Rect(105, 355, 570, 20), saveUp);
						parpadeo = true;
					}
					else if(time + 1.4f < Time.realtimeSinceStartup || parpadeo == false)
					{
						timeCont = true;
						parpadeo = false;
					}
					
					charge_Level = contS + (12 + range);
				}
				else if(contS == 8  && (datos.length)/3 >= 8)
				{
					if(time + 0.7f >= Time.realtimeSinceStartup && focus == true)
					{
						GUI.DrawTexture(new Rect(105, 385, 570, 20), saveUp);
						parpadeo = true;
					}
					else if(time + 1.4f < Time.realtimeSinceStartup || parpadeo == false)
					{
						timeCont = true;
						parpadeo = false;
					}
					
					charge_Level = contS + (14 + range);
				}
				else if(contS == 9  && (datos.length)/3 >= 9)
				{
					if(time + 0.7f >= Time.realtimeSinceStartup && focus == true)
					{
						GUI.DrawTexture(new Rect(105, 415, 570, 20), saveUp);
						parpadeo = true;
					}
					else if(time + 1.4f < Time.realtimeSinceStartup || parpadeo == false)
					{
						timeCont = true;
						parpadeo = false;
					}
	
					charge_Level = contS + (16 + range);
				}
				else if(contS == 10  && (datos.length)/3 >= 10)
				{
					if(time + 0.7f >= Time.realtimeSinceStartup && focus == true)
					{
						GUI.DrawTexture(new Rect(105, 445, 570, 20), saveUp);
						parpadeo = true;
					}
					else if(time + 1.4f < Time.realtimeSinceStartup || parpadeo == false)
					{
						timeCont = true;
						parpadeo = false;
					}

					charge_Level = contS + (18 + range);
				} 
				else
					charge_Level = 0;
				
				// Entries range to range + 29, ten records, are drawn. forI counts 0, 1, 2 over
				// visible entries only, and because range is a multiple of 3 it matches each
				// entry's field position in its record.
				for(int i = 0; i < (datos.length); i++)
				{		
					if(i >= range && i <= range+29 && forI < 3 )
					{
						string entry = string.Empty;
						
						if(forI == 0)
						{
							entry = (string)datos[i];

							// The first field drops 8 leading and 9 trailing characters, the
							// opening and closing element around the value. Its y of 175 + 10·(i −
							// range), with i − range = 3k, gives 175 + 30k, the same y as hover
							// row k + 1.
							string inner = entry.Substring(8);
							
							char[] chars = inner.ToCharArray();					
				
							string label = string.Empty;
				
							for(int j = 0; j < ((chars.Length) - 9); j++)
								label += chars[j];
							
							// Both branches give the same position, since the two formulas agree
							// when range is 0.
							if(range > 0)
							{
								GUI.skin = mySkin;
								GUI.Label(new Rect(121, (175+10*(i-range)), 190, 20), label);	
							}
							else
							{
								GUI.skin = mySkin;
								GUI.Label(new Rect(121, (175+10*(i)), 190, 20), label);	
							}
						}
						else if(forI == 1)
						{
							entry = (string)datos[i];

							// Second and third fields drop 7 leading and 8 trailing characters;
							// subtracting their offset of 1 or 2 puts them on the first field's
							// line.
							string inner = entry.Substring(7);

							char[] chars = inner.ToCharArray();					
				
							string label = string.Empty;
				
							for(int j = 0; j < ((chars.Length) - 8); j++)
								label +=chars[j];
							
							if(range > 0)
							{
								GUI.skin = mySkin;
								GUI.Label(new Rect(351, (175+10*(i-(1+range))), 190, 20), label);	
							}
							else
							{
								GUI.skin = mySkin;
								GUI.Label(new Rect(351, (175+10*(i-1)), 190, 20), label);	
							}
						}
						else if(forI == 2)
						{
							entry = (string)datos[i];

							string inner = entry.Substring(7);

							char[] chars = inner.ToCharArray();					
				
							string label = string.Empty;
				
							for(int j = 0; j < ((chars.Length) - 8); j++)
								label +=chars[j];
							
							if(range > 0)
							{
								GUI.skin = mySkin1;
								GUI.Label(new Rect(470, (175+10*(i-(2+range))), 190, 20), label);	
							}
							else
							{
								GUI.skin = mySkin1;
								GUI.Label(new Rect(470, (175+10*(i-2)), 190, 20), label);	
							}
						}
						
						forI++;
						if(forI == 3)
							forI = 0;
					}
				}
			}
			
			r.Close();
		
			
			// Recomputed here because the block above sets it only when entries exist.
			correctedMousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
				
			
			// Moving the pointer onto Load or Back highlights it; elsewhere the highlight stays.
			if(!mouseORtecl)
				if(new Rect (137.5f, 490, 188, 32).Contains(correctedMousePosition))
					contVer = 1;
				else if(new Rect (497.5f, 490, 188, 32).Contains(correctedMousePosition))
					contVer = 2;
					
					
				
			
			//tecla cambiar contVer
			if(mouseORtecl== true)
				if(currentEvent.keyCode == KeyCode.LeftArrow && press == true)
				{
					if(contVer == 1)
					{
						contVer = 2;
						press = false;
					}
					else
					{
						contVer -= 1;
						press = false;
					}
				}
				else if(currentEvent.keyCode == KeyCode.RightArrow && press == true )
				{
					if(contVer == 2)
					{
						contVer = 1;
						press = false;
					}
					else
					{
						contVer += 1;
						press = false;
					}
				}
				else if(Event.current.type == EventType.KeyUp)
					press = true;
				
			if(contVer == 1)
			{
				if(charge_Level != 0)
					GUI.DrawTexture(new Rect(137.5f, 490, 188, 32), load2);
				else
					GUI.DrawTexture(new Rect(137.5f, 490, 188, 32), load_Block);
				GUI.DrawTexture(new Rect(497.5f, 490, 188, 32), back1);
			
			
				// && binds tighter than ||, so this fires on a left release over Load or on a
				// Return key-down event; Return acts wherever the pointer is.
				if(Input.GetMouseButtonUp(0) && new Rect (137.5f, 490, 188, 32).Contains(correctedMousePosition) || currentEvent.keyCode == KeyCode.Return  && Event.current.type == EventType.KeyDown)
				{
					releaseUp1 = lastRelease1;
			        
			        // The level name is the selected record's second field with 7 leading and 8
			        // trailing characters removed, prefixed with "Loading_"; the time scale is
			        // then set back to 1.
			        if(releaseUp1 && charge_Level != 0)
					{
						string levelEntry = (string)datos[charge_Level];
						char[] levelChars = levelEntry.Substring(7).ToCharArray();					
						string levelName = string.Empty;
			
						for(int p = 0; p < ((levelChars.Length) - 8); p++)
							levelName += levelChars[p];

						Application.LoadLevel("Loading_"+levelName);

						Time.timeScale = 1;
					}
				}
				
			    // Updated on every call so the next frame starts from true unless it also has a
			    // release.
			    lastRelease1 = !Input.GetMouseButtonUp(0);
			}
			else if(contVer == 2)
			{
				// With Back highlighted, load1 or load_Block marks Load as not highlighted.
				if(charge_Level != 0)
					GUI.DrawTexture(new Rect(137.5f, 490, 188, 32), load1);
				else
					GUI.DrawTexture(new Rect(137.5f, 490, 188, 32), load_Block);
				GUI.DrawTexture(new Rect(497.5f, 490, 188, 32), back2);
			
				// A left release over Back or a Return key-down returns to MenuGF.
				if(Input.GetMouseButtonUp(0) && new Rect (497.5f, 490, 188, 32).Contains(correctedMousePosition) || currentEvent.keyCode == KeyCode.Return  && Event.current.type == EventType.KeyDown)
				{
					releaseUp1 = lastRelease1;
			        
			        if(releaseUp1)
						Application.LoadLevel("MenuGF");
				}
		        
		        lastRelease1 = !Input.GetMouseButtonUp(0);
			}
			else
			{
				// For any other contVer value only textures are drawn and no input is handled.
				GUI.DrawTexture(new Rect(137.5f, 490, 188, 32), back1);
			
				if(charge_Level != 0)
					GUI.DrawTexture(new Rect(137.5f, 490, 188, 32), load1);
				else
					GUI.DrawTexture(new Rect(137.5f, 490, 188, 32), load_Block);
			}
		}
	}
	
	/// <summary>
	/// Sets press true only for a Backspace function-key event and false for every other event,
	/// which arms or blocks the Left/Right latch used in OnGUI.
	/// </summary>
	void KeyPress()
	{
		Event currentEvent = Event.current;
		
		if(currentEvent.functionKey)
		{
			if(currentEvent.keyCode == KeyCode.Backspace)
			{
				press = true;
			}
			else
				press = false;
		}
		else
			press = false;
	}
}
