/*
 * Runs a menu scene whose screens sit at different x positions, moving the main camera between
 * them when a clicked collider is recognised by its GameObject name. Update raycasts on each Fire1
 * press and dispatches on the hit name to screen changes, achievement previews, preview model
 * swaps, shop purchases, character selection and level loading. Game state lives in static fields
 * of ScoreScript, which this class reads and writes directly. Changes are announced through
 * SendMessage to an object found by the name "ScoreBox(Clone)". A coroutine, guarded by chekkin,
 * turns on animations for unlocked or bought items about once a second.
 */
using UnityEngine;
using System.Collections;

public class MenuScript : MonoBehaviour {
private RaycastHit hit;
private Ray ray;
public Transform loading;
public Transform scoreT;
public Transform coinT;
/// <summary>
/// Moved to (78,1,-10) when the collider named "Wall" is clicked.
/// </summary>
public Transform free;
/// <summary>
/// Transform currently shown at the preview spot; it must be assigned before the first preview
/// click, because each preview swap moves it away first.
/// </summary>
public Transform temp;
/// <summary>
/// Preview models, one per character or level, swapped into the preview spot by the "S..." names in
/// Update.
/// </summary>
public Transform SomeKidg;
public Transform Soldierg;
public Transform Ninjag;
public Transform Archerg;
public Transform Magiciang;
public Transform Monkeyg;
public Transform Pirateg;
public Transform Chickeng;
public Transform Beachg;
public Transform Cityg;
/// <summary>
/// Highlight moved onto the chosen character's grid cell; its localPosition encodes that cell.
/// </summary>
public Transform BOX;

/// <summary>
/// Each block of eight fields is one character's asset set (head, torso, weapon, two legs, bullet,
/// emitter material, audio clip), copied into ScoreScript by the matching selection method.
/// </summary>
public Material head1;
public Material torso1;
public Material weapon1;
public Material leg13;
public Material leg12;
public Material bullet1;
public Material kidemit;
public AudioClip kidaudio;

public Material head4;
public Material torso4;
public Material weapon4;
public Material legS;
public Material legS2;
public Material bullet4;
public Material soldieremit;
public AudioClip soldieraudio;

public Material head3;
public Material torso3;
public Material weapon3;
public Material legN;
public Material legN2;
public Material bullet3;
public Material ninjaemit;
public AudioClip ninjaaudio;

public Material head80;
public Material torso80;
public Material weapon80;
public Material leg80;
public Material leg800;
public Material bullet80;
public Material archeremit;
public AudioClip archeraudio;

public Material head81;
public Material torso81;
public Material weapon81;
public Material leg81;
public Material legN81;
public Material bullet81;
public Material magicianemit;
public AudioClip magicianaudio;

public Material head82;
public Material torso82;
public Material weapon82;
public Material leg82;
public Material legN82;
public Material bullet82;
public Material monkeyemit;
public AudioClip monkeyaudio;

public Material head83;
public Material torso83;
public Material weapon83;
public Material leg83;
public Material legN83;
public Material bullet83;
public Material pirateemit;
public AudioClip pirateaudio;

public Material head883;
public Material torso883;
public Material weapon883;
public Material legN88;
public Material legN882;
public Material bullet883;
public Material chickenemit;
public AudioClip chickenaudio;

public GUITexture fadeObject;

/// <summary>
/// Level background materials stored in ScoreScript.setting by Backyard, Beach and City.
/// </summary>
public Material yardmat;
public Material citymat;
public Material beachmat;

/// <summary>
/// Renderer whose material Achieve1 to Achieve12 replace with a1 to a12 in turn.
/// </summary>
public Transform preview;
public Material a1;
public Material a2;
public Material a3;
public Material a4;
public Material a5;
public Material a6;
public Material a7;
public Material a8;
public Material a9;
public Material a10;
public Material a11;
public Material a12;
/// <summary>
/// Objects whose Animation AnimCheck enables, in the order soldier, ninja, archer, magician,
/// monkey, pirate, chicken, beach, city.
/// </summary>
public Transform x1;
public Transform x2;
public Transform x3;
public Transform x4;
public Transform x5;
public Transform x6;
public Transform x7;
public Transform x8;
public Transform x9;

/// <summary>
/// True while an AnimCheck coroutine is running, which keeps Update from starting a second one.
/// </summary>
public bool chekkin;
	
