/*
 * Both the Twitter and the Facebook path pass the text to MobileIntegration.ShareText with an
 * empty first argument. HayTwitter and HayFacebook both return true, so each send method always
 * shares and never reaches its log line.
 */
using UnityEngine;

public class TwitterSharing  {

    public TwitterSharing()
    {
          
    }

    public void SendByTwitter(string text)
    {
         
        if (HayTwitter())
        {
            MobileIntegration.ShareText(string.Empty,text);
        }
        else
        {
            Debug.Log("Twitter not enabled = ");
        }

    }

    public bool HayTwitter()
    {
        return true;

    }

    public void SendToFacebook(string text)
    {
         
        if (HayFacebook())
        {
            MobileIntegration.ShareText(string.Empty, text);
        }
        else
        {
            Debug.Log("Facebook not enabled = ");
        }


    }

    public void Share(string text, string pathImagen, string url)
    {
    }

    public bool HayFacebook()
    {
        return true;

    }
}
