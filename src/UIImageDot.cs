/*
 * Wraps an image element that has a child named "Img", which is looked up once at creation and
 * then shown or hidden through ShowAndHide.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIImageDot : UIImage
{
    private const string ImgName = "Img";

    public Transform ChildImg;

    protected override void OnCreate()
    {
        base.OnCreate();
        gameObject.SetActive(true);

        // Stays null when no such child exists; ShowAndHide then does nothing.
        ChildImg = transform.Find(ImgName);

        if (ChildImg == null)
        {
            Debug.LogError("UIImageDot Havn't Img Name");
        }
    }

    public void ShowAndHide(bool flag)
    {
        if (ChildImg != null)
        {
            ChildImg.gameObject.SetActive(flag);
        }
    }

    public void BeginAnimation(float time,Vector3 fromPos, Vector3 toPos)
    {
    }
}