	// Update is called once per frame
	public void Update () 
	{
		// At most one check runs at a time; since chekkin clears after a one second wait, checks
		// repeat roughly once a second.
		if(!chekkin)StartCoroutine(AnimCheck());
		
		hit = new RaycastHit();
		if(Input.GetButtonDown("Fire1"))
		{
			// A fresh ray from the camera through the mouse position is built for each click.
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// Only colliders within 75 units of the camera along the ray count.
			if(Physics.Raycast(ray,out hit,75))
			{
				// The name tests are separate ifs, but the names differ, so one click matches at
				// most one branch; a return stops the remaining tests for that click.
				if(hit.collider.gameObject.name == "Play")
					Play();
				if(hit.collider.gameObject.name == "Wall")
					free.position = new Vector3(78,1,-10);
				if(hit.collider.gameObject.name == "Extras")
					Extras();
				if(hit.collider.gameObject.name == "Shop")
					Shop();
				if(hit.collider.gameObject.name == "Quit")
					Quit();
				if(hit.collider.gameObject.name == "Back")
					Back();
				if(hit.collider.gameObject.name == "Achievements")
					Achieve();
				if(hit.collider.gameObject.name == "Reset")
				{
					// SendMessage is synchronous, so the Reset handler has finished before
					// ScoreSave is sent. GameObject.Find returns null if no object has this exact
					// name, and the call then throws a NullReferenceException.
					GameObject.Find("ScoreBox(Clone)").SendMessage("Reset");
					GameObject.Find("ScoreBox(Clone)").SendMessage("ScoreSave");
				}
				
				// The badge and its lock overlay both show the same preview.
				if(hit.collider.gameObject.name == "Achieve1"||hit.collider.gameObject.name=="Lock1")
					Achieve1();
				if(hit.collider.gameObject.name == "Achieve2"||hit.collider.gameObject.name=="Lock2")
					Achieve2();
				if(hit.collider.gameObject.name == "Achieve3"||hit.collider.gameObject.name=="Lock3")
					Achieve3();
				if(hit.collider.gameObject.name == "Achieve4"||hit.collider.gameObject.name=="Lock4")
					Achieve4();
				if(hit.collider.gameObject.name == "Achieve5"||hit.collider.gameObject.name=="Lock5")
					Achieve5();
				if(hit.collider.gameObject.name == "Achieve6"||hit.collider.gameObject.name=="Lock6")
					Achieve6();
				if(hit.collider.gameObject.name == "Achieve7"||hit.collider.gameObject.name=="Lock7")
					Achieve7();
				if(hit.collider.gameObject.name == "Achieve8"||hit.collider.gameObject.name=="Lock8")
					Achieve8();
				if(hit.collider.gameObject.name == "Achieve9"||hit.collider.gameObject.name=="Lock9")
					Achieve9();
				if(hit.collider.gameObject.name == "Achieve10"||hit.collider.gameObject.name=="Lock10")
					Achieve10();
				if(hit.collider.gameObject.name == "Achieve11"||hit.collider.gameObject.name=="Lock11")
					Achieve11();
				if(hit.collider.gameObject.name == "Achieve12"||hit.collider.gameObject.name=="Lock12")
					Achieve12();
				
				
				if(hit.collider.gameObject.name == "Backyard")
					Backyard();
				if(hit.collider.gameObject.name == "Beach")
					Beach();
				if(hit.collider.gameObject.name == "City")
					City();
				// Clicking "Lock", or one of the BSoldier1, BNinja1 and BArcher1 buttons below,
				// ends the click with no further action.
				if(hit.collider.gameObject.name == "Lock")
					return;
				
				
				if(hit.collider.gameObject.name == "SSomeKid")
				{
					// Swap: park the current model at (100,0,20), bring the new one to
					// (80,3.5,-15), and keep it in temp so the next swap parks it.
					temp.transform.position = new Vector3(100,0,20);
					SomeKidg.transform.position = new Vector3(80,3.5f,-15);
					temp=SomeKidg;	
				}
				if(hit.collider.gameObject.name == "SSoldier")
				{
					temp.transform.position = new Vector3(100,0,20);
					Soldierg.transform.position = new Vector3(80,3.5f,-15);
					temp=Soldierg;	
				}
				if(hit.collider.gameObject.name == "SNinja")
				{
					temp.transform.position = new Vector3(100,0,20);
					Ninjag.transform.position = new Vector3(80,3.5f,-15);
					temp=Ninjag;	
				}
				if(hit.collider.gameObject.name == "SArcher")
				{
					temp.transform.position = new Vector3(100,0,20);
					Archerg.transform.position = new Vector3(80,3.5f,-15);
					temp=Archerg;	
				}
				if(hit.collider.gameObject.name == "SMagician")
				{
					temp.transform.position = new Vector3(100,0,20);
					Magiciang.transform.position = new Vector3(80,3.5f,-15);
					temp=Magiciang;	
				}
				if(hit.collider.gameObject.name == "SMonkey")
				{
					temp.transform.position = new Vector3(100,0,20);
					Monkeyg.transform.position = new Vector3(80,3.5f,-15);
					temp=Monkeyg;	
				}
				if(hit.collider.gameObject.name == "SPirate")
				{
					temp.transform.position = new Vector3(100,0,20);
					Pirateg.transform.position = new Vector3(80,3.5f,-15);
					temp=Pirateg;	
				}
				if(hit.collider.gameObject.name == "SChicken")
				{
					temp.transform.position = new Vector3(100,0,20);
					Chickeng.transform.position = new Vector3(80,3.5f,-15);
					temp=Chickeng;	
				}
				if(hit.collider.gameObject.name == "SCity1")
				{
					temp.transform.position = new Vector3(100,0,20);
					Cityg.transform.position = new Vector3(80,3.5f,-15);
					temp=Cityg;	
				}
				if(hit.collider.gameObject.name == "SBeach1")
				{
					temp.transform.position = new Vector3(100,0,20);
					Beachg.transform.position = new Vector3(80,3.5f,-15);
					temp=Beachg;	
				}
				
				
				if(hit.collider.gameObject.name == "BSoldier1")
					return;
				if(hit.collider.gameObject.name == "BNinja1")
					return;
				if(hit.collider.gameObject.name == "BArcher1")
					return;
				// A purchase goes through only when coins cover the price. With 350 coins,
				// BMagician1 sets magicianBought to 1 and leaves 50; with 299, nothing changes.
				// Prices are 300 for magician and monkey, 800 for pirate, 1000 for chicken, 100
				// for beach and 500 for city.
				if(hit.collider.gameObject.name == "BMagician1")
				{
					if(ScoreScript.coins >= 300)
					{
						ScoreScript.magicianBought = 1;
						ScoreScript.coins -= 300;
					}
				}
				if(hit.collider.gameObject.name == "BMonkey1")
				{
					if(ScoreScript.coins >= 300)
					{
						ScoreScript.monkeyBought = 1;
						ScoreScript.coins -= 300;
					}
				}
				if(hit.collider.gameObject.name == "BPirate1")
				{
					if(ScoreScript.coins >= 800)
					{
						ScoreScript.pirateBought = 1;
						ScoreScript.coins -= 800;
					}
				}
				if(hit.collider.gameObject.name == "BChicken1")
				{
					if(ScoreScript.coins >= 1000)
					{
						ScoreScript.chickenBought = 1;
						ScoreScript.coins -= 1000;
					}
				}
				
				if(hit.collider.gameObject.name == "BBeach1")
				{
					if(ScoreScript.coins >= 100)
					{
						ScoreScript.beachBought = 1;
						ScoreScript.coins -= 100;
					}
				}
				
				if(hit.collider.gameObject.name == "BCity1")
				{
					if(ScoreScript.coins >= 500)
					{
						ScoreScript.cityBought = 1;
						ScoreScript.coins -= 500;
					}
				}
				
				
				// Selection copies the character's assets, then moves BOX to its cell. Columns are
				// x -5, 5, 15 and 25; the row at y 15 holds kid, soldier, ninja and archer, and
				// the row at y 5 holds magician, monkey, pirate and chicken.
				if(hit.collider.gameObject.name == "SSomeKid1")
				{
					SomeKid();
					BOX.transform.localPosition = new Vector3(-5,15,1);
				}
				if(hit.collider.gameObject.name == "SSoldier1")
				{
					Soldier();
					BOX.transform.localPosition = new Vector3(5,15,1);
				}
				if(hit.collider.gameObject.name == "SNinja1")
				{
					Ninja();
					BOX.transform.localPosition = new Vector3(15,15,1);
				}
				if(hit.collider.gameObject.name == "SArcher1")
				{
					Archer();
					BOX.transform.localPosition = new Vector3(25,15,1);
				}
				if(hit.collider.gameObject.name == "SMagician1")
				{
					Magician();
					BOX.transform.localPosition = new Vector3(-5,5,1);
				}
				if(hit.collider.gameObject.name == "SMonkey1")
				{
					Monkey();
					BOX.transform.localPosition = new Vector3(5,5,1);
				}
				if(hit.collider.gameObject.name == "SPirate1")
				{
					Pirate();
					BOX.transform.localPosition = new Vector3(15,5,1);
				}
				if(hit.collider.gameObject.name == "SChicken1")
				{
					Chicken();
					BOX.transform.localPosition = new Vector3(25,5,1);
				}
			}
		}
	}

/// <summary>
/// Soldier, ninja and archer are tested through their unlocked flags, the rest through bought
/// flags; this method only turns animations on.
/// </summary>
public IEnumerator AnimCheck()
{
	chekkin = true;
	if(ScoreScript.soldierUnlocked == 1)
		x1.animation.enabled = true;
	if(ScoreScript.ninjaUnlocked == 1)
		x2.animation.enabled = true;
	if(ScoreScript.archerUnlocked == 1)
		x3.animation.enabled = true;
	if(ScoreScript.magicianBought ==1)
		x4.animation.enabled = true;
	if(ScoreScript.monkeyBought ==1)
		x5.animation.enabled = true;
	if(ScoreScript.pirateBought ==1)
		x6.animation.enabled = true;
	if(ScoreScript.chickenBought ==1)
		x7.animation.enabled = true;
	if(ScoreScript.beachBought ==1)
		x8.animation.enabled = true;
	if(ScoreScript.cityBought ==1)
		x9.animation.enabled = true;
	// Holds chekkin true for one second, so Update cannot restart the check any sooner.
	yield return new WaitForSeconds(1);
	chekkin = false;
}

/// <summary>
/// Moves the camera to the screen at x 200 and zeroes the per-run counters in ScoreScript.
/// </summary>
public void Play()
{
	Camera.main.transform.position = new Vector3(200,1,-50);
	ScoreScript.score = 0;
	ScoreScript.civKilled = 0;
	ScoreScript.civSavedTemp = 0;
	ScoreScript.shotsFired =0;
	ScoreScript.zomKilledTemp =0;
}

/// <summary>
/// Extras sits at x -100, Shop at x 100, Achievements at x 300 and Back returns to x 0; every
/// screen keeps y 1 and z -50.
/// </summary>
public void Extras()
{
	Camera.main.transform.position = new Vector3(-100,1,-50);
}

public void Shop()
{
	Camera.main.transform.position = new Vector3(100,1,-50);
}

public void Quit()
{
	// Application.Quit has no effect when running inside the Unity editor.
	Application.Quit();
}

public void Achieve()
{
	Camera.main.transform.position = new Vector3(300,1,-50);
}

public void Achieve1()
{
	preview.renderer.material = a1;
}

public void Achieve2()
{
	preview.renderer.material = a2;
}

public void Achieve3()
{
	preview.renderer.material = a3;
}

public void Achieve4()
{
	preview.renderer.material = a4;
}
public void Achieve5()
{
	preview.renderer.material = a5;
}

public void Achieve6()
{
	preview.renderer.material = a6;
}

public void Achieve7()
{
	preview.renderer.material = a7;
}

public void Achieve8()
{
	preview.renderer.material = a8;
}

public void Achieve9()
{
	preview.renderer.material = a9;
}

public void Achieve10()
{
	preview.renderer.material = a10;
}

public void Achieve11()
{
	preview.renderer.material = a11;
}

public void Achieve12()
{
	preview.renderer.material = a12;
}

public void Back()
{
	Camera.main.transform.position = new Vector3(0,1,-50);
}

/// <summary>
/// Shows the loading object at (200,0,-40), in front of the camera position Play uses. It then
/// stores the background material and level number 1 in ScoreScript before sending SetLevel, so
/// whatever the handler reads already holds the new values, and loads scene index 1. Beach and City
/// do the same with levels 2 and 3.
/// </summary>
public void Backyard()
{
	loading.position = new Vector3(200,0,-40);
	ScoreScript.setting = yardmat;
	ScoreScript.level = 1;
	GameObject.Find("ScoreBox(Clone)").SendMessage("SetLevel");
	Application.LoadLevel(1);
}

public void Beach()
{
	loading.position = new Vector3(200,0,-40);
	ScoreScript.setting = beachmat;
	ScoreScript.level = 2;
	GameObject.Find("ScoreBox(Clone)").SendMessage("SetLevel");
	Application.LoadLevel(1);
}

public void City()
{
	loading.position = new Vector3(200,0,-40);
	ScoreScript.setting = citymat;
	ScoreScript.level = 3;
	GameObject.Find("ScoreBox(Clone)").SendMessage("SetLevel");
	Application.LoadLevel(1);
}

/// <summary>
/// Each character method writes its eight assets into ScoreScript's static fields, then sends
/// SetChar to the ScoreBox object, which must exist in the scene or the call throws.
/// </summary>
public void SomeKid()
{
	ScoreScript.head = head1;
	ScoreScript.torso = torso1;
	ScoreScript.weapon = weapon1;
	ScoreScript.leg1 = leg12;
	ScoreScript.leg2 = leg13;
	ScoreScript.bullet = bullet1;
	ScoreScript.emitter1 = kidemit;
	ScoreScript.myClip = kidaudio;
	GameObject.Find("ScoreBox(Clone)").SendMessage("SetChar");
}

public void Soldier()
{
	ScoreScript.head = head4;
	ScoreScript.torso = torso4;
	ScoreScript.weapon = weapon4;
	ScoreScript.leg1 = legS;
	ScoreScript.leg2 = legS2;
	ScoreScript.bullet = bullet4;
	ScoreScript.emitter1 = soldieremit;
	ScoreScript.myClip = soldieraudio;
	GameObject.Find("ScoreBox(Clone)").SendMessage("SetChar");
}

public void Ninja()
{
	ScoreScript.head = head3;
	ScoreScript.torso = torso3;
	ScoreScript.weapon = weapon3;
	ScoreScript.leg1 = legN;
	ScoreScript.leg2 = legN2;
	ScoreScript.bullet = bullet3;
	ScoreScript.emitter1 = ninjaemit;
	ScoreScript.myClip = ninjaaudio;
	GameObject.Find("ScoreBox(Clone)").SendMessage("SetChar");
}

public void Archer()
{
	ScoreScript.head = head80;
	ScoreScript.torso = torso80;
	ScoreScript.weapon = weapon80;
	ScoreScript.leg1 = leg80;
	ScoreScript.leg2 = leg800;
	ScoreScript.bullet = bullet80;
	ScoreScript.emitter1 = archeremit;
	ScoreScript.myClip = archeraudio;
	GameObject.Find("ScoreBox(Clone)").SendMessage("SetChar");
}

public void Magician()
{
	ScoreScript.head = head81;
	ScoreScript.torso = torso81;
	ScoreScript.weapon = weapon81;
	ScoreScript.leg1 = leg81;
	ScoreScript.leg2 = legN81;
	ScoreScript.bullet = bullet81;
	ScoreScript.emitter1 = magicianemit;
	ScoreScript.myClip = magicianaudio;
	GameObject.Find("ScoreBox(Clone)").SendMessage("SetChar");
}

public void Monkey()
{
	ScoreScript.head = head82;
	ScoreScript.torso = torso82;
	ScoreScript.weapon = weapon82;
	ScoreScript.leg1 = leg82;
	ScoreScript.leg2 = legN82;
	ScoreScript.bullet = bullet82;
	ScoreScript.emitter1 = monkeyemit;
	ScoreScript.myClip = monkeyaudio;
	GameObject.Find("ScoreBox(Clone)").SendMessage("SetChar");
}

public void Pirate()
{
	ScoreScript.head = head83;
	ScoreScript.torso = torso83;
	ScoreScript.weapon = weapon83;
	ScoreScript.leg1 = leg83;
	ScoreScript.leg2 = legN83;
	ScoreScript.bullet = bullet83;
	ScoreScript.emitter1 = pirateemit;
	ScoreScript.myClip = pirateaudio;
	GameObject.Find("ScoreBox(Clone)").SendMessage("SetChar");
}

public void Chicken()
{
	ScoreScript.head = head883;
	ScoreScript.torso = torso883;
	ScoreScript.weapon = weapon883;
	ScoreScript.leg1 = legN88;
	ScoreScript.leg2 = legN882;
	ScoreScript.bullet = bullet883;
	ScoreScript.emitter1 = chickenemit;
	ScoreScript.myClip = chickenaudio;
	GameObject.Find("ScoreBox(Clone)").SendMessage("SetChar");
}


}
