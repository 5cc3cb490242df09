/*
 * Each public method names a route: the getters pass it to GetAll<T>, which reads the body as a
 * JSON array of the model, and PostTestimony sends the testimony as a JSON body. Address builds
 * every URL, and all calls share one static HttpClient.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using BaseChurchApp.Models;
using Newtonsoft.Json;

namespace BaseChurchApp.Services
{
    /// <summary>
    /// Client of the church's web service at App.obvatraapiurl; every request names App.tenantid.
    /// A failed request gives an empty list (or false), so callers go on with what is stored.
    /// </summary>
    public class ObvaTraApis
    {
        static readonly HttpClient client = new HttpClient();

        public Task<List<Announcement>> GetAllAnnouncements() => GetAll<Announcement>("announcements");
        public Task<List<Event>> GetAllEvents() => GetAll<Event>("events");
        public Task<List<Devotional>> GetAllDevotional() => GetAll<Devotional>("devotionals");
        public Task<List<Media>> GetAllMedia() => GetAll<Media>("media");

        public async Task<bool> PostTestimony(Testimony testimony)
        {
            try
            {
                var content = new StringContent(JsonConvert.SerializeObject(testimony), Encoding.UTF8, "application/json");
                var response = await client.PostAsync(Address("testimonies"), content);
                // A non-success status gives false without the body being read.
                return response.IsSuccessStatusCode;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// TrimEnd drops trailing slashes of the base URL, so a base with or without a final '/'
        /// gives the same address.
        /// </summary>
        static string Address(string path) => $"{App.obvatraapiurl.TrimEnd('/')}/api/{App.tenantid}/{path}";

        async Task<List<T>> GetAll<T>(string path)
        {
            try
            {
                var response = await client.GetAsync(Address(path));
                if (!response.IsSuccessStatusCode)
                    return new List<T>();
                // An empty or null JSON body deserializes to null and ?? turns it into an empty
                // list; a non-array body throws into the catch.
                return JsonConvert.DeserializeObject<List<T>>(await response.Content.ReadAsStringAsync()) ?? new List<T>();
            }
            catch (Exception)
            {
                return new List<T>();
            }
        }
    }
}
