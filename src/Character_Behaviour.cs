using System;
using UnityEngine;

// The behaviour that LevelSetup adds to each spawned character.
[Serializable]
public class Character_Behaviour : MonoBehaviour
{
}
