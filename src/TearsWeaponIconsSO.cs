/*
 * Data asset holding one weapon icon sprite for each named marine, assigned in the inspector.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/UI/Weapon Icons SO")]
  public class TearsWeaponIconsSO : ScriptableObject
  {
      public Sprite adalon;
      public Sprite anarg;
      public Sprite cernd;
      public Sprite gesen;
      public Sprite tazok;
  }
