/*
 * On each enable, asks the Lua ResCtrl module to set this object's Image sprite by imageName.
 */
using UnityEngine;
using LuaInterface;
using LuaFramework;
using UnityEngine.UI;

public class ImageUtils : MonoBehaviour {

    public string imageName;
    void Start()
    {

       
    }
    void OnEnable()
    {
        Image image = (Image)transform.GetComponent(typeof(Image));
        Util.CallMethod("ResCtrl", "SetLanguageSpriteByName", image, imageName);
               

    }

}
