using System;
using UnityEngine;

// Plays Unity's part: builds the scene in the current folder (where InteractionDB.sqdb is made),
// starts the level, follows character 1 with the camera and, given RELATIONSHIP_ID IMPACT, updates
// that relationship as another script would.
public class Program
{
	public static void Main(string[] args)
	{
		GameObject prefab = new GameObject("Character");
		LevelSetup level = (LevelSetup) new GameObject("Level").AddComponent("LevelSetup");
		level.character_object = prefab;
		level.Start();
		
		for (int id = 1; (id <= 4); id += 1)
		{
			GameObject character = GameObject.FindWithTag(id.ToString());
			Console.WriteLine("Character " + character.tag + " at " + character.transform.position + ", Character_Behaviour: " + (character.GetComponent("Character_Behaviour") != null));
		}
		
		CameraControl camera = (CameraControl) new GameObject("Camera").AddComponent("CameraControl");
		camera.target = GameObject.FindWithTag("1").transform;
		camera.Update();
		Console.WriteLine("Camera at " + camera.transform.position + ", looking at " + camera.transform.lookingAt.position);
		
		if (args.Length == 2)
		{
			Console.WriteLine("Relationship_Update(" + args[0] + ", " + args[1] + "): " + level.Relationship_Update(int.Parse(args[0]), args[1]));
		}
	}
}
