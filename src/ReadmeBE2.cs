/*
 * Stores a ScriptableObject data asset holding an icon, a title, a flag and text sections.
 */
using System;
using UnityEngine;

public class ReadmeBE2 : ScriptableObject
{
    public Texture2D icon;
    public string title;
    public Section[] sections;
    public bool loadedLayout;

    /// <summary>
    /// Serializable lets Unity save each Section inside the sections array.
    /// </summary>
    [Serializable]
    public class Section
    {
        public string heading, text, linkText, url;
    }
}
