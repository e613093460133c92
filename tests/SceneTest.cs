/*
 * Test base that resets the engine and saved preferences before every test, and builds scripts
 * whose public GameObject, GameObject array, Texture and Material fields are filled with new
 * objects.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a new scene; Join adds a script with an object for each of its public fields.</summary>
public abstract class SceneTest
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this runs before every one; wiping preferences
    /// keeps values saved by one test from steering the next.
    /// </summary>
    protected SceneTest()
    {
        Engine.Clear();
        PlayerPrefs.DeleteAll();
    }

    protected static T Join<T>() where T : MonoBehaviour, new()
    {
        T script = new GameObject(typeof(T).Name).AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(script, new GameObject(field.Name));
            }
            else if (field.FieldType == typeof(GameObject[]))
            {
                // Arrays get one element, which is why tests read index 0.
                field.SetValue(script, new[] { new GameObject(field.Name) });
            }
            else if (field.FieldType == typeof(Texture) || field.FieldType == typeof(Material))
            {
                field.SetValue(script, Activator.CreateInstance(field.FieldType));
            }
        }
        return script;
    }

    protected static AudioSource Sound(string name)
    {
        return new GameObject(name).AddComponent<AudioSource>();
    }

    protected static void Play(float seconds)
    {
        BusStopScene.PlayUntil(() => false, seconds);
    }
}
