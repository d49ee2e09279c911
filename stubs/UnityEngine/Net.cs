// Stand-in for the Unity engine: a plain replacement that runs the project's scripts without Unity.
// WWW posts a form over real HTTP; AndroidJavaClass and AndroidJavaObject answer as a stand-in device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
    }

    /// <summary>An HTTP POST of the form; text is the reply's body, empty when the request fails.</summary>
    public class WWW : CustomYieldInstruction
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task<string> reply;

        public WWW(string url, WWWForm form) => reply = Post(url, form);

        static async Task<string> Post(string url, WWWForm form)
        {
            try
            {
                HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
                return await response.Content.ReadAsStringAsync();
            }
            catch (Exception)
            {
                return "";
            }
        }

        public bool isDone => reply.IsCompleted;

        public string text => reply.IsCompleted ? reply.Result : "";

        public override bool keepWaiting => !isDone;
    }

    /// <summary>A Java object of the stand-in device, known by its class's name.</summary>
    public class AndroidJavaObject
    {
        protected readonly string className;

        public AndroidJavaObject(string className, params object[] args) => this.className = className;

        public T Call<T>(string methodName, params object[] args) => Device<T>(className + "." + methodName);

        /// <summary>What the stand-in device answers; its Android ID comes from this machine's id.</summary>
        protected static T Device<T>(string member)
        {
            switch (member)
            {
                case "com.unity3d.player.UnityPlayer.currentActivity":
                    return (T)(object)new AndroidJavaObject("android.app.Activity");
                case "android.app.Activity.getContentResolver":
                    return (T)(object)new AndroidJavaObject("android.content.ContentResolver");
                case "android.provider.Settings$Secure.getString":
                    return (T)(object)File.ReadAllText("/etc/machine-id").Trim().Substring(0, 16);
                default:
                    throw new NotSupportedException("the stand-in device has no " + member);
            }
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }

        public T GetStatic<T>(string fieldName) => Device<T>(className + "." + fieldName);

        public T CallStatic<T>(string methodName, params object[] args) => Device<T>(className + "." + methodName);
    }
}
