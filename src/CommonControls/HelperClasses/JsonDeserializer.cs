using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace TalroRo.CommonControls.HelperClasses;

public class JsonDeserializer<T>
{
    public static T DeserializeJsonFromUrl(string url)
    {
        using (WebClient wc = new WebClient())
        {
            // Download failures are not caught here; the body is always decoded as UTF-8.
            var json = Encoding.UTF8.GetString(wc.DownloadData(url));

            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception)
            {
                // Invalid JSON gives default(T), null for reference types, not an exception.
                return default(T);
            }
        }
    }

    public static List<T> DeserializeJsonFromPathList(string path)
    {
        // Read and parse errors propagate to the caller here.
        return JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(path));
    }
    
    public static T DeserializeJsonFromPath(string path)
    {
        return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
    }

    public static T DeserializeJson(string json)
    {
        try
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
        catch
        {
            return default(T);
        }
    }

    public static string Serialize(object value)
    {
        try
        {
            return JsonConvert.SerializeObject(value);
        }
        catch
        {
            return null;
        }
    }
}
