/*
 * Loads and saves a to-do list on a remote HTTP store, keyed per user. The constructor derives the
 * key from the user name. GetItems downloads the stored text and splits it on commas. SaveItems
 * posts a string as a form field. After a failed download, NewUser reports whether the failure
 * message contained 404.
 */
using System;
using System.Text;
using System.Net;
using System.Security.Cryptography;

namespace CalbeNo
{
  class ToDoSync
  {
    const string url = "http://api.openkeyval.org/";

    private string _user;
    private bool _newUser;

    public bool NewUser {
      get {
        return _newUser;
      }
    }

    public ToDoSync(string user)
    {
      SHA1 sha1 = new SHA1CryptoServiceProvider();

      byte[] hashbytes = sha1.ComputeHash(System.Text.Encoding.UTF8.GetBytes(user)); 
      // BitConverter gives dash-separated hex pairs, so removing the dashes leaves 40 hex
      // characters after the prefix.
      _user="LLtodo_" + BitConverter.ToString(hashbytes).Replace("-", "");
    }

    public string[] GetItems()
    {
      // Stays null when the download fails, so callers get null rather than an empty array.
      string[] items=null;
      WebClient wc = new WebClient();
      
      try {
        items = wc.DownloadString(url + _user).Split(',');
      } catch (Exception e) {
        // Only the message text is checked, and any other failure sets NewUser to false.
        if (e.Message.Contains("404")) _newUser=true;
        else _newUser=false;
      }
      return items;

    }

    public bool SaveItems(string items)
    {
      // Escaping keeps commas, spaces and ampersands inside the single data field.
      byte[] postBytes = Encoding.UTF8.GetBytes("data=" + Uri.EscapeDataString(items));

      try {
        WebRequest request = WebRequest.Create(url + _user);
        request.Method = "POST";
        request.ContentType = "application/x-www-form-urlencoded"; 
        request.ContentLength = postBytes.Length;

        System.IO.Stream requestStream = request.GetRequestStream();
        requestStream.Write(postBytes, 0, postBytes.Length);
        requestStream.Close();

        WebResponse response = request.GetResponse();
 
        System.IO.Stream responseStream = response.GetResponseStream();
        System.IO.StreamReader responseReader = new System.IO.StreamReader(responseStream);
 
        responseReader.ReadToEnd();
        response.Close();

        // Any exception during the request or response returns false instead of propagating.
        return true;
      } catch (Exception) { return false; }
    }
  }
}
