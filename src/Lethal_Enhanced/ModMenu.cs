/*
 * Draws a half-transparent black 600 by 800 panel at the top-left corner with one centred text
 * label, but only while Visible is true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Lethal_Enhanced;

internal class ModMenu : MonoBehaviour
{
    private  int ITEMWIDTH = 300;
    private string txt = "wow";
    internal static ModMenu Instance;
    internal bool Visible = false;
    private const int MENUWIDTH = 600;
    private const int MENUHEIGHT = 800;
    private int MENUX;
    private int MENUY;
    private int CENTERX;
    private Texture2D background;

    private void Awake()
    {
        if (Instance == null)
            Instance = this;

        MENUX = 0;
        MENUY = 0;
        // With ITEMWIDTH 300 this is 0 + (300 - 150) = 150, which centres the label horizontally
        // in the panel.
        CENTERX = MENUX + (MENUWIDTH / 2 - ITEMWIDTH / 2);
    }

    private void Update()
    {
    }

    private void OnGUI()
    {
        // Draws nothing until the quick-menu patch sets Visible.
        if (!Visible)
            return;

        // Created once on the first visible draw and reused; DrawTexture stretches the 1x1 texture
        // over the whole rectangle.
        background ??= MakeTex(1, 1, new Color(0f, 0f, 0f, 0.5f));
        GUI.DrawTexture(new Rect(MENUX, MENUY, MENUWIDTH, MENUHEIGHT), background);
        GUI.Label(new Rect(CENTERX, MENUY, ITEMWIDTH, 30), txt);
    }

    /// <summary>
    /// Builds a width-by-height texture filled with one colour; Apply uploads the pixels so it can
    /// be drawn.
    /// </summary>
    private Texture2D MakeTex(int width, int height, Color color)
    {
        Color[] pixels = new Color[width * height];
        for (int i = 0; i < pixels.Length; i++)
        {
            pixels[i] = color;
        }

        Texture2D texture = new Texture2D(width, height);
        texture.SetPixels(pixels);
        texture.Apply();
        return texture;
    }
}
