/*
 * Maps integer ids 1 to 19 to fixed positions for UI elements, filled whenever the asset is
 * enabled; callers look positions up by id.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Lists/UI Element Coordinates Dictionary SO")]
public class UIElementCoordinatesSO : ScriptableObject
{
    public Dictionary<int, Vector3> dictionary = new Dictionary<int, Vector3>();

    /// <summary>
    /// AddToDictionary skips keys already present, so running OnEnable again on a filled dictionary
    /// neither throws nor overwrites the first values.
    /// </summary>
    private void OnEnable()
    {
        AddToDictionary(1, new Vector3(0.98f, -1.045f, 0));

        AddToDictionary(2, new Vector3(0.98f, -3.202f, 0));

        AddToDictionary(3, new Vector3(0.98f, -5.359f, 0));

        AddToDictionary(4, new Vector3(0.98f, -7.516f, 0));

        AddToDictionary(5, new Vector3(0.98f, -9.673f, 0));

        AddToDictionary(6, new Vector3(-2.385f, -4.864f, 0));

        AddToDictionary(7, new Vector3(-1.389f, -4.864f, 0));

        AddToDictionary(8, new Vector3(-0.357f, -4.864f, 0));

        AddToDictionary(9, new Vector3(0.658f, -4.864f, 0));

        AddToDictionary(10, new Vector3(1.674f, -4.864f, 0));
        
        AddToDictionary(11, new Vector3(2.664f, -4.864f, 0));

        AddToDictionary(12, new Vector3(3.68f, -4.864f, 0));

        AddToDictionary(13, new Vector3(-0.9819f, 0.0023f, 0));

        AddToDictionary(14, new Vector3(-0.0043f, 0.0022997f, 0));

        AddToDictionary(15, new Vector3(0.9831f, 0.002300099f, 0));

        AddToDictionary(16, new Vector3(7.7781f, -4.8523f, 0));

        AddToDictionary(17, new Vector3(-4.9136f, -4.8523f, 0));

        AddToDictionary(18, new Vector3(-0.4561f, -0.015945f, 0));

        AddToDictionary(19, new Vector3(0.466056f, -0.02424f, 0));
    }

    /// <summary>
    /// The value parameter is a Vector2, so the stored Vector3 always has z 0, whatever z the
    /// caller had; the entries above use 0 anyway.
    /// </summary>
    public void AddToDictionary(int key, Vector2 value)
    {
        if (dictionary.ContainsKey(key))
        {
            return;
        }  
        dictionary.Add(key, value);
    }

    /// <summary>
    /// Throws KeyNotFoundException for an id that was never added.
    /// </summary>
    public Vector3 GetCoordinates(int key)
    {
        return dictionary[key];
    }
}
