using UnityEngine;

/* 
 * GETS THE TEXTURES ASSIGNED BY BUSSTEXTURES SCRIPT
 * */
public class BussGrabTextures : MonoBehaviour
{
    //THIS IS THE SCRIPT WITH THE ARRAYS
    public BussTextures MyMaterial1;
    
    //ALLOCATED THE OBJECTS MESH TO GRAB TEXTURES
    public Renderer[] MyBody;

    public void Awake()
    {
        // Replaces any inspector value. A BussTextures must exist in the scene with at least one
        // texture.
        MyMaterial1 = (BussTextures)FindObjectOfType(typeof(BussTextures));
        
        for(int i = 0;i < MyBody.Length;i++)
        {
            // Every listed renderer gets texture 0.
            MyBody[i].material.mainTexture = MyMaterial1.MyMaterial[0];
            
        }
        
        
    }
   
}
