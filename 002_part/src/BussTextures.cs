using UnityEngine;

/*
 * HOLDS THE TEXTURES FOR THEIR RESPECTIVE PARTS
 * */
public class BussTextures : MonoBehaviour
{
    /// <summary>
    /// Read by BussGrabTextures, which uses only element 0.
    /// </summary>
    public Texture[] MyMaterial;
}
